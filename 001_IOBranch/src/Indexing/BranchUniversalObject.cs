/*
 * Gives .NET code access to the Java class io.branch.indexing.BranchUniversalObject, which carries
 * content details such as title, description, keywords, image URL and metadata, and drives link
 * creation, share sheets, indexing and event reporting. Each public member forwards to the Java
 * method of the same name through the shared _members table: it turns arguments into JNI handles,
 * invokes by a "name.signature" id, and wraps the returned reference. Next to each overridable
 * member sit a cached delegate and a static n_ method, which let Java calls reach a managed
 * subclass's override by running the same conversions in reverse. Objects come either from the
 * public constructor, which creates a Java instance, or from wrapping an existing handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Indexing
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.indexing']/class[@name='BranchUniversalObject']"
	[global::Android.Runtime.Register ("io/branch/indexing/BranchUniversalObject", DoNotGenerateAcw=true)]
	public partial class BranchUniversalObject : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Reads the Java static field CREATOR, a Parcelable.Creator, afresh on every access
		/// through the field ID cached in _members. The returned local reference is wrapped with
		/// TransferLocalRef, so the wrapper frees it. Android's parcel machinery uses such a
		/// creator to rebuild objects from data written by WriteToParcel.
		/// </summary>
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw handle of the Java class reference held by _members. It is borrowed from that table,
		/// so code using it must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies the Java.Interop machinery with this class's member table. The two attributes
		/// hide it, like the threshold properties below, from IntelliSense and from debugger
		/// variable views.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this wrapper
		/// is bound to. The Java.Lang.Object base compares them with an instance's actual type to
		/// tell a plain wrapper from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object by handle instead of creating one. The transfer argument
		/// says whether this wrapper takes over the caller's reference (TransferLocalRef) or leaves
		/// it with the caller (DoNotTransfer). GetObject relies on this constructor when a Java
		/// method returns a BranchUniversalObject that has no managed peer yet.
		/// </summary>
		protected BranchUniversalObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java BranchUniversalObject through its no-argument constructor, JNI
		/// signature ()V, and links this managed object to it. The base call starts with a zero
		/// handle, so no Java object exists yet when the body begins.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BranchUniversalObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A handle that is already set means the runtime attached an existing Java object
			// while activating this peer. Returning here avoids creating a second Java instance
			// that nothing would refer to.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			// Passing the runtime type, not typeof(BranchUniversalObject), lets a managed subclass
			// get an instance of its own Java class. Java calls on that instance can then reach
			// the subclass's overrides through the handlers below.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is attached between the start and finish steps, so the managed peer is
			// already linked to the Java object while construction completes. TransferLocalRef
			// makes this wrapper responsible for the local reference returned by the start step.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for n_GetCanonicalIdentifier. It stays null until the first handler
		/// request, and nothing shown resets it, so the entry point is wrapped once and reused.
		/// Every cb_ field below follows the same pattern for its own member.
		/// </summary>
		static Delegate cb_getCanonicalIdentifier;
		/// <summary>
		/// The Register attribute on the CanonicalIdentifier getter names this method. The runtime
		/// asks it for the delegate when a managed subclass overrides the property, so that Java
		/// can call getCanonicalIdentifier on such an object and land in the override.
		/// </summary>
		static Delegate GetGetCanonicalIdentifierHandler ()
		{
			if (cb_getCanonicalIdentifier == null)
				cb_getCanonicalIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCanonicalIdentifier);
			return cb_getCanonicalIdentifier;
		}

		/// <summary>
		/// Java-to-managed path for getCanonicalIdentifier. The Java this handle is borrowed
		/// (DoNotTransfer) and resolved to its managed peer, and the getter runs, which may be an
		/// override. Its string goes back to Java as a new string local reference, and a null
		/// string becomes a zero handle.
		/// </summary>
		static IntPtr n_GetCanonicalIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CanonicalIdentifier);
		}

		public virtual unsafe string CanonicalIdentifier {
			[Register ("getCanonicalIdentifier", "()Ljava/lang/String;", "GetGetCanonicalIdentifierHandler")]
			get {
				// The id joins the Java method name and its JNI signature, here no arguments and a
				// java.lang.String result. _members resolves the id to a method ID on first use
				// and reuses that ID afterwards, so a typo in the string only fails when the
				// member is first called.
				const string __id = "getCanonicalIdentifier.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString reads the Java string and, because ownership is transferred, frees its
				// local reference. A Java null comes back as a null .NET string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCanonicalUrl;
		/// <summary>
		/// Same lazy pattern as the identifier handler: one wrapper delegate for n_GetCanonicalUrl,
		/// built when first requested. The delegate cast must match n_GetCanonicalUrl's parameter
		/// list exactly (environment, this, IntPtr result), or it does not compile.
		/// </summary>
		static Delegate GetGetCanonicalUrlHandler ()
		{
			if (cb_getCanonicalUrl == null)
				cb_getCanonicalUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCanonicalUrl);
			return cb_getCanonicalUrl;
		}

		static IntPtr n_GetCanonicalUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's URL to Java as a new string local reference, which Java takes
			// as the method result.
			return JNIEnv.NewString (__this.CanonicalUrl);
		}

		/// <summary>
		/// Virtual, so a managed subclass may override it. Java callers reach that override through
		/// GetGetCanonicalUrlHandler, while this base body always asks Java getCanonicalUrl.
		/// </summary>
		public virtual unsafe string CanonicalUrl {
			[Register ("getCanonicalUrl", "()Ljava/lang/String;", "GetGetCanonicalUrlHandler")]
			get {
				const string __id = "getCanonicalUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the ContentMetadata getter's Java entry. Like the others, it is
		/// created lazily and nothing shown clears it.
		/// </summary>
		static Delegate cb_getContentMetadata;
		static Delegate GetGetContentMetadataHandler ()
		{
			if (cb_getContentMetadata == null)
				cb_getContentMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentMetadata);
			return cb_getContentMetadata;
		}

		static IntPtr n_GetContentMetadata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Unlike the string getters, the result is already a Java object. ToLocalJniHandle
			// hands Java a fresh local reference to it and leaves the managed wrapper's own
			// reference intact for later use.
			return JNIEnv.ToLocalJniHandle (__this.ContentMetadata);
		}

		public virtual unsafe global::IO.Branch.Referral.Util.ContentMetadata ContentMetadata {
			[Register ("getContentMetadata", "()Lio/branch/referral/util/ContentMetadata;", "GetGetContentMetadataHandler")]
			get {
				const string __id = "getContentMetadata.()Lio/branch/referral/util/ContentMetadata;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned reference as ContentMetadata with TransferLocalRef. If a
				// managed wrapper for that Java object already exists, GetObject returns it
				// instead of a new one, so repeated reads may yield the same managed instance.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCurrencyType;
		/// <summary>
		/// The handler getter and the n_ method are also marked [Obsolete]. Because C# suppresses
		/// obsolete warnings inside obsolete members, their use of the deprecated CurrencyType
		/// property produces no warning.
		/// </summary>
		[Obsolete]
		static Delegate GetGetCurrencyTypeHandler ()
		{
			if (cb_getCurrencyType == null)
				cb_getCurrencyType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrencyType);
			return cb_getCurrencyType;
		}

		[Obsolete]
		static IntPtr n_GetCurrencyType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CurrencyType);
		}

		/// <summary>
		/// Deprecated. Reads Java getCurrencyType as a plain string. SetPrice, also deprecated,
		/// takes the currency as a CurrencyType object instead, so the getter and the setter do not
		/// share a type.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string CurrencyType {
			[Register ("getCurrencyType", "()Ljava/lang/String;", "GetGetCurrencyTypeHandler")]
			get {
				const string __id = "getCurrencyType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDescription;
		static Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
			return cb_getDescription;
		}

		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed description becomes a Java string local reference, which Java takes as
			// the method's return value.
			return JNIEnv.NewString (__this.Description);
		}

		/// <summary>
		/// Reads Java getDescription. The matching setter in this class is SetContentDescription,
		/// whose Java name differs from the getter's, so searches by name alone miss the pair.
		/// </summary>
		public virtual unsafe string Description {
			[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getExpirationTime;
		/// <summary>
		/// Hands out the cached delegate for n_GetExpirationTime. Its cast is typed for a long
		/// result, matching that method, because a Java long needs no handle conversion.
		/// </summary>
		static Delegate GetGetExpirationTimeHandler ()
		{
			if (cb_getExpirationTime == null)
				cb_getExpirationTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetExpirationTime);
			return cb_getExpirationTime;
		}

		static long n_GetExpirationTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's long is returned as is; no reference is created.
			return __this.ExpirationTime;
		}

		public virtual unsafe long ExpirationTime {
			[Register ("getExpirationTime", "()J", "GetGetExpirationTimeHandler")]
			get {
				const string __id = "getExpirationTime.()J";
				// Signature ()J: Java's long comes back directly as an Int64, with no reference to
				// free. SetContentExpiration takes a java.util.Date instead, so a value read here
				// cannot be passed back to it unchanged.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_getImageUrl;
		static Delegate GetGetImageUrlHandler ()
		{
			if (cb_getImageUrl == null)
				cb_getImageUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageUrl);
			return cb_getImageUrl;
		}

		static IntPtr n_GetImageUrl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's image URL to Java as a new string local reference.
			return JNIEnv.NewString (__this.ImageUrl);
		}

		/// <summary>
		/// Reads Java getImageUrl. The matching setter is SetContentImageUrl.
		/// </summary>
		public virtual unsafe string ImageUrl {
			[Register ("getImageUrl", "()Ljava/lang/String;", "GetGetImageUrlHandler")]
			get {
				const string __id = "getImageUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isLocallyIndexable;
		static Delegate GetIsLocallyIndexableHandler ()
		{
			if (cb_isLocallyIndexable == null)
				cb_isLocallyIndexable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLocallyIndexable);
			return cb_isLocallyIndexable;
		}

		/// <summary>
		/// A .NET bool maps to the JNI boolean (Z) without conversion, so the override's value is
		/// returned directly to Java.
		/// </summary>
		static bool n_IsLocallyIndexable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLocallyIndexable;
		}

		public virtual unsafe bool IsLocallyIndexable {
			[Register ("isLocallyIndexable", "()Z", "GetIsLocallyIndexableHandler")]
			get {
				const string __id = "isLocallyIndexable.()Z";
				// InvokeVirtualBooleanMethod yields the Java boolean as a .NET bool. No object
				// reference is created or freed, so no try/finally is needed.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_isPublicallyIndexable;
		static Delegate GetIsPublicallyIndexableHandler ()
		{
			if (cb_isPublicallyIndexable == null)
				cb_isPublicallyIndexable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPublicallyIndexable);
			return cb_isPublicallyIndexable;
		}

		static bool n_IsPublicallyIndexable (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the override's value straight back to Java.
			return __this.IsPublicallyIndexable;
		}

		/// <summary>
		/// Reads Java isPublicallyIndexable, signature ()Z. The name in the id must match the Java
		/// method exactly, spelling included, or the ID lookup fails at run time on the first read.
		/// </summary>
		public virtual unsafe bool IsPublicallyIndexable {
			[Register ("isPublicallyIndexable", "()Z", "GetIsPublicallyIndexableHandler")]
			get {
				const string __id = "isPublicallyIndexable.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_getKeywords;
		static Delegate GetGetKeywordsHandler ()
		{
			if (cb_getKeywords == null)
				cb_getKeywords = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeywords);
			return cb_getKeywords;
		}

		static IntPtr n_GetKeywords (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the list an override returns into a Java list local reference, which
			// becomes the return value Java receives.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.Keywords);
		}

		/// <summary>
		/// The JNI signature promises java.util.ArrayList, so Java code sees that concrete type,
		/// while managed callers see IList&lt;string&gt;.
		/// </summary>
		public virtual unsafe IList<string> Keywords {
			[Register ("getKeywords", "()Ljava/util/ArrayList;", "GetGetKeywordsHandler")]
			get {
				const string __id = "getKeywords.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Java list and takes over its local reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getKeywordsJsonArray;
		static Delegate GetGetKeywordsJsonArrayHandler ()
		{
			if (cb_getKeywordsJsonArray == null)
				cb_getKeywordsJsonArray = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeywordsJsonArray);
			return cb_getKeywordsJsonArray;
		}

		static IntPtr n_GetKeywordsJsonArray (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's JSONArray to Java as a fresh local reference, leaving the
			// managed wrapper's own reference in place.
			return JNIEnv.ToLocalJniHandle (__this.KeywordsJsonArray);
		}

		/// <summary>
		/// Reads Java getKeywordsJsonArray and returns an org.json JSONArray wrapper, not a .NET
		/// collection. Use Keywords for an IList&lt;string&gt;.
		/// </summary>
		public virtual unsafe global::Org.Json.JSONArray KeywordsJsonArray {
			[Register ("getKeywordsJsonArray", "()Lorg/json/JSONArray;", "GetGetKeywordsJsonArrayHandler")]
			get {
				const string __id = "getKeywordsJsonArray.()Lorg/json/JSONArray;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMetadata;
		[Obsolete]
		static Delegate GetGetMetadataHandler ()
		{
			if (cb_getMetadata == null)
				cb_getMetadata = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMetadata);
			return cb_getMetadata;
		}

		[Obsolete]
		static IntPtr n_GetMetadata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary converts the override's string map into a Java map handle for the
			// return value.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Metadata);
		}

		/// <summary>
		/// Deprecated. Exposes the HashMap&lt;String,String&gt; from Java getMetadata as
		/// IDictionary&lt;string,string&gt; through JavaDictionary, which takes over the returned
		/// local reference.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe IDictionary<string, string> Metadata {
			[Register ("getMetadata", "()Ljava/util/HashMap;", "GetGetMetadataHandler")]
			get {
				const string __id = "getMetadata.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPrice;
		[Obsolete]
		static Delegate GetGetPriceHandler ()
		{
			if (cb_getPrice == null)
				cb_getPrice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetPrice);
			return cb_getPrice;
		}

		/// <summary>
		/// D in the Java signature is a double, so this entry point returns a double and needs no
		/// handle conversion. It is obsolete alongside the deprecated Price property it reads.
		/// </summary>
		[Obsolete]
		static double n_GetPrice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Price;
		}

		/// <summary>
		/// Deprecated. Pairs with the deprecated SetPrice, which takes the amount and a
		/// CurrencyType object together.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe double Price {
			[Register ("getPrice", "()D", "GetGetPriceHandler")]
			get {
				const string __id = "getPrice.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Static, so the Register entry has an empty handler name: static members cannot be
		/// overridden, and Java never needs a managed entry point for them. The call goes through
		/// StaticMethods with no instance and no arguments.
		/// </summary>
		public static unsafe global::IO.Branch.Indexing.BranchUniversalObject ReferredBranchUniversalObject {
			[Register ("getReferredBranchUniversalObject", "()Lio/branch/indexing/BranchUniversalObject;", "")]
			get {
				const string __id = "getReferredBranchUniversalObject.()Lio/branch/indexing/BranchUniversalObject;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java result is wrapped with TransferLocalRef, and an existing peer for the
				// same Java object is reused if one exists.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTitle;
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's title to Java as a new string local reference.
			return JNIEnv.NewString (__this.Title);
		}

		/// <summary>
		/// Reads Java getTitle. SetTitle is the matching setter.
		/// </summary>
		public virtual unsafe string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getType;
		[Obsolete]
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		[Obsolete]
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Type);
		}

		/// <summary>
		/// Deprecated. Reads Java getType as a string; the matching setter is the deprecated
		/// SetContentType.
		/// </summary>
		[Obsolete ("deprecated")]
		public virtual unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addContentMetadata_Ljava_lang_String_Ljava_lang_String_;
		[Obsolete]
		static Delegate GetAddContentMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addContentMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addContentMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddContentMetadata_Ljava_lang_String_Ljava_lang_String_);
			return cb_addContentMetadata_Ljava_lang_String_Ljava_lang_String_;
		}

		[Obsolete]
		static IntPtr n_AddContentMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			// Java passes the this object and both strings as borrowed references. They are read
			// with DoNotTransfer and left for the JNI frame to release when the call returns.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The override's return value goes back to Java as a new local reference, which Java
			// receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.AddContentMetadata (key, value));
		}

		/// <summary>
		/// Deprecated. Forwards one key and one value to Java addContentMetadata and returns the
		/// BranchUniversalObject that Java returns. The overload taking an IDictionary sends a
		/// whole map instead; the signatures in the two id strings keep them apart.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("addContentMetadata", "(Ljava/lang/String;Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetAddContentMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject AddContentMetadata (string key, string value)
		{
			const string __id = "addContentMetadata.(Ljava/lang/String;Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			// Both strings become Java string local references before the try. NewString turns a
			// null .NET string into a zero handle, which Java receives as null.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// stackalloc keeps the argument block on the stack with no heap allocation. The
				// slot order must match the Java signature: key first, then value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_addContentMetadata_Ljava_util_HashMap_;
		[Obsolete]
		static Delegate GetAddContentMetadata_Ljava_util_HashMap_Handler ()
		{
			if (cb_addContentMetadata_Ljava_util_HashMap_ == null)
				cb_addContentMetadata_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddContentMetadata_Ljava_util_HashMap_);
			return cb_addContentMetadata_Ljava_util_HashMap_;
		}

		[Obsolete]
		static IntPtr n_AddContentMetadata_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_metadata)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java HashMap arrives borrowed and is exposed to the override as
			// IDictionary<string,string> through JavaDictionary, without taking ownership.
			var metadata = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_metadata, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddContentMetadata (metadata));
		}

		[Obsolete ("deprecated")]
		[Register ("addContentMetadata", "(Ljava/util/HashMap;)Lio/branch/indexing/BranchUniversalObject;", "GetAddContentMetadata_Ljava_util_HashMap_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject AddContentMetadata (IDictionary<string, string> metadata)
		{
			const string __id = "addContentMetadata.(Ljava/util/HashMap;)Lio/branch/indexing/BranchUniversalObject;";
			// The dictionary is turned into a Java map local reference before the try, and that
			// handle is deleted in finally once Java has returned.
			IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_metadata);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_metadata);
				// KeepAlive keeps the managed dictionary reachable until after the Java call, so
				// it cannot be collected while Java still reads the map handle made from it.
				GC.KeepAlive (metadata);
			}
		}

		static Delegate cb_addKeyWord_Ljava_lang_String_;
		static Delegate GetAddKeyWord_Ljava_lang_String_Handler ()
		{
			if (cb_addKeyWord_Ljava_lang_String_ == null)
				cb_addKeyWord_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddKeyWord_Ljava_lang_String_);
			return cb_addKeyWord_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the borrowed keyword string and returns the managed AddKeyWord result to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_AddKeyWord_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keyword)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var keyword = JNIEnv.GetString (native_keyword, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddKeyWord (keyword));
		}

		/// <summary>
		/// Sends one keyword to Java addKeyWord. The capital W in the name must match the Java
		/// method for the lookup to succeed. AddKeyWords takes a whole list instead.
		/// </summary>
		[Register ("addKeyWord", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetAddKeyWord_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject AddKeyWord (string keyword)
		{
			const string __id = "addKeyWord.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			IntPtr native_keyword = JNIEnv.NewString (keyword);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keyword);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the keyword string needs deleting, because it is the one local reference
				// this method created.
				JNIEnv.DeleteLocalRef (native_keyword);
			}
		}

		static Delegate cb_addKeyWords_Ljava_util_ArrayList_;
		static Delegate GetAddKeyWords_Ljava_util_ArrayList_Handler ()
		{
			if (cb_addKeyWords_Ljava_util_ArrayList_ == null)
				cb_addKeyWords_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddKeyWords_Ljava_util_ArrayList_);
			return cb_addKeyWords_Ljava_util_ArrayList_;
		}

		static IntPtr n_AddKeyWords_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_keywords)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The borrowed ArrayList handle is exposed to the override as IList<string> through
			// JavaList, without taking ownership.
			var keywords = global::Android.Runtime.JavaList<string>.FromJniHandle (native_keywords, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddKeyWords (keywords));
		}

		[Register ("addKeyWords", "(Ljava/util/ArrayList;)Lio/branch/indexing/BranchUniversalObject;", "GetAddKeyWords_Ljava_util_ArrayList_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject AddKeyWords (IList<string> keywords)
		{
			const string __id = "addKeyWords.(Ljava/util/ArrayList;)Lio/branch/indexing/BranchUniversalObject;";
			// ToLocalJniHandle yields the list handle that Java receives for its ArrayList
			// parameter. The handle is deleted in finally, and the managed list is kept alive
			// until then.
			IntPtr native_keywords = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (keywords);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_keywords);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_keywords);
				GC.KeepAlive (keywords);
			}
		}

		static Delegate cb_convertToJson;
		static Delegate GetConvertToJsonHandler ()
		{
			if (cb_convertToJson == null)
				cb_convertToJson = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ConvertToJson);
			return cb_convertToJson;
		}

		static IntPtr n_ConvertToJson (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's JSONObject to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ConvertToJson ());
		}

		/// <summary>
		/// Calls Java convertToJson and wraps the resulting org.json JSONObject. The static
		/// CreateInstance takes a JSONObject in the other direction.
		/// </summary>
		[Register ("convertToJson", "()Lorg/json/JSONObject;", "GetConvertToJsonHandler")]
		public virtual unsafe global::Org.Json.JSONObject ConvertToJson ()
		{
			const string __id = "convertToJson.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Builds a BranchUniversalObject from a JSONObject through Java's static createInstance.
		/// Static methods cannot be overridden, so no handler is named and the call goes through
		/// StaticMethods rather than InstanceMethods.
		/// </summary>
		[Register ("createInstance", "(Lorg/json/JSONObject;)Lio/branch/indexing/BranchUniversalObject;", "")]
		public static unsafe global::IO.Branch.Indexing.BranchUniversalObject CreateInstance (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "createInstance.(Lorg/json/JSONObject;)Lio/branch/indexing/BranchUniversalObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The JSONObject is sent by handle, or as Java null when jsonObject is null; how
				// createInstance handles null is decided on the Java side.
				__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive stops the JSONObject wrapper from being collected, and its reference
				// released, before Java has finished with the handle read above.
				GC.KeepAlive (jsonObject);
			}
		}

		static Delegate cb_describeContents;
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		/// <summary>
		/// Parcelable member: returns Java describeContents as an Int32, with no reference to free.
		/// </summary>
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		static Delegate cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_;
		static Delegate GetGenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Handler ()
		{
			if (cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_ == null)
				cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_GenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_);
			return cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_;
		}

		/// <summary>
		/// Java supplies context, link properties and callback as borrowed handles. Each is wrapped
		/// without ownership, the callback as the IBranchLinkCreateListener interface, before the
		/// managed method runs.
		/// </summary>
		static void n_GenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_linkProperties, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			var _callback = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkCreateListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GenerateShortUrl (context, linkProperties, _callback);
		}

		/// <summary>
		/// Passes context, link properties and the link-create callback to Java generateShortUrl
		/// and returns nothing itself. Java receives the callback object and decides when to call
		/// it.
		/// </summary>
		[Register ("generateShortUrl", "(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/Branch$BranchLinkCreateListener;)V", "GetGenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Handler")]
		public virtual unsafe void GenerateShortUrl (global::Android.Content.Context context, global::IO.Branch.Referral.Util.LinkProperties linkProperties, global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkCreateListener callback)
		{
			const string __id = "generateShortUrl.(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/Branch$BranchLinkCreateListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Context and the interface-typed callback are cast to Java.Lang.Object to read
				// Handle, while LinkProperties exposes Handle directly. Any null argument becomes
				// a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive on each object argument keeps its wrapper, and so its Java reference,
				// alive until the Java method returns. It does not extend past this call.
				GC.KeepAlive (context);
				GC.KeepAlive (linkProperties);
				GC.KeepAlive (callback);
			}
		}

		static Delegate cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Z;
		static Delegate GetGenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_ZHandler ()
		{
			if (cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Z == null)
				cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLZ_V) n_GenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Z);
			return cb_generateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Z;
		}

		/// <summary>
		/// Same as the three-argument entry point plus a trailing bool for defaultToLongUrl. This
		/// matches the Z at the end of the Java signature, and the marshal delegate cast above
		/// carries the extra slot.
		/// </summary>
		static void n_GenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_linkProperties, IntPtr native__callback, bool defaultToLongUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			var _callback = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkCreateListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GenerateShortUrl (context, linkProperties, _callback, defaultToLongUrl);
		}

		/// <summary>
		/// Same as the three-argument overload plus defaultToLongUrl, which is passed to Java as a
		/// boolean in the fourth slot. The trailing Z in the id string selects this overload.
		/// </summary>
		[Register ("generateShortUrl", "(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/Branch$BranchLinkCreateListener;Z)V", "GetGenerateShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_Branch_BranchLinkCreateListener_ZHandler")]
		public virtual unsafe void GenerateShortUrl (global::Android.Content.Context context, global::IO.Branch.Referral.Util.LinkProperties linkProperties, global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkCreateListener callback, bool defaultToLongUrl)
		{
			const string __id = "generateShortUrl.(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/Branch$BranchLinkCreateListener;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// A bool goes by value, so it needs neither a handle nor a KeepAlive in finally.
				__args [3] = new JniArgumentValue (defaultToLongUrl);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (linkProperties);
				GC.KeepAlive (callback);
			}
		}

		static Delegate cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_;
		static Delegate GetGetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Handler ()
		{
			if (cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ == null)
				cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_);
			return cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_;
		}

		static IntPtr n_GetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_linkProperties)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			// Both inputs are borrowed. The managed result string becomes a new Java string local
			// reference, which is returned to the caller.
			return JNIEnv.NewString (__this.GetShortUrl (context, linkProperties));
		}

		/// <summary>
		/// Returns the short URL as a value rather than through a callback. The Java string is
		/// converted with TransferLocalRef, which frees its local reference, and a Java null yields
		/// a null string.
		/// </summary>
		[Register ("getShortUrl", "(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;)Ljava/lang/String;", "GetGetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Handler")]
		public virtual unsafe string GetShortUrl (global::Android.Content.Context context, global::IO.Branch.Referral.Util.LinkProperties linkProperties)
		{
			const string __id = "getShortUrl.(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (linkProperties);
			}
		}

		static Delegate cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Z;
		static Delegate GetGetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ZHandler ()
		{
			if (cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Z == null)
				cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_L) n_GetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Z);
			return cb_getShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Z;
		}

		static IntPtr n_GetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_linkProperties, bool defaultToLongUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			// Forwards defaultToLongUrl unchanged to the managed overload and returns its string
			// to Java.
			return JNIEnv.NewString (__this.GetShortUrl (context, linkProperties, defaultToLongUrl));
		}

		/// <summary>
		/// Adds defaultToLongUrl as the third argument. The signature
		/// (Landroid/content/Context;Lio/branch/referral/util/LinkProperties;Z)Ljava/lang/String;
		/// differs from the two-argument form only by that Z, which selects this Java overload.
		/// </summary>
		[Register ("getShortUrl", "(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;Z)Ljava/lang/String;", "GetGetShortUrl_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ZHandler")]
		public virtual unsafe string GetShortUrl (global::Android.Content.Context context, global::IO.Branch.Referral.Util.LinkProperties linkProperties, bool defaultToLongUrl)
		{
			const string __id = "getShortUrl.(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;Z)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				__args [2] = new JniArgumentValue (defaultToLongUrl);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (linkProperties);
			}
		}

		static Delegate cb_listOnGoogleSearch_Landroid_content_Context_;
		static Delegate GetListOnGoogleSearch_Landroid_content_Context_Handler ()
		{
			if (cb_listOnGoogleSearch_Landroid_content_Context_ == null)
				cb_listOnGoogleSearch_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ListOnGoogleSearch_Landroid_content_Context_);
			return cb_listOnGoogleSearch_Landroid_content_Context_;
		}

		static void n_ListOnGoogleSearch_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Nothing is returned to Java; the managed call's effect is the whole result.
			__this.ListOnGoogleSearch (context);
		}

		/// <summary>
		/// Forwards the context to Java listOnGoogleSearch. A null context is passed on as Java
		/// null without any managed check.
		/// </summary>
		[Register ("listOnGoogleSearch", "(Landroid/content/Context;)V", "GetListOnGoogleSearch_Landroid_content_Context_Handler")]
		public virtual unsafe void ListOnGoogleSearch (global::Android.Content.Context context)
		{
			const string __id = "listOnGoogleSearch.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate cb_listOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_;
		static Delegate GetListOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Handler ()
		{
			if (cb_listOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ == null)
				cb_listOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ListOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_);
			return cb_listOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_;
		}

		static void n_ListOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_linkProperties)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			__this.ListOnGoogleSearch (context, linkProperties);
		}

		/// <summary>
		/// Overload that also passes LinkProperties. The argument order, context then link
		/// properties, follows the Java signature and must not be swapped.
		/// </summary>
		[Register ("listOnGoogleSearch", "(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;)V", "GetListOnGoogleSearch_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Handler")]
		public virtual unsafe void ListOnGoogleSearch (global::Android.Content.Context context, global::IO.Branch.Referral.Util.LinkProperties linkProperties)
		{
			const string __id = "listOnGoogleSearch.(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (linkProperties);
			}
		}

		static Delegate cb_registerView;
		static Delegate GetRegisterViewHandler ()
		{
			if (cb_registerView == null)
				cb_registerView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RegisterView);
			return cb_registerView;
		}

		static void n_RegisterView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The only conversion needed is resolving the Java this to its managed peer.
			__this.RegisterView ();
		}

		/// <summary>
		/// Calls Java registerView with no listener. The overload below also passes an
		/// IRegisterViewStatusListener, whose OnRegisterViewFinished receives a bool and a
		/// BranchError.
		/// </summary>
		[Register ("registerView", "()V", "GetRegisterViewHandler")]
		public virtual unsafe void RegisterView ()
		{
			const string __id = "registerView.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_registerView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_;
		static Delegate GetRegisterView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_Handler ()
		{
			if (cb_registerView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_ == null)
				cb_registerView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_);
			return cb_registerView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_;
		}

		static void n_RegisterView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// For a Java implementation with no managed peer, GetObject produces an
			// IRegisterViewStatusListenerInvoker, the type that the interface's Register attribute
			// names, and that invoker's constructor checks the object's type.
			var _callback = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject.IRegisterViewStatusListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.RegisterView (_callback);
		}

		[Register ("registerView", "(Lio/branch/indexing/BranchUniversalObject$RegisterViewStatusListener;)V", "GetRegisterView_Lio_branch_indexing_BranchUniversalObject_RegisterViewStatusListener_Handler")]
		public virtual unsafe void RegisterView (global::IO.Branch.Indexing.BranchUniversalObject.IRegisterViewStatusListener callback)
		{
			const string __id = "registerView.(Lio/branch/indexing/BranchUniversalObject$RegisterViewStatusListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reads the listener's handle, so a listener must
				// derive from Java.Lang.Object or the cast throws. A null listener is sent as Java
				// null.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (callback);
			}
		}

		static Delegate cb_removeFromLocalIndexing_Landroid_content_Context_;
		static Delegate GetRemoveFromLocalIndexing_Landroid_content_Context_Handler ()
		{
			if (cb_removeFromLocalIndexing_Landroid_content_Context_ == null)
				cb_removeFromLocalIndexing_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveFromLocalIndexing_Landroid_content_Context_);
			return cb_removeFromLocalIndexing_Landroid_content_Context_;
		}

		static void n_RemoveFromLocalIndexing_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Resolves the borrowed context and calls the managed method, returning nothing to
			// Java.
			__this.RemoveFromLocalIndexing (context);
		}

		/// <summary>
		/// Forwards the context to Java removeFromLocalIndexing. The context is kept alive until
		/// Java returns.
		/// </summary>
		[Register ("removeFromLocalIndexing", "(Landroid/content/Context;)V", "GetRemoveFromLocalIndexing_Landroid_content_Context_Handler")]
		public virtual unsafe void RemoveFromLocalIndexing (global::Android.Content.Context context)
		{
			const string __id = "removeFromLocalIndexing.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		static Delegate cb_removeFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_;
		static Delegate GetRemoveFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Handler ()
		{
			if (cb_removeFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ == null)
				cb_removeFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RemoveFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_);
			return cb_removeFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_;
		}

		static void n_RemoveFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_linkProperties)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			__this.RemoveFromLocalIndexing (context, linkProperties);
		}

		/// <summary>
		/// Overload with LinkProperties as the second JNI argument. Both arguments are kept alive
		/// until the Java call returns.
		/// </summary>
		[Register ("removeFromLocalIndexing", "(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;)V", "GetRemoveFromLocalIndexing_Landroid_content_Context_Lio_branch_referral_util_LinkProperties_Handler")]
		public virtual unsafe void RemoveFromLocalIndexing (global::Android.Content.Context context, global::IO.Branch.Referral.Util.LinkProperties linkProperties)
		{
			const string __id = "removeFromLocalIndexing.(Landroid/content/Context;Lio/branch/referral/util/LinkProperties;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (linkProperties);
			}
		}

		static Delegate cb_setCanonicalIdentifier_Ljava_lang_String_;
		static Delegate GetSetCanonicalIdentifier_Ljava_lang_String_Handler ()
		{
			if (cb_setCanonicalIdentifier_Ljava_lang_String_ == null)
				cb_setCanonicalIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCanonicalIdentifier_Ljava_lang_String_);
			return cb_setCanonicalIdentifier_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the managed setter's result to Java as a new local reference, so Java receives
		/// whichever object the override chose to return.
		/// </summary>
		static IntPtr n_SetCanonicalIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canonicalIdentifier)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var canonicalIdentifier = JNIEnv.GetString (native_canonicalIdentifier, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCanonicalIdentifier (canonicalIdentifier));
		}

		/// <summary>
		/// The setters from here on return the BranchUniversalObject that Java returns. When Java
		/// returns this same object, GetObject hands back this existing peer rather than a new
		/// wrapper, so comparing the result with the original by reference still works.
		/// </summary>
		[Register ("setCanonicalIdentifier", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetSetCanonicalIdentifier_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetCanonicalIdentifier (string canonicalIdentifier)
		{
			const string __id = "setCanonicalIdentifier.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			// The identifier string is the only reference created here. It is deleted in finally
			// whether or not Java throws.
			IntPtr native_canonicalIdentifier = JNIEnv.NewString (canonicalIdentifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_canonicalIdentifier);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_canonicalIdentifier);
			}
		}

		static Delegate cb_setCanonicalUrl_Ljava_lang_String_;
		static Delegate GetSetCanonicalUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setCanonicalUrl_Ljava_lang_String_ == null)
				cb_setCanonicalUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCanonicalUrl_Ljava_lang_String_);
			return cb_setCanonicalUrl_Ljava_lang_String_;
		}

		static IntPtr n_SetCanonicalUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_canonicalUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var canonicalUrl = JNIEnv.GetString (native_canonicalUrl, JniHandleOwnership.DoNotTransfer);
			// Reads the borrowed URL string and returns the override's result as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.SetCanonicalUrl (canonicalUrl));
		}

		/// <summary>
		/// Forwards canonicalUrl to Java setCanonicalUrl. The CanonicalUrl getter reads through
		/// getCanonicalUrl.
		/// </summary>
		[Register ("setCanonicalUrl", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetSetCanonicalUrl_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetCanonicalUrl (string canonicalUrl)
		{
			const string __id = "setCanonicalUrl.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			IntPtr native_canonicalUrl = JNIEnv.NewString (canonicalUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_canonicalUrl);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_canonicalUrl);
			}
		}

		static Delegate cb_setContentDescription_Ljava_lang_String_;
		static Delegate GetSetContentDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setContentDescription_Ljava_lang_String_ == null)
				cb_setContentDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentDescription_Ljava_lang_String_);
			return cb_setContentDescription_Ljava_lang_String_;
		}

		static IntPtr n_SetContentDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_description)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetContentDescription (description));
		}

		/// <summary>
		/// Forwards description to Java setContentDescription. Reading goes through the Description
		/// property, which is backed by getDescription.
		/// </summary>
		[Register ("setContentDescription", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetSetContentDescription_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetContentDescription (string description)
		{
			const string __id = "setContentDescription.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			IntPtr native_description = JNIEnv.NewString (description);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_description);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_description);
			}
		}

		static Delegate cb_setContentExpiration_Ljava_util_Date_;
		static Delegate GetSetContentExpiration_Ljava_util_Date_Handler ()
		{
			if (cb_setContentExpiration_Ljava_util_Date_ == null)
				cb_setContentExpiration_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentExpiration_Ljava_util_Date_);
			return cb_setContentExpiration_Ljava_util_Date_;
		}

		static IntPtr n_SetContentExpiration_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expirationDate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Date arrives borrowed and is wrapped as Java.Util.Date before the managed setter
			// runs.
			var expirationDate = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_expirationDate, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetContentExpiration (expirationDate));
		}

		/// <summary>
		/// Date is already a Java object, so unlike the string setters no local reference is
		/// created and only KeepAlive is needed; null is sent as Java null. ExpirationTime reads
		/// back a long, not a Date.
		/// </summary>
		[Register ("setContentExpiration", "(Ljava/util/Date;)Lio/branch/indexing/BranchUniversalObject;", "GetSetContentExpiration_Ljava_util_Date_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetContentExpiration (global::Java.Util.Date expirationDate)
		{
			const string __id = "setContentExpiration.(Ljava/util/Date;)Lio/branch/indexing/BranchUniversalObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((expirationDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) expirationDate).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (expirationDate);
			}
		}

		static Delegate cb_setContentImageUrl_Ljava_lang_String_;
		static Delegate GetSetContentImageUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setContentImageUrl_Ljava_lang_String_ == null)
				cb_setContentImageUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentImageUrl_Ljava_lang_String_);
			return cb_setContentImageUrl_Ljava_lang_String_;
		}

		static IntPtr n_SetContentImageUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var imageUrl = JNIEnv.GetString (native_imageUrl, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetContentImageUrl (imageUrl));
		}

		/// <summary>
		/// Forwards imageUrl as a Java string that is deleted in finally. ImageUrl reads through
		/// getImageUrl.
		/// </summary>
		[Register ("setContentImageUrl", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetSetContentImageUrl_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetContentImageUrl (string imageUrl)
		{
			const string __id = "setContentImageUrl.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			IntPtr native_imageUrl = JNIEnv.NewString (imageUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_imageUrl);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_imageUrl);
			}
		}

		static Delegate cb_setContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_;
		static Delegate GetSetContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_Handler ()
		{
			if (cb_setContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_ == null)
				cb_setContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_);
			return cb_setContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_;
		}

		static IntPtr n_SetContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_ (IntPtr jnienv, IntPtr native__this, IntPtr native_indexMode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum constant arrives borrowed and is wrapped as CONTENT_INDEX_MODE; an already
			// registered wrapper for it is reused.
			var indexMode = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE> (native_indexMode, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetContentIndexingMode (indexMode));
		}

		/// <summary>
		/// Takes a CONTENT_INDEX_MODE constant such as CONTENT_INDEX_MODE.Public and passes its
		/// Java handle. A Java enum is an ordinary object reference, so null is possible and is
		/// sent as Java null.
		/// </summary>
		[Register ("setContentIndexingMode", "(Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;)Lio/branch/indexing/BranchUniversalObject;", "GetSetContentIndexingMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetContentIndexingMode (global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE indexMode)
		{
			const string __id = "setContentIndexingMode.(Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;)Lio/branch/indexing/BranchUniversalObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((indexMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indexMode).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (indexMode);
			}
		}

		static Delegate cb_setContentMetadata_Lio_branch_referral_util_ContentMetadata_;
		static Delegate GetSetContentMetadata_Lio_branch_referral_util_ContentMetadata_Handler ()
		{
			if (cb_setContentMetadata_Lio_branch_referral_util_ContentMetadata_ == null)
				cb_setContentMetadata_Lio_branch_referral_util_ContentMetadata_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentMetadata_Lio_branch_referral_util_ContentMetadata_);
			return cb_setContentMetadata_Lio_branch_referral_util_ContentMetadata_;
		}

		static IntPtr n_SetContentMetadata_Lio_branch_referral_util_ContentMetadata_ (IntPtr jnienv, IntPtr native__this, IntPtr native_metadata)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var metadata = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ContentMetadata> (native_metadata, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetContentMetadata (metadata));
		}

		/// <summary>
		/// Attaches a ContentMetadata object by handle through Java setContentMetadata. The
		/// ContentMetadata getter reads through getContentMetadata.
		/// </summary>
		[Register ("setContentMetadata", "(Lio/branch/referral/util/ContentMetadata;)Lio/branch/indexing/BranchUniversalObject;", "GetSetContentMetadata_Lio_branch_referral_util_ContentMetadata_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetContentMetadata (global::IO.Branch.Referral.Util.ContentMetadata metadata)
		{
			const string __id = "setContentMetadata.(Lio/branch/referral/util/ContentMetadata;)Lio/branch/indexing/BranchUniversalObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((metadata == null) ? IntPtr.Zero : metadata.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (metadata);
			}
		}

		static Delegate cb_setContentType_Ljava_lang_String_;
		/// <summary>
		/// Marked obsolete like the other deprecated handlers, because its entry point calls the
		/// deprecated SetContentType.
		/// </summary>
		[Obsolete]
		static Delegate GetSetContentType_Ljava_lang_String_Handler ()
		{
			if (cb_setContentType_Ljava_lang_String_ == null)
				cb_setContentType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetContentType_Ljava_lang_String_);
			return cb_setContentType_Ljava_lang_String_;
		}

		[Obsolete]
		static IntPtr n_SetContentType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetContentType (type));
		}

		/// <summary>
		/// Deprecated. The type string travels as a Java string local reference that is deleted in
		/// finally. The deprecated Type getter reads through getType.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setContentType", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetSetContentType_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetContentType (string type)
		{
			const string __id = "setContentType.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		static Delegate cb_setLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_;
		static Delegate GetSetLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_Handler ()
		{
			if (cb_setLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_ == null)
				cb_setLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_);
			return cb_setLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_;
		}

		static IntPtr n_SetLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localIndexMode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var localIndexMode = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE> (native_localIndexMode, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLocalIndexMode (localIndexMode));
		}

		/// <summary>
		/// Same argument handling as SetContentIndexingMode, but calls Java setLocalIndexMode. Both
		/// methods take the same CONTENT_INDEX_MODE type.
		/// </summary>
		[Register ("setLocalIndexMode", "(Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;)Lio/branch/indexing/BranchUniversalObject;", "GetSetLocalIndexMode_Lio_branch_indexing_BranchUniversalObject_CONTENT_INDEX_MODE_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetLocalIndexMode (global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE localIndexMode)
		{
			const string __id = "setLocalIndexMode.(Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;)Lio/branch/indexing/BranchUniversalObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((localIndexMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) localIndexMode).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (localIndexMode);
			}
		}

		static Delegate cb_setPrice_DLio_branch_referral_util_CurrencyType_;
		[Obsolete]
		static Delegate GetSetPrice_DLio_branch_referral_util_CurrencyType_Handler ()
		{
			if (cb_setPrice_DLio_branch_referral_util_CurrencyType_ == null)
				cb_setPrice_DLio_branch_referral_util_CurrencyType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDL_L) n_SetPrice_DLio_branch_referral_util_CurrencyType_);
			return cb_setPrice_DLio_branch_referral_util_CurrencyType_;
		}

		[Obsolete]
		static IntPtr n_SetPrice_DLio_branch_referral_util_CurrencyType_ (IntPtr jnienv, IntPtr native__this, double price, IntPtr native_currency)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The price arrives by value as a double; only the CurrencyType handle needs wrapping.
			var currency = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (native_currency, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPrice (price, currency));
		}

		/// <summary>
		/// Deprecated. Sends the amount as a Java double in slot 0 and the currency object in slot
		/// 1, so SetPrice(9.99, currency) passes 9.99 unchanged. The CurrencyType getter, by
		/// contrast, returns a string.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setPrice", "(DLio/branch/referral/util/CurrencyType;)Lio/branch/indexing/BranchUniversalObject;", "GetSetPrice_DLio_branch_referral_util_CurrencyType_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetPrice (double price, global::IO.Branch.Referral.Util.CurrencyType currency)
		{
			const string __id = "setPrice.(DLio/branch/referral/util/CurrencyType;)Lio/branch/indexing/BranchUniversalObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (price);
				__args [1] = new JniArgumentValue ((currency == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (currency);
			}
		}

		static Delegate cb_setTitle_Ljava_lang_String_;
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static IntPtr n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTitle (title));
		}

		/// <summary>
		/// Forwards title to Java setTitle as a string local reference that is deleted in finally.
		/// </summary>
		[Register ("setTitle", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", "GetSetTitle_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Indexing.BranchUniversalObject SetTitle (string title)
		{
			const string __id = "setTitle.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;";
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_title);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		static Delegate cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_;
		static Delegate GetShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Handler ()
		{
			if (cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_ == null)
				cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_ShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_);
			return cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_;
		}

		/// <summary>
		/// Four borrowed handles are wrapped without ownership: the Activity, the link properties,
		/// the sheet style and the IBranchLinkShareListener callback.
		/// </summary>
		static void n_ShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_linkProperties, IntPtr native_style, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			var style = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			var _callback = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.ShowShareSheet (activity, linkProperties, style, _callback);
		}

		/// <summary>
		/// Passes the Activity, link properties, share sheet style and share listener to Java
		/// showShareSheet, in the order of the Java signature, and returns nothing itself.
		/// </summary>
		[Register ("showShareSheet", "(Landroid/app/Activity;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/util/ShareSheetStyle;Lio/branch/referral/Branch$BranchLinkShareListener;)V", "GetShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Handler")]
		public virtual unsafe void ShowShareSheet (global::Android.App.Activity activity, global::IO.Branch.Referral.Util.LinkProperties linkProperties, global::IO.Branch.Referral.Util.ShareSheetStyle style, global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener callback)
		{
			const string __id = "showShareSheet.(Landroid/app/Activity;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/util/ShareSheetStyle;Lio/branch/referral/Branch$BranchLinkShareListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				// ShareSheetStyle, like LinkProperties, exposes Handle without a cast. The
				// Activity and the interface-typed arguments go through the Java.Lang.Object cast.
				__args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : style.Handle);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (activity);
				GC.KeepAlive (linkProperties);
				GC.KeepAlive (style);
				GC.KeepAlive (callback);
			}
		}

		static Delegate cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_;
		static Delegate GetShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_Handler ()
		{
			if (cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_ == null)
				cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_ShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_);
			return cb_showShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_;
		}

		static void n_ShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_linkProperties, IntPtr native_style, IntPtr native__callback, IntPtr native_channelProperties)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			var linkProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (native_linkProperties, JniHandleOwnership.DoNotTransfer);
			var style = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.ShareSheetStyle> (native_style, JniHandleOwnership.DoNotTransfer);
			var _callback = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			// The fifth handle is wrapped as the IChannelProperties interface.
			var channelProperties = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IChannelProperties> (native_channelProperties, JniHandleOwnership.DoNotTransfer);
			__this.ShowShareSheet (activity, linkProperties, style, _callback, channelProperties);
		}

		/// <summary>
		/// Adds an IChannelProperties object as the fifth argument. The extra
		/// Branch$IChannelProperties parameter in the id selects this Java overload over the
		/// four-argument one.
		/// </summary>
		[Register ("showShareSheet", "(Landroid/app/Activity;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/util/ShareSheetStyle;Lio/branch/referral/Branch$BranchLinkShareListener;Lio/branch/referral/Branch$IChannelProperties;)V", "GetShowShareSheet_Landroid_app_Activity_Lio_branch_referral_util_LinkProperties_Lio_branch_referral_util_ShareSheetStyle_Lio_branch_referral_Branch_BranchLinkShareListener_Lio_branch_referral_Branch_IChannelProperties_Handler")]
		public virtual unsafe void ShowShareSheet (global::Android.App.Activity activity, global::IO.Branch.Referral.Util.LinkProperties linkProperties, global::IO.Branch.Referral.Util.ShareSheetStyle style, global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener callback, global::IO.Branch.Referral.AndroidNativeBranch.IChannelProperties channelProperties)
		{
			const string __id = "showShareSheet.(Landroid/app/Activity;Lio/branch/referral/util/LinkProperties;Lio/branch/referral/util/ShareSheetStyle;Lio/branch/referral/Branch$BranchLinkShareListener;Lio/branch/referral/Branch$IChannelProperties;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((linkProperties == null) ? IntPtr.Zero : linkProperties.Handle);
				__args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : style.Handle);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				__args [4] = new JniArgumentValue ((channelProperties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channelProperties).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// One KeepAlive per object argument holds every wrapper until Java returns.
				GC.KeepAlive (activity);
				GC.KeepAlive (linkProperties);
				GC.KeepAlive (style);
				GC.KeepAlive (callback);
				GC.KeepAlive (channelProperties);
			}
		}

		static Delegate cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_;
		static Delegate GetUserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Handler ()
		{
			if (cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_ == null)
				cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_);
			return cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_;
		}

		static void n_UserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The action arrives as a borrowed handle and is wrapped as a BRANCH_STANDARD_EVENT
			// constant.
			var action = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT> (native_action, JniHandleOwnership.DoNotTransfer);
			__this.UserCompletedAction (action);
		}

		/// <summary>
		/// Reports a BRANCH_STANDARD_EVENT constant to Java userCompletedAction. The three other
		/// overloads take a string name, a metadata map, or both.
		/// </summary>
		[Register ("userCompletedAction", "(Lio/branch/referral/util/BRANCH_STANDARD_EVENT;)V", "GetUserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Handler")]
		public virtual unsafe void UserCompletedAction (global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT action)
		{
			const string __id = "userCompletedAction.(Lio/branch/referral/util/BRANCH_STANDARD_EVENT;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (action);
			}
		}

		static Delegate cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_;
		static Delegate GetUserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_Handler ()
		{
			if (cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_ == null)
				cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_);
			return cb_userCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_;
		}

		static void n_UserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native_metadata)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var action = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT> (native_action, JniHandleOwnership.DoNotTransfer);
			// The borrowed HashMap is exposed as IDictionary<string,string> without taking
			// ownership.
			var metadata = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_metadata, JniHandleOwnership.DoNotTransfer);
			__this.UserCompletedAction (action, metadata);
		}

		[Register ("userCompletedAction", "(Lio/branch/referral/util/BRANCH_STANDARD_EVENT;Ljava/util/HashMap;)V", "GetUserCompletedAction_Lio_branch_referral_util_BRANCH_STANDARD_EVENT_Ljava_util_HashMap_Handler")]
		public virtual unsafe void UserCompletedAction (global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT action, IDictionary<string, string> metadata)
		{
			const string __id = "userCompletedAction.(Lio/branch/referral/util/BRANCH_STANDARD_EVENT;Ljava/util/HashMap;)V";
			// The map is converted before the try, so if the conversion throws there is no handle
			// yet and nothing for finally to delete.
			IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [1] = new JniArgumentValue (native_metadata);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes only the map reference this method created. The action constant's
				// reference belongs to its wrapper, so the wrapper is kept alive rather than its
				// reference deleted.
				JNIEnv.DeleteLocalRef (native_metadata);
				GC.KeepAlive (action);
				GC.KeepAlive (metadata);
			}
		}

		static Delegate cb_userCompletedAction_Ljava_lang_String_;
		static Delegate GetUserCompletedAction_Ljava_lang_String_Handler ()
		{
			if (cb_userCompletedAction_Ljava_lang_String_ == null)
				cb_userCompletedAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UserCompletedAction_Ljava_lang_String_);
			return cb_userCompletedAction_Ljava_lang_String_;
		}

		static void n_UserCompletedAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The action name is read from a borrowed Java string.
			var action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			__this.UserCompletedAction (action);
		}

		/// <summary>
		/// Overload that names the action by string. A null name reaches Java as null.
		/// </summary>
		[Register ("userCompletedAction", "(Ljava/lang/String;)V", "GetUserCompletedAction_Ljava_lang_String_Handler")]
		public virtual unsafe void UserCompletedAction (string action)
		{
			const string __id = "userCompletedAction.(Ljava/lang/String;)V";
			IntPtr native_action = JNIEnv.NewString (action);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_action);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_action);
			}
		}

		static Delegate cb_userCompletedAction_Ljava_lang_String_Ljava_util_HashMap_;
		static Delegate GetUserCompletedAction_Ljava_lang_String_Ljava_util_HashMap_Handler ()
		{
			if (cb_userCompletedAction_Ljava_lang_String_Ljava_util_HashMap_ == null)
				cb_userCompletedAction_Ljava_lang_String_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UserCompletedAction_Ljava_lang_String_Ljava_util_HashMap_);
			return cb_userCompletedAction_Ljava_lang_String_Ljava_util_HashMap_;
		}

		static void n_UserCompletedAction_Ljava_lang_String_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native_metadata)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			var metadata = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_metadata, JniHandleOwnership.DoNotTransfer);
			__this.UserCompletedAction (action, metadata);
		}

		[Register ("userCompletedAction", "(Ljava/lang/String;Ljava/util/HashMap;)V", "GetUserCompletedAction_Ljava_lang_String_Ljava_util_HashMap_Handler")]
		public virtual unsafe void UserCompletedAction (string action, IDictionary<string, string> metadata)
		{
			const string __id = "userCompletedAction.(Ljava/lang/String;Ljava/util/HashMap;)V";
			// Both the name and the map become local references here, and both are deleted in
			// finally. Only the map has a managed object kept alive, because the .NET string is
			// not a Java peer.
			IntPtr native_action = JNIEnv.NewString (action);
			IntPtr native_metadata = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (metadata);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_action);
				__args [1] = new JniArgumentValue (native_metadata);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_action);
				JNIEnv.DeleteLocalRef (native_metadata);
				GC.KeepAlive (metadata);
			}
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The int flags from Java are cast to ParcelableWriteFlags. A C# enum cast keeps any
			// value, including combinations with no named member.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

		/// <summary>
		/// Parcelable write: the Parcel goes by handle and the flags as their int value, for
		/// example ParcelableWriteFlags.ReturnValue as 1. The Creator property exposes the object
		/// Android uses to read such a parcel back.
		/// </summary>
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// One member table per class, shared by every instance. It holds the Java class reference
		/// and caches method and field IDs keyed by the "name.signature" strings used above.
		/// Although declared last, it is a static field initializer, so it runs before any static
		/// field of the class is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/indexing/BranchUniversalObject", typeof (BranchUniversalObject));
	}
}
