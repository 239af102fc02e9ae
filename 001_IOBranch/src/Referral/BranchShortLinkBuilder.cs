/*
 * Exposes the Java class io/branch/referral/BranchShortLinkBuilder to managed code as a subclass
 * of BranchUrlBuilder, with each public member forwarding over JNI to the Java method named in its
 * Register attribute. A call looks up its method in the shared _members table by a
 * "name.signature" key. It packs the arguments into a stack-allocated JniArgumentValue array,
 * invokes the Java method on this object's handle, and turns the returned reference back into a
 * managed string or builder. Each Java method also has a static n_ entry point and a lazily built
 * delegate, named in the Register attribute, through which Java can reach overrides in a managed
 * subclass. The setters return the builder that the Java method returns, so calls can be chained
 * before ShortUrl or GenerateShortUrl is used.
 */
using Android.Runtime;

using Android.Content;
using System;
using System.Runtime.CompilerServices;
using Java.Interop;
using Org.Json;
using AndroidNativeBranch;

// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']"
namespace IO.Branch.Referral
{
	/// <summary>
	/// Binds this managed type to the existing Java class. DoNotGenerateAcw keeps a Java callable
	/// wrapper from being emitted for this type itself, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("io/branch/referral/BranchShortLinkBuilder", DoNotGenerateAcw=true)]
	public class BranchShortLinkBuilder : BranchUrlBuilder
	{
		/// <summary>
		/// Caches the Java class reference and the method IDs for this type. Every invocation below
		/// finds its method here by a key such as
		/// "setType.(I)Lio/branch/referral/BranchShortLinkBuilder;", which joins the Java method
		/// name and its JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/BranchShortLinkBuilder", typeof (BranchShortLinkBuilder));

		/// <summary>
		/// Hides the base class's class_ref, so code that uses this type gets the JNI class handle
		/// of BranchShortLinkBuilder rather than that of BranchUrlBuilder.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's member table, so base-class machinery resolves methods against this
		/// Java class instead of the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object machinery which Java class and
		/// managed type this binding stands for. That lets it tell a direct instance apart from a
		/// managed subclass when dispatching calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is this class and not any subclass created
		/// at run time.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// decides whether this wrapper takes over the passed reference or leaves it with the
		/// caller.
		/// </summary>
		protected BranchShortLinkBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/constructor[@name='BranchShortLinkBuilder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BranchShortLinkBuilder (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists and this constructor is running
			// for it, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The single slot matches the one Context parameter in the
				// "(Landroid/content/Context;)V" constructor signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context);
				// Passing GetType() rather than this class lets a managed subclass have its own
				// Java class allocated, not the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// The new object's local reference becomes this wrapper's handle before the Java
				// constructor runs, so the object is already tied to this instance when
				// FinishCreateInstance invokes it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed Context wrapper, and with it the Java reference used in
				// __args, from being collected before the JNI calls finish.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Delegate for the getShortUrl entry point. It stays null until the runtime first asks for
		/// it.
		/// </summary>
		static Delegate cb_getShortUrl;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the ShortUrl getter; the runtime calls it when it
		/// registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetShortUrlHandler ()
		{
			// Built on first request and reused on every later request.
			if (cb_getShortUrl == null)
				cb_getShortUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetShortUrl);
			return cb_getShortUrl;
		}

