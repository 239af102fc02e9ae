/*
 * Exposes the Java class io/branch/referral/util/LinkProperties to managed code as a parcelable
 * wrapper whose calls all go through JNI. Each managed getter, setter or method builds a JNI
 * member id from the Java name and signature, calls the Java object through the shared _members
 * table, and converts the returned local reference into a managed value. Each overridable member
 * also has a cached delegate, a factory that builds it, and an n_ callback, so Java can call back
 * into a managed subclass that overrides it. Temporary JNI references created for arguments are
 * deleted in finally blocks. Incoming references in callbacks are borrowed, not taken over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']"
	[global::Android.Runtime.Register ("io/branch/referral/util/LinkProperties", DoNotGenerateAcw=true)]
	public class LinkProperties : global::Java.Lang.Object, global::Android.OS.IParcelable {
		/// <summary>
		/// Reads the Java static CREATOR field, which Android uses to rebuild LinkProperties
		/// instances from a Parcel.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// The id is the field name and its JNI type descriptor joined by a dot, the form
				// the _members lookup expects.
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from the field read to the new
				// wrapper, which then owns and releases it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, resolved once by _members from the class name it was
		/// built with.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared member table, so the runtime and base class resolve this type's Java
		/// members through the same cached lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type mark
		/// the plain binding, so it can tell whether an instance is a managed subclass when
		/// choosing how to dispatch a call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that _members was built with, which is LinkProperties itself
		/// and not the runtime type of a subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected LinkProperties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/constructor[@name='LinkProperties' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LinkProperties () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object first and the runtime
			// is activating the managed peer, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() returns the runtime type, so a managed subclass gets its own Java peer
			// class allocated instead of plain LinkProperties; the no-argument constructor
			// signature is given as the id.
			var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// so that any callback into managed code during construction finds this instance
			// already bound.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above; after this call
			// the Java object is fully initialized.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Delegate for the getAlias callback, created on first demand and then reused so the
		/// runtime receives the same delegate each time.
		/// </summary>
		static Delegate? cb_getAlias;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Alias; the runtime calls it by that name when it
		/// registers native methods for a managed subclass, which is why no code here calls it.
		/// </summary>
		static Delegate GetGetAliasHandler ()
		{
			// Lazy creation with no lock: two threads racing here each build a delegate and the
			// last assignment is kept, and either one wraps the same n_GetAlias.
			if (cb_getAlias == null)
				cb_getAlias = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAlias);
			return cb_getAlias;
		}

		/// <summary>
		/// Entry point from Java when getAlias is called on a managed subclass; it forwards to the
		/// managed Alias property so any override runs.
		/// </summary>
		static IntPtr n_GetAlias (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns the native__this reference; the
			// wrapper only borrows it for this call.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to a Java string holding the managed value, which the
			// JNI caller then owns.
			return JNIEnv.NewString (__this.Alias);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the alias from the Java object each time; nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe string? Alias {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getAlias' and count(parameter)=0]"
			[Register ("getAlias", "()Ljava/lang/String;", "GetGetAliasHandler")]
			get {
				const string __id = "getAlias.()Ljava/lang/String;";
				// Virtual dispatch through _members runs the Java getAlias; passing null means the
				// method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string to a managed string and releases the local
				// reference; a null Java string comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getCampaign, built the same way as the alias one and reused after
		/// the first request.
		/// </summary>
		static Delegate? cb_getCampaign;
#pragma warning disable 0169
		static Delegate GetGetCampaignHandler ()
		{
			if (cb_getCampaign == null)
				cb_getCampaign = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCampaign);
			return cb_getCampaign;
		}

		/// <summary>
		/// Forwards a Java-side getCampaign call to the managed Campaign property and hands back a
		/// new Java string reference.
		/// </summary>
		static IntPtr n_GetCampaign (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Campaign);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read crosses JNI and reflects the Java object's current campaign value.
		/// </summary>
		public virtual unsafe string? Campaign {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getCampaign' and count(parameter)=0]"
			[Register ("getCampaign", "()Ljava/lang/String;", "GetGetCampaignHandler")]
			get {
				const string __id = "getCampaign.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getChannel, created lazily by GetGetChannelHandler.
		/// </summary>
		static Delegate? cb_getChannel;
#pragma warning disable 0169
		static Delegate GetGetChannelHandler ()
		{
			if (cb_getChannel == null)
				cb_getChannel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannel);
			return cb_getChannel;
		}

		/// <summary>
		/// Callback for getChannel on a managed subclass; the string it returns becomes a local
		/// reference owned by the Java caller.
		/// </summary>
		static IntPtr n_GetChannel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the channel string from Java on every access; a null Java value is returned as
		/// null.
		/// </summary>
		public virtual unsafe string? Channel {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getChannel' and count(parameter)=0]"
			[Register ("getChannel", "()Ljava/lang/String;", "GetGetChannelHandler")]
			get {
				const string __id = "getChannel.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getControlParams; its marshal type returns an object reference, here
		/// a Java map.
		/// </summary>
		static Delegate? cb_getControlParams;
#pragma warning disable 0169
		static Delegate GetGetControlParamsHandler ()
		{
			if (cb_getControlParams == null)
				cb_getControlParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetControlParams);
			return cb_getControlParams;
		}

		/// <summary>
		/// Callback for getControlParams that turns the managed ControlParams dictionary back into
		/// a Java map reference for the caller.
		/// </summary>
		static IntPtr n_GetControlParams (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle produces a local reference to a Java map holding the dictionary's
			// entries, returned to the JNI caller.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.ControlParams);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method returns a HashMap, exposed here as a string-to-string dictionary.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? ControlParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getControlParams' and count(parameter)=0]"
			[Register ("getControlParams", "()Ljava/util/HashMap;", "GetGetControlParamsHandler")]
			get {
				const string __id = "getControlParams.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the local reference and builds the managed dictionary
				// from the Java map; a null map yields null.
				return JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getFeature, created on first use by its handler factory.
		/// </summary>
		static Delegate? cb_getFeature;
#pragma warning disable 0169
		static Delegate GetGetFeatureHandler ()
		{
			if (cb_getFeature == null)
				cb_getFeature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFeature);
			return cb_getFeature;
		}

		/// <summary>
		/// Callback for getFeature that reads the managed Feature property, so a subclass override
		/// answers Java callers too.
		/// </summary>
		static IntPtr n_GetFeature (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Feature);
		}
#pragma warning restore 0169

		/// <summary>
		/// Feature string read from the Java object each time it is accessed.
		/// </summary>
		public virtual unsafe string? Feature {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getFeature' and count(parameter)=0]"
			[Register ("getFeature", "()Ljava/lang/String;", "GetGetFeatureHandler")]
			get {
				const string __id = "getFeature.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getMatchDuration; its marshal type returns an int instead of a
		/// reference.
		/// </summary>
		static Delegate? cb_getMatchDuration;
#pragma warning disable 0169
		static Delegate GetGetMatchDurationHandler ()
		{
			if (cb_getMatchDuration == null)
				cb_getMatchDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMatchDuration);
			return cb_getMatchDuration;
		}

		/// <summary>
		/// Callback for getMatchDuration; the int is returned by value, so no JNI reference is
		/// created or released.
		/// </summary>
		static int n_GetMatchDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MatchDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only int from the Java getMatchDuration.
		/// </summary>
		public virtual unsafe int MatchDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getMatchDuration' and count(parameter)=0]"
			[Register ("getMatchDuration", "()I", "GetGetMatchDurationHandler")]
			get {
				const string __id = "getMatchDuration.()I";
				// The Int32 invoke variant returns the Java int directly, with no handle to
				// convert or free.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Static getter for the Java class's referred link properties; it has no handler name, so
		/// it cannot be overridden from managed code.
		/// </summary>
		public static unsafe global::IO.Branch.Referral.Util.LinkProperties? ReferredLinkProperties {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getReferredLinkProperties' and count(parameter)=0]"
			[Register ("getReferredLinkProperties", "()Lio/branch/referral/util/LinkProperties;", "")]
			get {
				const string __id = "getReferredLinkProperties.()Lio/branch/referral/util/LinkProperties;";
				// Static methods are invoked on the class, not an instance, so no this argument is
				// passed and there is no virtual dispatch.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the returned reference and takes it over; a null Java result gives a null
				// property value.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getStage, following the same lazy pattern as the other getters.
		/// </summary>
		static Delegate? cb_getStage;
#pragma warning disable 0169
		static Delegate GetGetStageHandler ()
		{
			if (cb_getStage == null)
				cb_getStage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStage);
			return cb_getStage;
		}

		/// <summary>
		/// Callback for getStage; returns a fresh Java string built from the managed Stage value.
		/// </summary>
		static IntPtr n_GetStage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Stage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Stage string read through JNI on every access.
		/// </summary>
		public virtual unsafe string? Stage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getStage' and count(parameter)=0]"
			[Register ("getStage", "()Ljava/lang/String;", "GetGetStageHandler")]
			get {
				const string __id = "getStage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getTags, whose callback returns a Java list reference.
		/// </summary>
		static Delegate? cb_getTags;
#pragma warning disable 0169
		static Delegate GetGetTagsHandler ()
		{
			if (cb_getTags == null)
				cb_getTags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTags);
			return cb_getTags;
		}

		/// <summary>
		/// Callback for getTags that converts the managed Tags list into a Java list for the
		/// caller.
		/// </summary>
		static IntPtr n_GetTags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Produces a new local reference to a Java list holding the managed list's strings.
			return JavaList<string>.ToLocalJniHandle (__this.Tags);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method returns an ArrayList, exposed here as a list of strings.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string>? Tags {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='getTags' and count(parameter)=0]"
			[Register ("getTags", "()Ljava/util/ArrayList;", "GetGetTagsHandler")]
			get {
				const string __id = "getTags.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the local reference and builds the managed list; a null
				// Java list yields null.
				return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for addControlParameter; the marshal type takes two object arguments and
		/// returns an object.
		/// </summary>
		static Delegate? cb_addControlParameter_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddControlParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addControlParameter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addControlParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddControlParameter_Ljava_lang_String_Ljava_lang_String_);
			return cb_addControlParameter_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback used when Java calls addControlParameter on a managed subclass: both strings
		/// are converted, the managed method runs, and its result goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_AddControlParameter_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both incoming string references stay owned by the JNI caller, so they are read with
			// DoNotTransfer and never freed here.
			string? __arg0 = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? __arg1 = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller its own reference to the returned
			// LinkProperties.
			return JNIEnv.ToLocalJniHandle (__this.AddControlParameter (__arg0, __arg1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='addControlParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addControlParameter", "(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;", "GetAddControlParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? AddControlParameter (string? key, string? value)
		{
			// Adds one key and value to the Java object's control parameters and returns the
			// LinkProperties the Java method gives back, allowing chained calls.
			const string __id = "addControlParameter.(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;";
			// Each NewString creates a local reference that this method owns and must delete; a
			// null managed string gives a zero handle, which Java sees as null.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			// The finally block frees both string references even if the Java call throws.
			try {
				// Arguments live in a stack buffer for the length of the call; their order must
				// match the key and value order in the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// If the Java method returns an object that already has a managed wrapper,
				// GetObject gives back that wrapper instead of a new one.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for addTag, built on first use.
		/// </summary>
		static Delegate? cb_addTag_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddTag_Ljava_lang_String_Handler ()
		{
			if (cb_addTag_Ljava_lang_String_ == null)
				cb_addTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTag_Ljava_lang_String_);
			return cb_addTag_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for addTag on a managed subclass; the tag reference is borrowed, and the result
		/// is returned as a new local reference.
		/// </summary>
		static IntPtr n_AddTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __arg0 = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddTag (__arg0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='addTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("addTag", "(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;", "GetAddTag_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? AddTag (string? tag)
		{
			// Appends one tag through the Java addTag and returns the LinkProperties it yields, so
			// calls can be chained.
			const string __id = "addTag.(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;";
			// The local reference made here is deleted in the finally block after the call,
			// whether it succeeds or throws.
			IntPtr native_tag = JNIEnv.NewString (tag);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tag);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
			}
		}

		/// <summary>
		/// Cached delegate for describeContents, part of the Parcelable contract.
		/// </summary>
		static Delegate? cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Callback for describeContents; the int result passes straight back to Java.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			// Calls the Java describeContents; the int comes back directly with no reference
			// handling.
			const string __id = "describeContents.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for setAlias; like the other setters, its callback returns an object.
		/// </summary>
		static Delegate? cb_setAlias_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAlias_Ljava_lang_String_Handler ()
		{
			if (cb_setAlias_Ljava_lang_String_ == null)
				cb_setAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAlias_Ljava_lang_String_);
			return cb_setAlias_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setAlias; borrows the incoming string and returns a new reference to the
		/// result of the managed SetAlias.
		/// </summary>
		static IntPtr n_SetAlias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __arg0 = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAlias (__arg0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='setAlias' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAlias", "(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;", "GetSetAlias_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? SetAlias (string? @alias)
		{
			// Sets the alias on the Java object and returns the LinkProperties from the Java
			// setter; a null alias is passed to Java as null.
			const string __id = "setAlias.(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;";
			IntPtr native_alias = JNIEnv.NewString (@alias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}

		/// <summary>
		/// Cached delegate for setCampaign, created on first request.
		/// </summary>
		static Delegate? cb_setCampaign_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCampaign_Ljava_lang_String_);
			return cb_setCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setCampaign that forwards the borrowed string to the managed SetCampaign.
		/// </summary>
		static IntPtr n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaign)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __arg0 = JNIEnv.GetString (native_campaign, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCampaign (__arg0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='setCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCampaign", "(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? SetCampaign (string? campaign)
		{
			// Setter with the same reference handling as SetAlias: one local string reference,
			// deleted in finally after the call.
			const string __id = "setCampaign.(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;";
			IntPtr native_campaign = JNIEnv.NewString (campaign);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaign);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaign);
			}
		}

		/// <summary>
		/// Cached delegate for setChannel, built lazily.
		/// </summary>
		static Delegate? cb_setChannel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetChannel_Ljava_lang_String_Handler ()
		{
			if (cb_setChannel_Ljava_lang_String_ == null)
				cb_setChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetChannel_Ljava_lang_String_);
			return cb_setChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setChannel; the result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __arg0 = JNIEnv.GetString (native_channel, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetChannel (__arg0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='setChannel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setChannel", "(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;", "GetSetChannel_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? SetChannel (string? channel)
		{
			// Sets the channel through the Java setter and returns the LinkProperties it yields.
			const string __id = "setChannel.(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;";
			IntPtr native_channel = JNIEnv.NewString (channel);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_channel);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_channel);
			}
		}

		/// <summary>
		/// Cached delegate for setDuration; its marshal type takes an int and returns an object.
		/// </summary>
		static Delegate? cb_setDuration_I;
#pragma warning disable 0169
		static Delegate GetSetDuration_IHandler ()
		{
			if (cb_setDuration_I == null)
				cb_setDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetDuration_I);
			return cb_setDuration_I;
		}

		/// <summary>
		/// Callback for setDuration; the int arrives by value, so only the returned object needs a
		/// new reference.
		/// </summary>
		static IntPtr n_SetDuration_I (IntPtr jnienv, IntPtr native__this, int duration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetDuration (duration));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDuration", "(I)Lio/branch/referral/util/LinkProperties;", "GetSetDuration_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? SetDuration (int duration)
		{
			// The int argument is passed by value, so no local reference is created and no
			// try/finally is needed.
			const string __id = "setDuration.(I)Lio/branch/referral/util/LinkProperties;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (duration);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for setFeature, created once and reused.
		/// </summary>
		static Delegate? cb_setFeature_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFeature_Ljava_lang_String_Handler ()
		{
			if (cb_setFeature_Ljava_lang_String_ == null)
				cb_setFeature_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetFeature_Ljava_lang_String_);
			return cb_setFeature_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setFeature that forwards the borrowed string to the managed SetFeature.
		/// </summary>
		static IntPtr n_SetFeature_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __arg0 = JNIEnv.GetString (native_feature, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFeature (__arg0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='setFeature' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setFeature", "(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;", "GetSetFeature_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? SetFeature (string? feature)
		{
			// Sets the feature string on the Java object; the temporary string reference is freed
			// in finally.
			const string __id = "setFeature.(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;";
			IntPtr native_feature = JNIEnv.NewString (feature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_feature);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_feature);
			}
		}

		/// <summary>
		/// Cached delegate for setStage, created lazily.
		/// </summary>
		static Delegate? cb_setStage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetStage_Ljava_lang_String_Handler ()
		{
			if (cb_setStage_Ljava_lang_String_ == null)
				cb_setStage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetStage_Ljava_lang_String_);
			return cb_setStage_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for setStage; the incoming string stays owned by the Java caller.
		/// </summary>
		static IntPtr n_SetStage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stage)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __arg0 = JNIEnv.GetString (native_stage, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetStage (__arg0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='setStage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setStage", "(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;", "GetSetStage_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.LinkProperties? SetStage (string? stage)
		{
			// Sets the stage on the Java object and returns the LinkProperties from the Java
			// setter.
			const string __id = "setStage.(Ljava/lang/String;)Lio/branch/referral/util/LinkProperties;";
			IntPtr native_stage = JNIEnv.NewString (stage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_stage);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_stage);
			}
		}

		/// <summary>
		/// Cached delegate for writeToParcel; its marshal type takes an object and an int and
		/// returns nothing.
		/// </summary>
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Callback from Java when a managed subclass is written to a Parcel; it wraps the borrowed
		/// parcel and passes the flags on to the managed WriteToParcel.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.LinkProperties> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The parcel reference belongs to the Java caller, so the wrapper is made with
			// DoNotTransfer.
			var __dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer)!;
			// The raw int flags are cast to the managed enum without checking, so unknown bit
			// values pass through unchanged.
			var __flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (__dest, __flags);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='LinkProperties']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel? dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			// Writes this object's state into dest through the Java writeToParcel; a null dest is
			// passed to Java as a zero handle.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Only the raw handle of dest is passed, so dest itself must stay reachable until
				// the Java call returns.
				__args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// The enum is cast back to the plain int that the Java signature expects.
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the dest wrapper alive until after the call, so garbage collection cannot
				// release its handle while Java is still using it.
				global::System.GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// Member table for the Java class, keyed by its JNI name and tied to this managed type;
		/// every id string above is resolved through it, and it is built when the type is first
		/// used, before any of those lookups run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/LinkProperties", typeof (LinkProperties));
	}
}
