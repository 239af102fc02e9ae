/*
 * Exposes the Java class io.branch.referral.ServerRequest to C#: the properties and methods reach
 * the Java object through JNI, looking up each member by a name.signature key in the shared static
 * _members table. Calls run both ways. Managed callers reach Java through the instance method,
 * static method and field accessors, while a Java call to an overridable method on a managed
 * subclass enters through a static n_ handler, which finds the managed wrapper and calls the
 * matching virtual or abstract member. Each handler's delegate is built the first time its
 * Get...Handler method is asked for it and is then kept in a static cb_ field. Local JNI
 * references made for arguments are released in finally blocks, and Java object arguments are kept
 * alive until each call returns; the nested BRANCH_API_VERSION class wraps the Java enum of that
 * name.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace IO.Branch.Referral
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']"
	[global::Android.Runtime.Register ("io/branch/referral/ServerRequest", DoNotGenerateAcw=true)]
	public abstract class ServerRequest : Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/field[@name='constructError_']"
		[Register ("constructError_")]
		public bool ConstructError {
			// Reads the Java field constructError_ directly, with no Java getter involved; the key
			// joins the field name and its JNI type code, Z for boolean, so renaming the Java
			// field or changing its type breaks this lookup at run time rather than at build time.
			get {
				return _members.InstanceFields.GetBooleanValue ("constructError_.Z", this);
			}
			// Writes straight into the Java field, and no managed copy is kept, so Java code that
			// reads constructError_ sees the new value at once.
			set {
				_members.InstanceFields.SetValue ("constructError_.Z", this, value);
			}
		}

		/// <summary>
		/// Protected, so only subclasses touch the Java field prefHelper_; the key spells out the
		/// field's full JNI object type, which must match the Java declaration exactly.
		/// </summary>
		[Register ("prefHelper_")]
		protected PrefHelper PrefHelper {
			get {
				// The field read yields a local reference, and TransferLocalRef hands it to the
				// returned wrapper, which takes charge of releasing it, so no DeleteLocalRef is
				// needed in the getter.
				return GetObject<PrefHelper> (_members.InstanceFields.GetObjectValue ("prefHelper_.Lio/branch/referral/PrefHelper;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A new local reference is made for the value so that SetValue works on a handle
				// this setter owns and can free afterwards; a null value stores null in the Java
				// field.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("prefHelper_.Lio/branch/referral/PrefHelper;", this, new JniObjectReference (local_value));
				} finally {
					// Runs even when SetValue throws, so the local reference never leaks; once
					// assigned, the Java field holds its own reference, so the object stays
					// reachable on the Java side after the local one is gone.
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class object for ServerRequest, taken from _members; ThresholdClass
		/// below returns it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One lookup table for the Java class, shared by every instance and by the static members;
		/// it resolves method and field IDs from the name.signature keys used throughout this class
		/// and ties the Java class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/ServerRequest", typeof (ServerRequest));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the class's own static table makes the Java.Lang.Object base resolve
			// members against ServerRequest rather than against its own Java type.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the base class which Java class and which managed
			// type this wrapper stands for.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// the new wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ServerRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/constructor[@name='ServerRequest' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='io.branch.referral.Defines.RequestPath']]"
		[Register (".ctor", "(Landroid/content/Context;Lio/branch/referral/Defines$RequestPath;)V", "")]
		public unsafe ServerRequest (global::Android.Content.Context context, global::IO.Branch.Referral.Defines.RequestPath requestPath) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, as when Java itself created
			// the instance and the runtime is now building its managed peer; returning here stops
			// a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments go into a stack buffer in Java parameter order; a null context or
				// requestPath is sent as a zero handle, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((requestPath == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestPath).Handle);
				// Creates the Java object for the runtime type of this, so a managed subclass is
				// paired with its own Java class instead of a plain ServerRequest; the signature
				// selects the two-argument Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lio/branch/referral/Defines$RequestPath;)V", ((object) this).GetType (), __args);
				// Binds this wrapper to the new Java object and takes over its local reference
				// before the constructor runs, so the Java side can already find this managed peer
				// during FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the selected Java constructor on the object just bound, with the same
				// argument buffer.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lio/branch/referral/Defines$RequestPath;)V", this, __args);
			} finally {
				// Holds the argument wrappers until the Java constructor has returned, so a
				// garbage collection cannot free them while their raw handles sit in __args.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (requestPath);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/constructor[@name='ServerRequest' and count(parameter)=3 and parameter[1][@type='io.branch.referral.Defines.RequestPath'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='android.content.Context']]"
		[Register (".ctor", "(Lio/branch/referral/Defines$RequestPath;Lorg/json/JSONObject;Landroid/content/Context;)V", "")]
		protected unsafe ServerRequest (global::IO.Branch.Referral.Defines.RequestPath requestPath, global::Org.Json.JSONObject post, global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the public constructor; this overload is protected, so only
			// subclasses can supply a post JSONObject when the request is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Parameter order here is requestPath, post, context, matching the Java signature;
				// it differs from the public constructor, where context comes first, so the buffer
				// slots must not be swapped.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((requestPath == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestPath).Handle);
				__args [1] = new JniArgumentValue ((post == null) ? IntPtr.Zero : ((global::Java.Lang.Object) post).Handle);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/branch/referral/Defines$RequestPath;Lorg/json/JSONObject;Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/branch/referral/Defines$RequestPath;Lorg/json/JSONObject;Landroid/content/Context;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (requestPath);
				global::System.GC.KeepAlive (post);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getBranchRemoteAPIVersion that must reach a managed
		/// override; it stays null until the handler method below is first called.
		/// </summary>
		static Delegate cb_getBranchRemoteAPIVersion;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on BranchRemoteAPIVersion, so the runtime calls it when
		/// it registers a managed override with Java; the null check builds the delegate once and
		/// returns the same one afterwards.
		/// </summary>
		static Delegate GetGetBranchRemoteAPIVersionHandler ()
		{
			if (cb_getBranchRemoteAPIVersion == null)
				cb_getBranchRemoteAPIVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBranchRemoteAPIVersion);
			return cb_getBranchRemoteAPIVersion;
		}

		/// <summary>
		/// Entry point from Java: DoNotTransfer leaves the caller's reference for this alone, and
		/// ToLocalJniHandle returns a new local reference to the enum value, which Java then owns.
		/// </summary>
		static IntPtr n_GetBranchRemoteAPIVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BranchRemoteAPIVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getBranchRemoteAPIVersion' and count(parameter)=0]"
		public virtual unsafe global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION BranchRemoteAPIVersion {
			// A managed subclass may override this getter; when none does, the Java implementation
			// answers.
			[Register ("getBranchRemoteAPIVersion", "()Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;", "GetGetBranchRemoteAPIVersionHandler")]
			get {
				const string __id = "getBranchRemoteAPIVersion.()Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;";
				try {
					// The virtual call goes through Java dispatch, so a Java-side override
					// answers; when a managed subclass calls the base property, the Java base
					// implementation runs instead of looping back into the managed override. The
					// result arrives as a local reference that TransferLocalRef hands to the
					// returned wrapper.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getGetParams that must land on a managed override.
		/// </summary>
		static Delegate cb_getGetParams;
#pragma warning disable 0169
		static Delegate GetGetGetParamsHandler ()
		{
			if (cb_getGetParams == null)
				cb_getGetParams = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGetParams);
			return cb_getGetParams;
		}

		/// <summary>
		/// Hands the managed GetParams result back to Java as a new local reference; a null result
		/// goes back as a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_GetGetParams (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetParams);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getGetParams' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject GetParams {
			// The managed form of the Java getter getGetParams; the JSONObject returned wraps the
			// Java object itself, so changes made through it are seen by Java.
			[Register ("getGetParams", "()Lorg/json/JSONObject;", "GetGetGetParamsHandler")]
			get {
				const string __id = "getGetParams.()Lorg/json/JSONObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned wrapper ownership of the local reference
					// from the call.
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isGAdsParamsRequired;
#pragma warning disable 0169
		static Delegate GetIsGAdsParamsRequiredHandler ()
		{
			if (cb_isGAdsParamsRequired == null)
				cb_isGAdsParamsRequired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGAdsParamsRequired);
			return cb_isGAdsParamsRequired;
		}

		/// <summary>
		/// Java's boolean return maps straight to bool, so unlike the object handlers there is no
		/// reference to create or release.
		/// </summary>
		static bool n_IsGAdsParamsRequired (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGAdsParamsRequired;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='isGAdsParamsRequired' and count(parameter)=0]"
		public virtual unsafe bool IsGAdsParamsRequired {
			// Returns the Java boolean unchanged; a managed override replaces this answer for Java
			// callers too, through n_IsGAdsParamsRequired.
			[Register ("isGAdsParamsRequired", "()Z", "GetIsGAdsParamsRequiredHandler")]
			get {
				const string __id = "isGAdsParamsRequired.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isGetRequest;
#pragma warning disable 0169
		static Delegate GetIsGetRequestHandler ()
		{
			if (cb_isGetRequest == null)
				cb_isGetRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsGetRequest);
			return cb_isGetRequest;
		}

		/// <summary>
		/// Calls whatever the concrete managed subclass supplies for IsGetRequest and passes the
		/// bool back to Java.
		/// </summary>
		static bool n_IsGetRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGetRequest;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='isGetRequest' and count(parameter)=0]"
		public abstract bool IsGetRequest {
			// Abstract, so each concrete managed subclass must supply it; C# has no Java
			// implementation to fall back on, and Java reaches the managed answer only through
			// n_IsGetRequest.
			[Register ("isGetRequest", "()Z", "GetIsGetRequestHandler")]
			get;
		}

		static Delegate cb_isWaitingOnProcessToFinish;
#pragma warning disable 0169
		static Delegate GetIsWaitingOnProcessToFinishHandler ()
		{
			if (cb_isWaitingOnProcessToFinish == null)
				cb_isWaitingOnProcessToFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWaitingOnProcessToFinish);
			return cb_isWaitingOnProcessToFinish;
		}

		static bool n_IsWaitingOnProcessToFinish (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed subclass's answer back to Java unchanged.
			return __this.IsWaitingOnProcessToFinish;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='isWaitingOnProcessToFinish' and count(parameter)=0]"
		public virtual unsafe bool IsWaitingOnProcessToFinish {
			// Without a managed override this returns the Java implementation's answer through a
			// virtual boolean call.
			[Register ("isWaitingOnProcessToFinish", "()Z", "GetIsWaitingOnProcessToFinishHandler")]
			get {
				const string __id = "isWaitingOnProcessToFinish.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getPost on a managed subclass; the pairing with
		/// SetPost below is by name only, as nothing in this class links them.
		/// </summary>
		static Delegate cb_getPost;
#pragma warning disable 0169
		static Delegate GetGetPostHandler ()
		{
			if (cb_getPost == null)
				cb_getPost = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPost);
			return cb_getPost;
		}

		static IntPtr n_GetPost (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The JSONObject from the managed Post property goes back as a new local reference;
			// null becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Post);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getPost' and count(parameter)=0]"
		public virtual unsafe global::Org.Json.JSONObject Post {
			// The result wraps the Java JSONObject, so edits made through it change the object
			// Java holds.
			[Register ("getPost", "()Lorg/json/JSONObject;", "GetGetPostHandler")]
			get {
				const string __id = "getPost.()Lorg/json/JSONObject;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getQueueWaitTime;
#pragma warning disable 0169
		static Delegate GetGetQueueWaitTimeHandler ()
		{
			if (cb_getQueueWaitTime == null)
				cb_getQueueWaitTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetQueueWaitTime);
			return cb_getQueueWaitTime;
		}

		static long n_GetQueueWaitTime (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java long, JNI type J, maps to C# long with no conversion or reference handling.
			return __this.QueueWaitTime;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getQueueWaitTime' and count(parameter)=0]"
		public virtual unsafe long QueueWaitTime {
			[Register ("getQueueWaitTime", "()J", "GetGetQueueWaitTimeHandler")]
			get {
				const string __id = "getQueueWaitTime.()J";
				try {
					// Calls the 64-bit Java getter; its value is passed through exactly as Java
					// returns it.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getRequestUrl;
#pragma warning disable 0169
		static Delegate GetGetRequestUrlHandler ()
		{
			if (cb_getRequestUrl == null)
				cb_getRequestUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestUrl);
			return cb_getRequestUrl;
		}

		static IntPtr n_GetRequestUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Strings are not wrapped but copied: NewString builds a fresh java.lang.String from
			// the managed string and returns a local reference that Java then owns.
			return JNIEnv.NewString (__this.RequestUrl);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getRequestUrl' and count(parameter)=0]"
		public virtual unsafe string RequestUrl {
			[Register ("getRequestUrl", "()Ljava/lang/String;", "GetGetRequestUrlHandler")]
			get {
				const string __id = "getRequestUrl.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java characters into a managed string and, with
					// TransferLocalRef, releases the local reference from the call.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_addGetParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddGetParam_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addGetParam_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addGetParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddGetParam_Ljava_lang_String_Ljava_lang_String_);
			return cb_addGetParam_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_AddGetParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paramKey, IntPtr native_paramValue)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied out of Java with DoNotTransfer, because the references still
			// belong to the Java caller.
			string paramKey = JNIEnv.GetString (native_paramKey, JniHandleOwnership.DoNotTransfer);
			string paramValue = JNIEnv.GetString (native_paramValue, JniHandleOwnership.DoNotTransfer);
			__this.AddGetParam (paramKey, paramValue);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='addGetParam' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("addGetParam", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddGetParam_Ljava_lang_String_Ljava_lang_String_Handler")]
		protected virtual unsafe void AddGetParam (string paramKey, string paramValue)
		{
			const string __id = "addGetParam.(Ljava/lang/String;Ljava/lang/String;)V";
			// Each string is turned into a new Java string with its own local reference before the
			// call; both are freed in the finally block below, after the Java method returns or
			// throws.
			IntPtr native_paramKey = JNIEnv.NewString (paramKey);
			IntPtr native_paramValue = JNIEnv.NewString (paramValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order is key then value, matching addGetParam's Java signature.
				__args [0] = new JniArgumentValue (native_paramKey);
				__args [1] = new JniArgumentValue (native_paramValue);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freeing these local references in finally keeps them from piling up when this
				// method is called many times in one native frame.
				JNIEnv.DeleteLocalRef (native_paramKey);
				JNIEnv.DeleteLocalRef (native_paramValue);
			}
		}

		static Delegate cb_clearCallbacks;
#pragma warning disable 0169
		static Delegate GetClearCallbacksHandler ()
		{
			if (cb_clearCallbacks == null)
				cb_clearCallbacks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearCallbacks);
			return cb_clearCallbacks;
		}

		static void n_ClearCallbacks (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed ClearCallbacks; there is no return value to marshal.
			__this.ClearCallbacks ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='clearCallbacks' and count(parameter)=0]"
		[Register ("clearCallbacks", "()V", "GetClearCallbacksHandler")]
		public abstract void ClearCallbacks ();

		static Delegate cb_doesAppHasInternetPermission_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetDoesAppHasInternetPermission_Landroid_content_Context_Handler ()
		{
			if (cb_doesAppHasInternetPermission_Landroid_content_Context_ == null)
				cb_doesAppHasInternetPermission_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DoesAppHasInternetPermission_Landroid_content_Context_);
			return cb_doesAppHasInternetPermission_Landroid_content_Context_;
		}

		static bool n_DoesAppHasInternetPermission_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The context wrapper is looked up or made from the borrowed reference; DoNotTransfer
			// keeps ownership with Java.
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.DoesAppHasInternetPermission (context);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='doesAppHasInternetPermission' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("doesAppHasInternetPermission", "(Landroid/content/Context;)Z", "GetDoesAppHasInternetPermission_Landroid_content_Context_Handler")]
		protected virtual unsafe bool DoesAppHasInternetPermission (global::Android.Content.Context context)
		{
			const string __id = "doesAppHasInternetPermission.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle; the Java method then decides what a
				// null context means.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the context wrapper alive until the Java call has returned, because only
				// its raw handle is in the buffer.
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_;
#pragma warning disable 0169
		static Delegate GetGetPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_Handler ()
		{
			if (cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_ == null)
				cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_);
			return cb_getPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_;
		}

		static IntPtr n_GetPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_instrumentationData)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map arrives as a borrowed reference and is wrapped without taking ownership.
			global::Java.Util.Concurrent.ConcurrentHashMap instrumentationData = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ConcurrentHashMap> (native_instrumentationData, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPostWithInstrumentationValues (instrumentationData));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getPostWithInstrumentationValues' and count(parameter)=1 and parameter[1][@type='java.util.concurrent.ConcurrentHashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("getPostWithInstrumentationValues", "(Ljava/util/concurrent/ConcurrentHashMap;)Lorg/json/JSONObject;", "GetGetPostWithInstrumentationValues_Ljava_util_concurrent_ConcurrentHashMap_Handler")]
		public virtual unsafe global::Org.Json.JSONObject GetPostWithInstrumentationValues (global::Java.Util.Concurrent.ConcurrentHashMap instrumentationData)
		{
			const string __id = "getPostWithInstrumentationValues.(Ljava/util/concurrent/ConcurrentHashMap;)Lorg/json/JSONObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Java signature carries no type arguments, so the raw ConcurrentHashMap is
				// passed through with nothing here checking that its keys and values are strings.
				__args [0] = new JniArgumentValue ((instrumentationData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instrumentationData).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned JSONObject wrapper owns the local reference from the call; a null
				// Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (instrumentationData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='getRequestPath' and count(parameter)=0]"
		[Register ("getRequestPath", "()Ljava/lang/String;", "")]
		public unsafe string getRequestPath ()
		{
			const string __id = "getRequestPath.()Ljava/lang/String;";
			try {
				// A non-virtual call: it always runs ServerRequest's own Java getRequestPath,
				// skipping any override in a Java or managed subclass. With an empty connector in
				// Register, managed code cannot replace it for Java callers.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_handleErrors_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetHandleErrors_Landroid_content_Context_Handler ()
		{
			if (cb_handleErrors_Landroid_content_Context_ == null)
				cb_handleErrors_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HandleErrors_Landroid_content_Context_);
			return cb_handleErrors_Landroid_content_Context_;
		}

		static bool n_HandleErrors_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed context reference and returns the subclass's bool straight to
			// Java.
			return __this.HandleErrors (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='handleErrors' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("handleErrors", "(Landroid/content/Context;)Z", "GetHandleErrors_Landroid_content_Context_Handler")]
		public abstract bool HandleErrors (global::Android.Content.Context p0);

		static Delegate cb_handleFailure_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHandleFailure_ILjava_lang_String_Handler ()
		{
			if (cb_handleFailure_ILjava_lang_String_ == null)
				cb_handleFailure_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_HandleFailure_ILjava_lang_String_);
			return cb_handleFailure_ILjava_lang_String_;
		}

		static void n_HandleFailure_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int p0 comes across by value; only the string needs copying out of Java.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.HandleFailure (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='handleFailure' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("handleFailure", "(ILjava/lang/String;)V", "GetHandleFailure_ILjava_lang_String_Handler")]
		public abstract void HandleFailure (int p0, string p1);

		static Delegate cb_onPreExecute;
#pragma warning disable 0169
		static Delegate GetOnPreExecuteHandler ()
		{
			if (cb_onPreExecute == null)
				cb_onPreExecute = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPreExecute);
			return cb_onPreExecute;
		}

		static void n_OnPreExecute (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed OnPreExecute, which may be the Java implementation if no
			// subclass overrides it.
			__this.OnPreExecute ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='onPreExecute' and count(parameter)=0]"
		[Register ("onPreExecute", "()V", "GetOnPreExecuteHandler")]
		public virtual unsafe void OnPreExecute ()
		{
			const string __id = "onPreExecute.()V";
			try {
				// Runs the Java onPreExecute; a managed override that calls base reaches the Java
				// code here rather than recursing into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_onRequestQueued;
#pragma warning disable 0169
		static Delegate GetOnRequestQueuedHandler ()
		{
			if (cb_onRequestQueued == null)
				cb_onRequestQueued = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestQueued);
			return cb_onRequestQueued;
		}

		static void n_OnRequestQueued (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java call to the managed OnRequestQueued.
			__this.OnRequestQueued ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='onRequestQueued' and count(parameter)=0]"
		[Register ("onRequestQueued", "()V", "GetOnRequestQueuedHandler")]
		public virtual unsafe void OnRequestQueued ()
		{
			const string __id = "onRequestQueued.()V";
			try {
				// Runs the Java onRequestQueued when no managed override replaces it.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_;
#pragma warning disable 0169
		static Delegate GetOnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_Handler ()
		{
			if (cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_ == null)
				cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_);
			return cb_onRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_;
		}

		static void n_OnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Branch.Referral.ServerResponse p0 = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second Java parameter, of type io.branch.referral.Branch, arrives as the managed
			// AndroidNativeBranch wrapper.
			global::IO.Branch.Referral.AndroidNativeBranch p1 = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestSucceeded (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='onRequestSucceeded' and count(parameter)=2 and parameter[1][@type='io.branch.referral.ServerResponse'] and parameter[2][@type='io.branch.referral.Branch']]"
		[Register ("onRequestSucceeded", "(Lio/branch/referral/ServerResponse;Lio/branch/referral/Branch;)V", "GetOnRequestSucceeded_Lio_branch_referral_ServerResponse_Lio_branch_referral_Branch_Handler")]
		public abstract void OnRequestSucceeded (global::IO.Branch.Referral.ServerResponse p0, global::IO.Branch.Referral.AndroidNativeBranch p1);

		static Delegate cb_prepareExecuteWithoutTracking;
#pragma warning disable 0169
		static Delegate GetPrepareExecuteWithoutTrackingHandler ()
		{
			if (cb_prepareExecuteWithoutTracking == null)
				cb_prepareExecuteWithoutTracking = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_PrepareExecuteWithoutTracking);
			return cb_prepareExecuteWithoutTracking;
		}

		static bool n_PrepareExecuteWithoutTracking (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed subclass's bool back to Java.
			return __this.PrepareExecuteWithoutTracking ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='prepareExecuteWithoutTracking' and count(parameter)=0]"
		[Register ("prepareExecuteWithoutTracking", "()Z", "GetPrepareExecuteWithoutTrackingHandler")]
		protected virtual unsafe bool PrepareExecuteWithoutTracking ()
		{
			const string __id = "prepareExecuteWithoutTracking.()Z";
			try {
				// Without a managed override the Java implementation decides the result.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_setPost_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSetPost_Lorg_json_JSONObject_Handler ()
		{
			if (cb_setPost_Lorg_json_JSONObject_ == null)
				cb_setPost_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPost_Lorg_json_JSONObject_);
			return cb_setPost_Lorg_json_JSONObject_;
		}

		static void n_SetPost_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_post)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming JSONObject is borrowed from Java and wrapped without taking ownership.
			global::Org.Json.JSONObject post = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_post, JniHandleOwnership.DoNotTransfer);
			__this.SetPost (post);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='setPost' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("setPost", "(Lorg/json/JSONObject;)V", "GetSetPost_Lorg_json_JSONObject_Handler")]
		protected virtual unsafe void SetPost (global::Org.Json.JSONObject post)
		{
			const string __id = "setPost.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null post is sent as a zero handle, which reaches the Java setPost as null.
				__args [0] = new JniArgumentValue ((post == null) ? IntPtr.Zero : ((global::Java.Lang.Object) post).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the JSONObject wrapper alive until the Java call returns.
				global::System.GC.KeepAlive (post);
			}
		}

		static Delegate cb_shouldRetryOnFail;
#pragma warning disable 0169
		static Delegate GetShouldRetryOnFailHandler ()
		{
			if (cb_shouldRetryOnFail == null)
				cb_shouldRetryOnFail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldRetryOnFail);
			return cb_shouldRetryOnFail;
		}

		static bool n_ShouldRetryOnFail (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the managed answer back to Java unchanged.
			return __this.ShouldRetryOnFail ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='shouldRetryOnFail' and count(parameter)=0]"
		[Register ("shouldRetryOnFail", "()Z", "GetShouldRetryOnFailHandler")]
		public virtual unsafe bool ShouldRetryOnFail ()
		{
			const string __id = "shouldRetryOnFail.()Z";
			try {
				// Virtual boolean call; the Java implementation answers unless a managed subclass
				// overrides the method.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_shouldUpdateLimitFacebookTracking;
#pragma warning disable 0169
		static Delegate GetShouldUpdateLimitFacebookTrackingHandler ()
		{
			if (cb_shouldUpdateLimitFacebookTracking == null)
				cb_shouldUpdateLimitFacebookTracking = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldUpdateLimitFacebookTracking);
			return cb_shouldUpdateLimitFacebookTracking;
		}

		static bool n_ShouldUpdateLimitFacebookTracking (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed subclass's answer back to Java.
			return __this.ShouldUpdateLimitFacebookTracking ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='shouldUpdateLimitFacebookTracking' and count(parameter)=0]"
		[Register ("shouldUpdateLimitFacebookTracking", "()Z", "GetShouldUpdateLimitFacebookTrackingHandler")]
		protected virtual unsafe bool ShouldUpdateLimitFacebookTracking ()
		{
			const string __id = "shouldUpdateLimitFacebookTracking.()Z";
			try {
				// Virtual boolean call with no arguments, following the same dispatch as
				// ShouldRetryOnFail.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='fromJSON' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='android.content.Context']]"
		[Register ("fromJSON", "(Lorg/json/JSONObject;Landroid/content/Context;)Lio/branch/referral/ServerRequest;", "")]
		public static unsafe global::IO.Branch.Referral.ServerRequest FromJSON (global::Org.Json.JSONObject json, global::Android.Content.Context context)
		{
			const string __id = "fromJSON.(Lorg/json/JSONObject;Landroid/content/Context;)Lio/branch/referral/ServerRequest;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A static call on the Java class through StaticMethods, with no instance
				// involved; the two arguments travel in Java parameter order, json then context.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned reference is wrapped as ServerRequest and owned by that wrapper; a
				// null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both argument wrappers stay alive until the static call returns.
				global::System.GC.KeepAlive (json);
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_toJSON;
#pragma warning disable 0169
		static Delegate GetToJSONHandler ()
		{
			if (cb_toJSON == null)
				cb_toJSON = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJSON);
			return cb_toJSON;
		}

		static IntPtr n_ToJSON (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed ToJSON result goes back to Java as a new local reference; null becomes a
			// zero handle.
			return JNIEnv.ToLocalJniHandle (__this.ToJSON ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='toJSON' and count(parameter)=0]"
		[Register ("toJSON", "()Lorg/json/JSONObject;", "GetToJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToJSON ()
		{
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The JSONObject wrapper owns the local reference returned by toJSON.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_updateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUpdateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_Handler ()
		{
			if (cb_updateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_ == null)
				cb_updateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_);
			return cb_updateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_;
		}

		static void n_UpdateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_post)
		{
			global::IO.Branch.Referral.ServerRequest __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Both the context and the JSONObject arrive as borrowed references and are wrapped
			// without taking ownership.
			global::Org.Json.JSONObject post = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_post, JniHandleOwnership.DoNotTransfer);
			__this.UpdateEnvironment (context, post);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/method[@name='updateEnvironment' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("updateEnvironment", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "GetUpdateEnvironment_Landroid_content_Context_Lorg_json_JSONObject_Handler")]
		protected virtual unsafe void UpdateEnvironment (global::Android.Content.Context context, global::Org.Json.JSONObject post)
		{
			const string __id = "updateEnvironment.(Landroid/content/Context;Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Slot order is context then post, matching the Java signature of
				// updateEnvironment.
				__args [1] = new JniArgumentValue ((post == null) ? IntPtr.Zero : ((global::Java.Lang.Object) post).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers alive until the Java call returns.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (post);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/nested-class[@name='BRANCH_API_VERSION']"
		[Register ("io/branch/referral/ServerRequest$BRANCH_API_VERSION", DoNotGenerateAcw=true)]
		public sealed class BRANCH_API_VERSION : global::Java.Lang.Enum {

			/// <summary>
			/// Handle of the Java class object for the nested enum, from the enum's own lookup
			/// table.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Separate from the outer class's _members and keyed on the nested Java class name
			/// with $; every enum member below goes through this table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/ServerRequest$BRANCH_API_VERSION", typeof (BRANCH_API_VERSION));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal: enum instances are only obtained from Java, through the runtime or the
			/// static accessors below, never constructed from C#.
			/// </summary>
			internal BRANCH_API_VERSION (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/nested-class[@name='BRANCH_API_VERSION']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;", "")]
			public static unsafe global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION ValueOf (string name)
			{
				// The name is copied into a new Java string whose local reference is freed in
				// finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Java's Enum.valueOf needs an exact constant name, such as "V2"; any other
					// name, or null, makes Java throw, and that surfaces here as a Java exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;", __args);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/nested-class[@name='BRANCH_API_VERSION']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;", "")]
			public static unsafe global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION[] Values ()
			{
				const string __id = "values.()[Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array's elements into a new managed array of
					// wrappers, so changing that array does not touch the Java enum.
					return (global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION));
				} finally {
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/nested-class[@name='BRANCH_API_VERSION']/field[@name='V1']"
			[Register ("V1")]
			public static global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION V1 {
				get {
					const string __id = "V1.Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;";
					// Each read fetches the static field from Java again and wraps the returned
					// local reference; nothing is cached on the managed side.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/nested-class[@name='BRANCH_API_VERSION']/field[@name='V1_CPID']"
			[Register ("V1_CPID")]
			public static global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION V1Cpid {
				get {
					const string __id = "V1_CPID.Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;";
					// Read the same way as V1; the managed name V1Cpid differs from the Java field
					// name V1_CPID given in Register.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/nested-class[@name='BRANCH_API_VERSION']/field[@name='V1_LATD']"
			[Register ("V1_LATD")]
			public static global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION V1Latd {
				get {
					const string __id = "V1_LATD.Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;";
					// Reads the Java field V1_LATD, exposed under the managed name V1Latd.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='ServerRequest']/nested-class[@name='BRANCH_API_VERSION']/field[@name='V2']"
			[Register ("V2")]
			public static global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION V2 {
				get {
					const string __id = "V2.Lio/branch/referral/ServerRequest$BRANCH_API_VERSION;";
					// Reads the V2 constant the same way as the other three fields.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerRequest.BRANCH_API_VERSION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
