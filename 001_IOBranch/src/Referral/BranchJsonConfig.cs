/*
 * Exposes a Java configuration class and its nested enum to .NET through JNI. Each managed
 * property or method looks up a Java method or field by a "name.signature" string in the static
 * _members table, calls it on the underlying Java object, and wraps the returned local reference
 * as a managed value. Calls in the other direction go through the static n_* callbacks, which Java
 * invokes when a managed subclass overrides a virtual member. Each Get...Handler method builds the
 * delegate for its callback once and caches it. Instances come from GetInstance or from the
 * runtime through the (IntPtr, JniHandleOwnership) constructor, and BranchJsonKey values come from
 * its static fields, ValueOf or Values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral {
	/// <summary>
	/// Binds this type to the Java class named in the attribute. DoNotGenerateAcw=true means no
	/// Android callable wrapper is produced for it, because the Java class is expected to exist
	/// already in the referenced library.
	/// </summary>
	[global::Android.Runtime.Register ("io/branch/referral/BranchJsonConfig", DoNotGenerateAcw=true)]
	public class BranchJsonConfig : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "BranchJsonConfig";

		/// <summary>
		/// Returns the JNI handle of the Java class held by _members. The new modifier hides the
		/// member of the same name on the base class, so code in this class resolves against
		/// BranchJsonConfig and not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives base-class code the member table for this Java class, so lookups such as method
		/// IDs run against io/branch/referral/BranchJsonConfig.
		/// </summary>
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
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// that handle. There is no public constructor, so managed code gets instances only through
		/// GetInstance or from the runtime.
		/// </summary>
		protected BranchJsonConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for BranchKey. It stays null until the runtime first asks for
		/// it through GetGetBranchKeyHandler.
		/// </summary>
		static Delegate? cb_getBranchKey;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on BranchKey. The runtime calls it when
		/// it registers native methods for a managed subclass that overrides BranchKey, and the
		/// delegate is created on first use only.
		/// </summary>
		static Delegate GetGetBranchKeyHandler ()
		{
			if (cb_getBranchKey is null)
				cb_getBranchKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBranchKey);
			return cb_getBranchKey;
		}

		/// <summary>
		/// Java-to-managed entry point: it finds the managed peer for native__this without taking
		/// ownership of the handle (the JNI caller still owns it), reads the managed BranchKey and
		/// returns it as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetBranchKey (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BranchKey);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='getBranchKey' and count(parameter)=0]"
		public virtual unsafe string BranchKey {
			// Java method name, JNI signature (no arguments, returns java.lang.String) and
			// connector method name; these must match the Java class exactly or registration
			// fails.
			[Register ("getBranchKey", "()Ljava/lang/String;", "GetGetBranchKeyHandler")]
			get {
				// The "name.signature" key under which _members looks up and caches the jmethodID.
				const string __id = "getBranchKey.()Ljava/lang/String;";
				try {
					// Dispatches virtually on this object with no arguments, so a Java-side
					// override also takes effect.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString read the Java string and release the local
					// reference in the same step. The ! only silences the nullable warning.
					return Android.Runtime.JNIEnv.GetString (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}


		/// <summary>
		/// Cached callback delegate for EnableFacebookLinkCheck, created on first request.
		/// </summary>
		static Delegate? cb_getEnableFacebookLinkCheck;
#pragma warning disable 0169
		static Delegate GetGetEnableFacebookLinkCheckHandler ()
		{
			if (cb_getEnableFacebookLinkCheck is null)
				cb_getEnableFacebookLinkCheck = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnableFacebookLinkCheck);
			return cb_getEnableFacebookLinkCheck;
		}

		/// <summary>
		/// Callback for Java: reads the managed EnableFacebookLinkCheck and hands it back as a new
		/// local reference; a null Boolean becomes a zero handle, that is, Java null.
		/// </summary>
		static IntPtr n_GetEnableFacebookLinkCheck (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.EnableFacebookLinkCheck);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='getEnableFacebookLinkCheck' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean EnableFacebookLinkCheck {
			// The Java return type is the boxed java.lang.Boolean, so the value can be true, false
			// or null, unlike the primitive IsValid.
			[Register ("getEnableFacebookLinkCheck", "()Ljava/lang/Boolean;", "GetGetEnableFacebookLinkCheckHandler")]
			get {
				const string __id = "getEnableFacebookLinkCheck.()Ljava/lang/Boolean;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned local reference as a managed Java.Lang.Boolean and takes
					// ownership of it. A Java null yields null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		/// <summary>
		/// Cached callback delegate for the parameterless IsValid.
		/// </summary>
		static Delegate? cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid is null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Returns the managed IsValid directly; a primitive boolean needs no handle conversion.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsValid;
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='isValid' and count(parameter)=0]"
		public virtual unsafe bool IsValid {
			// Signature ()Z: no arguments, primitive boolean result.
			[Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				try {
					// The Boolean variant of the call returns a bool directly, so there is no
					// reference to release.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}


		/// <summary>
		/// Cached callback delegate for LoggingMode.
		/// </summary>
		static Delegate? cb_getLoggingMode;
#pragma warning disable 0169
		static Delegate GetGetLoggingModeHandler ()
		{
			if (cb_getLoggingMode is null)
				cb_getLoggingMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLoggingMode);
			return cb_getLoggingMode;
		}

		/// <summary>
		/// Callback for Java: returns the managed LoggingMode as a new local reference, or a zero
		/// handle when it is null.
		/// </summary>
		static IntPtr n_GetLoggingMode (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LoggingMode);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='getLoggingMode' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean LoggingMode {
			// Boxed Boolean result, so the value can be null as well as true or false.
			[Register ("getLoggingMode", "()Ljava/lang/Boolean;", "GetGetLoggingModeHandler")]
			get {
				const string __id = "getLoggingMode.()Ljava/lang/Boolean;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference while wrapping it.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		/// <summary>
		/// Cached callback delegate for UseTestInstance.
		/// </summary>
		static Delegate? cb_getUseTestInstance;
#pragma warning disable 0169
		static Delegate GetGetUseTestInstanceHandler ()
		{
			if (cb_getUseTestInstance is null)
				cb_getUseTestInstance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUseTestInstance);
			return cb_getUseTestInstance;
		}

		/// <summary>
		/// Callback for Java: returns the managed UseTestInstance as a new local reference, or a
		/// zero handle when it is null.
		/// </summary>
		static IntPtr n_GetUseTestInstance (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.UseTestInstance);
		}
#pragma warning restore 0169


		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='getUseTestInstance' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Boolean UseTestInstance {
			// Boxed Boolean result, so the value can be null as well as true or false.
			[Register ("getUseTestInstance", "()Ljava/lang/Boolean;", "GetGetUseTestInstanceHandler")]
			get {
				const string __id = "getUseTestInstance.()Ljava/lang/Boolean;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference while wrapping it.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		/// <summary>
		/// Cached callback delegate for Get(BranchJsonKey). The parameter type is part of the name
		/// so it stays distinct from the callbacks for the parameterless getters.
		/// </summary>
		static Delegate? cb_get_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_;
#pragma warning disable 0169
		static Delegate GetGet_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_Handler ()
		{
			if (cb_get_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_ is null)
				cb_get_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_);
			return cb_get_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_;
		}

		/// <summary>
		/// Callback for Java: wraps both handles without taking ownership, calls the managed Get
		/// and returns its result as a new local reference.
		/// </summary>
		static IntPtr n_Get_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::IO.Branch.Referral.BranchJsonConfig __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null key arrives as a zero handle and becomes a null key here; the ! does not
			// prevent that.
			global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey? key = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (native_key, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Get (key));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='get' and count(parameter)=1 and parameter[1][@type='io.branch.referral.BranchJsonConfig.BranchJsonKey']]"
		[Register ("get", "(Lio/branch/referral/BranchJsonConfig$BranchJsonKey;)Ljava/lang/Object;", "GetGet_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_Handler")]
		public virtual unsafe global::Java.Lang.Object? Get (global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey? key)
		{
			// Looks up a value by enum key. The result is typed only as java.lang.Object, so
			// callers must convert it to the type they expect.
			const string __id = "get.(Lio/branch/referral/BranchJsonConfig$BranchJsonKey;)Ljava/lang/Object;";
			try {
				// One argument slot on the stack, with no heap allocation; it is valid only for
				// the duration of this call.
				var __args = stackalloc JniArgumentValue [1];
				// A null key is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the result and takes ownership of its local reference; a Java null gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the key wrapper alive until the Java call returns. Only its raw handle was
				// passed, so an early collection could release the handle while Java still uses
				// it.
				GC.KeepAlive (key);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']"
		[Register ("getInstance", "(Landroid/content/Context;)Lio/branch/referral/BranchJsonConfig;", "")]
		public static unsafe global::IO.Branch.Referral.BranchJsonConfig? GetInstance (global::Android.Content.Context? context)
		{
			// Static factory: StaticMethods calls getInstance on the class itself, with no
			// receiver object.
			const string __id = "getInstance.(Landroid/content/Context;)Lio/branch/referral/BranchJsonConfig;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Returns null when the Java method returns null.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper reachable until the call finishes, for the same reason
				// as in Get.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached callback delegate for the key-taking isValid. Its managed name is InvokeIsValid
		/// because the IsValid property already uses that name in this class.
		/// </summary>
		static Delegate? cb_isValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_;
#pragma warning disable 0169
		static Delegate GetInvokeIsValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_Handler ()
		{
			if (cb_isValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_ is null)
				cb_isValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_InvokeIsValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_);
			return cb_isValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_;
		}

		/// <summary>
		/// Callback for Java: wraps both handles without taking ownership and returns the managed
		/// InvokeIsValid result as a primitive boolean.
		/// </summary>
		static bool n_InvokeIsValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::IO.Branch.Referral.BranchJsonConfig __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey? key = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (native_key, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.InvokeIsValid (key);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/method[@name='isValid' and count(parameter)=1 and parameter[1][@type='io.branch.referral.BranchJsonConfig.BranchJsonKey']]"
		[Register ("isValid", "(Lio/branch/referral/BranchJsonConfig$BranchJsonKey;)Z", "GetInvokeIsValid_Lio_branch_referral_BranchJsonConfig_BranchJsonKey_Handler")]
		public virtual unsafe bool InvokeIsValid (global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey? key)
		{
			// Same Java name as the parameterless isValid; only the signature, which takes a
			// BranchJsonKey, tells the two apart.
			const string __id = "isValid.(Lio/branch/referral/BranchJsonConfig$BranchJsonKey;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				// Virtual boolean call with the single key argument; the bool comes back directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the key wrapper alive until the Java call returns.
				GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// The member table shared by every member of this class. It ties the Java class path to
		/// this type and caches the class, method and field IDs looked up by the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/BranchJsonConfig", typeof (BranchJsonConfig));
		/// <summary>
		/// Wraps the Java enum nested in BranchJsonConfig. It is sealed and has an internal
		/// constructor, so its values come only from the static properties, ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("io/branch/referral/BranchJsonConfig$BranchJsonKey", DoNotGenerateAcw=true)]
		public sealed class BranchJsonKey : global::Java.Lang.Enum {


			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/field[@name='branchKey']"
			[Register ("branchKey")]
			public static global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey BranchKey {
				// Each read fetches the Java static field through JNI again; nothing is cached in
				// this property.
				get {
					// The key pairs the field name with the enum's JNI type signature.
					var __id = _members.StaticFields.GetObjectValue ("branchKey.Lio/branch/referral/BranchJsonConfig$BranchJsonKey;");
					// Takes ownership of the returned local reference while wrapping it as a
					// managed enum value.
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (__id.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/field[@name='enableFacebookLinkCheck']"
			[Register ("enableFacebookLinkCheck")]
			public static global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey EnableFacebookLinkCheck {
				// Reads the enableFacebookLinkCheck constant through JNI on each access.
				get {
					var __id = _members.StaticFields.GetObjectValue ("enableFacebookLinkCheck.Lio/branch/referral/BranchJsonConfig$BranchJsonKey;");
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (__id.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/field[@name='enableLogging']"
			[Register ("enableLogging")]
			public static global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey EnableLogging {
				// Reads the enableLogging constant through JNI on each access.
				get {
					var __id = _members.StaticFields.GetObjectValue ("enableLogging.Lio/branch/referral/BranchJsonConfig$BranchJsonKey;");
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (__id.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/field[@name='liveKey']"
			[Register ("liveKey")]
			public static global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey LiveKey {
				// Reads the liveKey constant through JNI on each access.
				get {
					var __id = _members.StaticFields.GetObjectValue ("liveKey.Lio/branch/referral/BranchJsonConfig$BranchJsonKey;");
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (__id.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/field[@name='testKey']"
			[Register ("testKey")]
			public static global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey TestKey {
				// Reads the testKey constant through JNI on each access.
				get {
					var __id = _members.StaticFields.GetObjectValue ("testKey.Lio/branch/referral/BranchJsonConfig$BranchJsonKey;");
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (__id.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/field[@name='useTestInstance']"
			[Register ("useTestInstance")]
			public static global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey UseTestInstance {
				// Reads the useTestInstance constant through JNI on each access.
				get {
					var __id = _members.StaticFields.GetObjectValue ("useTestInstance.Lio/branch/referral/BranchJsonConfig$BranchJsonKey;");
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (__id.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Class handle for the nested enum, taken from its own _members table and not the
			/// outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
				// Reports the enum's Java class for dispatch checks.
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// Reports the managed type paired with the enum's Java class.
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java enum reference. It is internal, so code outside this assembly
			/// cannot create values.
			/// </summary>
			internal BranchJsonKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/branch/referral/BranchJsonConfig$BranchJsonKey;", "")]
			public static unsafe global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey ValueOf (string? name)
			{
				// Creates a Java string local reference for the name; a null name gives a zero
				// handle. Java's valueOf throws for null or for a name with no matching constant,
				// and that exception reaches managed code.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					const string __id = "valueOf.(Ljava/lang/String;)Lio/branch/referral/BranchJsonConfig$BranchJsonKey;";
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Static call on the enum class; no instance is involved.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the string's local reference in finally, so it is released even when
					// valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchJsonConfig']/class[@name='BranchJsonKey']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/branch/referral/BranchJsonConfig$BranchJsonKey;", "")]
			public static unsafe global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey[] Values ()
			{
				// Java's values() returns a new array in declaration order on each call, so
				// changing the returned array does not affect later calls.
				const string __id = "values.()[Lio/branch/referral/BranchJsonConfig$BranchJsonKey;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Converts the Java array into a managed array of wrappers and releases the
					// array's local reference.
					return (global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Referral.BranchJsonConfig.BranchJsonKey));
				} finally {
				}
			}

			/// <summary>
			/// The enum's own member table, keyed by its nested Java class path. It is separate
			/// from the outer _members, so its field and method IDs resolve against the enum class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("io/branch/referral/BranchJsonConfig$BranchJsonKey", typeof (BranchJsonKey));

		}
	}
}