		/// <summary>
		/// Called from Java: it wraps the Java this-reference without taking ownership, reads the
		/// managed ShortUrl, which may be overridden, and hands back a new Java string.
		/// </summary>
		static IntPtr n_GetShortUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The new string reference is the return value Java receives for getShortUrl.
			return JNIEnv.NewString (__this.ShortUrl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='getShortUrl' and count(parameter)=0]"
		public virtual unsafe string ShortUrl {
			[Register ("getShortUrl", "()Ljava/lang/String;", "GetGetShortUrlHandler")]
			get {
				const string __id = "getShortUrl.()Ljava/lang/String;";
				
				// A null argument pointer matches the empty parameter list of
				// "()Ljava/lang/String;".
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString read the Java string and then release the local
				// reference the call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the generateShortUrl entry point, created once by the handler below.
		/// </summary>
		static Delegate cb_generateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_;
#pragma warning disable 0169
		static Delegate GetGenerateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_Handler ()
		{
			if (cb_generateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_ == null)
				cb_generateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GenerateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_);
			return cb_generateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_;
		}

		/// <summary>
		/// Java-to-managed entry point: both references still belong to the Java caller, so each is
		/// wrapped with DoNotTransfer before the managed GenerateShortUrl is called.
		/// </summary>
		static void n_GenerateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is looked up as the interface type, so any managed or Java object
			// implementing it can arrive here.
			AndroidNativeBranch.IBranchLinkCreateListener? __callback = global::Java.Lang.Object.GetObject<AndroidNativeBranch.IBranchLinkCreateListener> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.GenerateShortUrl (__callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='generateShortUrl' and count(parameter)=1 and parameter[1][@type='io.branch.referral.Branch.BranchLinkCreateListener']]"
		[Register ("generateShortUrl", "(Lio/branch/referral/Branch$BranchLinkCreateListener;)V", "GetGenerateShortUrl_Lio_branch_referral_Branch_BranchLinkCreateListener_Handler")]
		public virtual unsafe void GenerateShortUrl (AndroidNativeBranch.IBranchLinkCreateListener? callback)
		{
			const string __id = "generateShortUrl.(Lio/branch/referral/Branch$BranchLinkCreateListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed as IntPtr.Zero. Otherwise, casting through object to
				// Java.Lang.Object exposes the Handle of a value whose static type is only the
				// listener interface.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) (object) callback).Handle);
				// The Java method returns void, so the listener's handle is the only thing passed
				// into it and nothing is read back here.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until the JNI call has used its handle.
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate for setAlias, built once and then reused.
		/// </summary>
		static Delegate cb_setAlias_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAlias_Ljava_lang_String_Handler ()
		{
			if (cb_setAlias_Ljava_lang_String_ == null)
				cb_setAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAlias_Ljava_lang_String_);
			return cb_setAlias_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry point for setAlias: it reads the alias without releasing the
		/// caller's reference, calls the managed SetAlias, and returns its builder to Java.
		/// </summary>
		static IntPtr n_SetAlias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the string reference belongs to the Java caller and must not
			// be deleted here.
			string? alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			// Converts the managed builder into a fresh local reference that Java receives as the
			// result.
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetAlias (alias));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setAlias' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAlias", "(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetAlias_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetAlias (string? @alias)
		{
			const string __id = "setAlias.(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;";
			// NewString creates a local JNI reference that this method owns and must delete
			// itself.
			IntPtr native_alias = JNIEnv.NewString (@alias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned reference is wrapped and released with TransferLocalRef. The
				// null-forgiving operator marks the wrapped builder as not null.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even if the Java call throws, so the alias string's local reference is
				// always released.
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}

		static Delegate cb_setCampaign_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Same pattern as setAlias: borrows the caller's string, calls the managed SetCampaign and
		/// returns a new local reference to its result.
		/// </summary>
		static IntPtr n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaign)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? campaign = JNIEnv.GetString (native_campaign, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetCampaign (campaign));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCampaign", "(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetCampaign (string? campaign)
		{
			const string __id = "setCampaign.(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;";
			// The campaign string gets its own local reference, which is freed in the finally
			// block.
			IntPtr native_campaign = JNIEnv.NewString (campaign);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaign);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_campaign);
			}
		}

		static Delegate cb_setChannel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetChannel_Ljava_lang_String_Handler ()
		{
			if (cb_setChannel_Ljava_lang_String_ == null)
				cb_setChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetChannel_Ljava_lang_String_);
			return cb_setChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for setChannel. The channel reference stays owned by Java, and the
		/// result goes back as a new local reference.
		/// </summary>
		static IntPtr n_SetChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? channel = JNIEnv.GetString (native_channel, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetChannel (channel));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setChannel", "(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetChannel_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetChannel (string? channel)
		{
			const string __id = "setChannel.(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;";
			// Creates the Java string for the channel. Its reference is released in the finally
			// block below.
			IntPtr native_channel = JNIEnv.NewString (channel);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_channel);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the channel string's local reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_channel);
			}
		}

		static Delegate cb_setDuration_I;
#pragma warning disable 0169
		static Delegate GetSetDuration_IHandler ()
		{
			if (cb_setDuration_I == null)
				cb_setDuration_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDuration_I);
			return cb_setDuration_I;
		}

		/// <summary>
		/// The int argument arrives by value, so only the this-reference has to be wrapped before
		/// calling the managed SetDuration.
		/// </summary>
		static IntPtr n_SetDuration_I (IntPtr jnienv, IntPtr native__this, int duration)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetDuration (duration));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDuration", "(I)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetDuration_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetDuration (int duration)
		{
			const string __id = "setDuration.(I)Lio/branch/referral/BranchShortLinkBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (duration);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned builder and releases the local reference the call produced.
			return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate cb_setFeature_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFeature_Ljava_lang_String_Handler ()
		{
			if (cb_setFeature_Ljava_lang_String_ == null)
				cb_setFeature_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFeature_Ljava_lang_String_);
			return cb_setFeature_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for setFeature, following the same borrow, call and return steps as the
		/// other string setters.
		/// </summary>
		static IntPtr n_SetFeature_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? feature = JNIEnv.GetString (native_feature, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetFeature (feature));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setFeature' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFeature", "(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetFeature_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetFeature (string? feature)
		{
			const string __id = "setFeature.(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;";
			// Local string reference for the feature, released in the finally block.
			IntPtr native_feature = JNIEnv.NewString (feature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_feature);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deleting the feature string's reference keeps local references from piling up
				// across repeated calls from the same thread.
				JNIEnv.DeleteLocalRef (native_feature);
			}
		}

		static Delegate cb_setParameters_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSetParameters_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setParameters_Lorg_json_JSONObject_ == null)
				cb_setParameters_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetParameters_Lorg_json_JSONObject_);
			return cb_setParameters_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java entry point for setParameters: the JSONObject is wrapped without taking ownership,
		/// then passed to the managed SetParameters.
		/// </summary>
		static IntPtr n_SetParameters_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parameters)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder? __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? parameters = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_parameters, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetParameters (parameters));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setParameters' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("setParameters", "(Lorg/json/JSONObject;)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetParameters_Lorg_json_JSONObject_Handler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetParameters (global::Org.Json.JSONObject? parameters)
		{
			const string __id = "setParameters.(Lorg/json/JSONObject;)Lio/branch/referral/BranchShortLinkBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The argument takes the JSONObject wrapper's existing handle instead of a new
				// local reference.
				__args [0] = new JniArgumentValue (parameters);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Because that handle belongs to the wrapper, the finally block keeps the wrapper
				// alive instead of deleting a reference.
				GC.KeepAlive (parameters);
			}
		}

		static Delegate cb_setStage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetStage_Ljava_lang_String_Handler ()
		{
			if (cb_setStage_Ljava_lang_String_ == null)
				cb_setStage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetStage_Ljava_lang_String_);
			return cb_setStage_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for setStage, which borrows the stage string and returns the managed
		/// result as a new local reference.
		/// </summary>
		static IntPtr n_SetStage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stage)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? stage = JNIEnv.GetString (native_stage, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetStage (stage));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setStage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setStage", "(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetStage_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetStage (string? stage)
		{
			const string __id = "setStage.(Ljava/lang/String;)Lio/branch/referral/BranchShortLinkBuilder;";
			// The stage string gets a local reference owned by this method.
			IntPtr native_stage = JNIEnv.NewString (stage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_stage);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the stage string's reference even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_stage);
			}
		}

		static Delegate cb_setType_I;
#pragma warning disable 0169
		static Delegate GetSetType_IHandler ()
		{
			if (cb_setType_I == null)
				cb_setType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetType_I);
			return cb_setType_I;
		}

		/// <summary>
		/// Like setDuration, only the this-reference is wrapped, since the type arrives as a plain
		/// int.
		/// </summary>
		static IntPtr n_SetType_I (IntPtr jnienv, IntPtr native__this, int type)
		{
			global::IO.Branch.Referral.BranchShortLinkBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetType (type));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchShortLinkBuilder']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setType", "(I)Lio/branch/referral/BranchShortLinkBuilder;", "GetSetType_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder SetType (int type)
		{
			const string __id = "setType.(I)Lio/branch/referral/BranchShortLinkBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (type);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Wraps the returned builder so the call can be chained with other setters.
			return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
