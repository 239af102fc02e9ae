/*
 * Exposes a Java networking abstraction to C# through JNI peers: the abstract
 * BranchRemoteInterface keeps a static member table that every call uses to find Java classes and
 * methods, and its two abstract REST methods can be overridden in C#. When Java calls doRestfulGet
 * or doRestfulPost on a managed subclass, the registered handler getters supply cached delegates
 * to the n_ callbacks. Those callbacks unwrap the JNI arguments and call the C# override. Calls in
 * the other direction turn C# strings and objects into JNI references, invoke the Java method,
 * wrap the returned reference, and free the temporary references in finally blocks.
 * BranchRemoteInterfaceInvoker forwards the abstract methods to a Java implementation, and
 * BranchRemoteInterfaceUrlConnection binds a concrete Java subclass that takes a Branch object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Network {
	/// <summary>
	/// <para>Interface for connecting to the branch api </para>
	/// </summary>
	/// <java-name>io/branch/referral/network/BranchRemoteInterface</java-name>
	[global::Android.Runtime.Register ("io/branch/referral/network/BranchRemoteInterface", DoNotGenerateAcw=true)]
	public abstract partial class BranchRemoteInterface : global::Java.Lang.Object {


		/// <summary>
		/// Mirrors the Java constant RETRY_NUMBER; because the string is a compile-time constant,
		/// reading it needs no JNI call.
		/// </summary>
		[Register ("RETRY_NUMBER")]
		public const string RetryNumber = (string) "retryNumber";

		/// <summary>
		/// JNI class reference for the Java type, read from the shared member table; new hides the
		/// base class's class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's own member table, so method and constructor lookups
		/// resolve against the Java class named in _members rather than against the base
		/// Java.Lang.Object.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this binding
		/// was registered with, and both are taken from _members.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the wrapper takes over the
		/// reference it is given.
		/// </summary>
		protected BranchRemoteInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Register maps this constructor to the Java no-argument constructor with signature ()V.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BranchRemoteInterface () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when Java
			// created the instance and the runtime is building its C# peer, so a second Java
			// object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than the base type lets a C# subclass be created through
			// its own Java type, so that Java calls can reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new local reference is handed to this wrapper, which then owns it;
			// FinishCreateInstance then runs the Java constructor on that instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cache for the doRestfulGet callback delegate; it stays null until the handler getter is
		/// first called.
		/// </summary>
		static Delegate? cb_doRestfulGet_Ljava_lang_String_;
		/// <summary>
		/// Named in the Register attribute of DoRestfulGet, so it is looked up by name when a C#
		/// subclass overrides that method; it builds the delegate once and returns the same
		/// instance after that.
		/// </summary>
		static Delegate GetDoRestfulGet_Ljava_lang_String_Handler ()
		{
			if (cb_doRestfulGet_Ljava_lang_String_ == null)
				cb_doRestfulGet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DoRestfulGet_Ljava_lang_String_);
			return cb_doRestfulGet_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to doRestfulGet on a managed object. native__this is resolved
		/// to the existing C# peer and native_p0 is copied into a C# string, and neither step takes
		/// ownership of the caller's references.
		/// </summary>
		static IntPtr n_DoRestfulGet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's result is converted to a new local JNI reference, which Java receives
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__this.DoRestfulGet (p0));
		}

		/// <summary>
		/// Uses the same lazy caching as the GET callback, for the two-argument POST handler.
		/// </summary>
		static Delegate? cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_;
		static Delegate GetDoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-C# bridge for doRestfulPost; the JSONObject argument is wrapped without taking
		/// ownership, so a null reference from Java reaches the override as null.
		/// </summary>
		static IntPtr n_DoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? p1 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DoRestfulPost (p0, p1));
		}

		/// <summary>
		/// Shared lookup table for the Java class io/branch/referral/network/BranchRemoteInterface;
		/// every property, constructor and method in this class resolves its JNI members through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/network/BranchRemoteInterface", typeof (BranchRemoteInterface));


		/// <java-name>doRestfulGet</java-name>
		[Register ("doRestfulGet", "(Ljava/lang/String;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", "GetDoRestfulGet_Ljava_lang_String_Handler")]
		public abstract global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse? DoRestfulGet (string? p0);

		/// <java-name>doRestfulPost</java-name>
		[Register ("doRestfulPost", "(Ljava/lang/String;Lorg/json/JSONObject;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", "GetDoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public abstract global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse? DoRestfulPost (string? p0, global::Org.Json.JSONObject? p1);

		/// <summary>
		/// Calls the Java make_restful_get non-virtually, so the implementation declared on
		/// BranchRemoteInterface itself runs rather than any override in a subclass.
		/// </summary>
		[Register ("make_restful_get", "(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/ServerResponse;", "")]
		public unsafe global::IO.Branch.Referral.ServerResponse? Make_restful_get (string? url, global::Org.Json.JSONObject? @params, string? tag, string? branchKey)
		{
			// Each string becomes a new Java local reference that must be deleted in the finally
			// block; a null string yields a zero handle.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_branchKey = JNIEnv.NewString (branchKey);
			try {
				// Four JNI argument slots on the stack, in the Java parameter order url, params,
				// tag, branchKey.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_url);
				// A null params is passed to Java as a null reference (IntPtr.Zero); otherwise its
				// existing handle is borrowed, not copied.
				__args [1] = new JniArgumentValue (((object) @params) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				__args [2] = new JniArgumentValue (native_tag);
				__args [3] = new JniArgumentValue (native_branchKey);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("make_restful_get.(Ljava/lang/String;Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/ServerResponse;", this, __args);
				// The returned local reference is transferred to the ServerResponse wrapper, which
				// takes ownership of it; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the three string references do not build
				// up in the local reference table.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_branchKey);
				// Keeps params reachable until the JNI call is done, so its Java handle is not
				// released while Java may still be using it.
				GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Uses the same marshalling as Make_restful_get, but the Java signature puts the JSON body
		/// first and the url second, so the slot order differs.
		/// </summary>
		[Register ("make_restful_post", "(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/ServerResponse;", "")]
		public unsafe global::IO.Branch.Referral.ServerResponse? Make_restful_post (global::Org.Json.JSONObject? body, string? url, string? tag, string? branchKey)
		{
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_branchKey = JNIEnv.NewString (branchKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// body goes into slot 0 here, while params in the GET variant sits in slot 1.
				__args [0] = new JniArgumentValue (((object) body) == null ? IntPtr.Zero : ((global::Java.Lang.Object) body).Handle);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (native_tag);
				__args [3] = new JniArgumentValue (native_branchKey);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("make_restful_post.(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/ServerResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.ServerResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_branchKey);
				// Keeps body alive until after the call, for the same reason as in the GET
				// variant.
				GC.KeepAlive (body);
			}
		}

		[global::Android.Runtime.Register ("io/branch/referral/network/BranchRemoteInterface$BranchRemoteException", DoNotGenerateAcw=true)]
		public partial class BranchRemoteException : global::Java.Lang.Exception {

			/// <summary>
			/// JNI class reference of the nested Java exception class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The nested type keeps its own member table, so its lookups target the
			/// $BranchRemoteException Java class rather than the outer class.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java exception object that already exists, such as one raised from Java
			/// code.
			/// </summary>
			protected BranchRemoteException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/network/BranchRemoteInterface$BranchRemoteException", typeof (BranchRemoteException));


			/// <summary>
			/// Creates the Java exception with an int error code; the code is passed by value as a
			/// JNI int, so no references need freeing afterwards.
			/// </summary>
			[Register (".ctor", "(I)V", "")]
			public unsafe BranchRemoteException (int errorCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the Java object already exists, as the outer constructor
				// does.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (errorCode);
				// The same args array is passed to both the start and finish steps, so the Java
				// constructor receives errorCode.
				var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			}
		}

		[global::Android.Runtime.Register ("io/branch/referral/network/BranchRemoteInterface$BranchResponse", DoNotGenerateAcw=true)]
		public partial class BranchResponse : global::Java.Lang.Object {

			/// <summary>
			/// JNI class reference of the nested Java response class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected BranchResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/network/BranchRemoteInterface$BranchResponse", typeof (BranchResponse));


			/// <summary>
			/// Builds a Java BranchResponse from a body string and a numeric response code.
			/// </summary>
			[Register (".ctor", "(Ljava/lang/String;I)V", "")]
			public unsafe BranchResponse (string? responseData, int responseCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// responseData becomes a Java local reference that is freed in finally;
				// responseCode goes across directly as a JNI int.
				IntPtr native_responseData = JNIEnv.NewString (responseData);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_responseData);
					__args [1] = new JniArgumentValue (responseCode);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
				} finally {
					// Runs whether or not construction threw, and releases the string's local
					// reference.
					JNIEnv.DeleteLocalRef (native_responseData);
				}
			}
		}

	}

	[global::Android.Runtime.Register ("io/branch/referral/network/BranchRemoteInterface", DoNotGenerateAcw=true)]
	internal partial class BranchRemoteInterfaceInvoker : global::IO.Branch.Referral.Network.BranchRemoteInterface {

		/// <summary>
		/// The invoker's table is keyed to the Java BranchRemoteInterface class but tied to the
		/// invoker type, so abstract calls are resolved against whatever Java object the handle
		/// points to.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that implements BranchRemoteInterface on the Java side; the runtime
		/// can use this type when a Java instance has no more specific C# class.
		/// </summary>
		public BranchRemoteInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/network/BranchRemoteInterface", typeof (BranchRemoteInterfaceInvoker));

		/// <summary>
		/// Forwards to the Java object's own doRestfulGet through an abstract-method call, the
		/// reverse of the n_ callback path in the base class.
		/// </summary>
		[Register ("doRestfulGet", "(Ljava/lang/String;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", "GetDoRestfulGet_Ljava_lang_String_Handler")]
		public override unsafe global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse? DoRestfulGet (string? p0)
		{
			// Temporary Java string, released in finally whether or not the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doRestfulGet.(Ljava/lang/String;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", this, __args);
				// The returned BranchResponse wrapper owns the local reference; the result is null
				// if Java returned null.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// POST counterpart: url becomes a temporary Java string, and the JSON payload is passed by
		/// its existing handle or as null.
		/// </summary>
		[Register ("doRestfulPost", "(Ljava/lang/String;Lorg/json/JSONObject;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", "GetDoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public override unsafe global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse? DoRestfulPost (string? p0, global::Org.Json.JSONObject? p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (((object) p1) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doRestfulPost.(Ljava/lang/String;Lorg/json/JSONObject;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p1 alive until Java has finished with its handle.
				GC.KeepAlive (p1);
			}
		}

	}

	/// <java-name>io/branch/referral/network/BranchRemoteInterfaceUrlConnection</java-name>
	[global::Android.Runtime.Register ("io/branch/referral/network/BranchRemoteInterfaceUrlConnection", DoNotGenerateAcw=true)]
	public partial class BranchRemoteInterfaceUrlConnection : global::IO.Branch.Referral.Network.BranchRemoteInterface {

		/// <summary>
		/// JNI class reference of the concrete Java class bound here.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Uses its own member table, so constructors and method lookups go to the
		/// BranchRemoteInterfaceUrlConnection Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance of this class.
		/// </summary>
		protected BranchRemoteInterfaceUrlConnection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		/// <summary>
		/// Binds the Java constructor whose signature expects io.branch.referral.Branch; the handle
		/// of the AndroidNativeBranch argument is passed as that object.
		/// </summary>
		[Register (".ctor", "(Lio/branch/referral/Branch;)V", "")]
		public unsafe BranchRemoteInterfaceUrlConnection (global::IO.Branch.Referral.AndroidNativeBranch? branch) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null branch is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((branch == null) ? IntPtr.Zero : ((global::Java.Lang.Object) branch).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/branch/referral/Branch;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lio/branch/referral/Branch;)V", this, __args);
			} finally {
				// Keeps branch reachable until both construction steps are done, since Java was
				// given only its raw handle.
				GC.KeepAlive (branch);
			}
		}

		/// <summary>
		/// Callback cache for this subclass, separate from the base class's field of the same name.
		/// </summary>
		static Delegate? cb_doRestfulGet_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the Register attribute on DoRestfulGet below; it creates the
		/// delegate on first use.
		/// </summary>
		static Delegate GetDoRestfulGet_Ljava_lang_String_Handler ()
		{
			if (cb_doRestfulGet_Ljava_lang_String_ == null)
				cb_doRestfulGet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DoRestfulGet_Ljava_lang_String_);
			return cb_doRestfulGet_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for doRestfulGet when a C# class derived from this one overrides it; the
		/// url string is copied into managed memory.
		/// </summary>
		static IntPtr n_DoRestfulGet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterfaceUrlConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DoRestfulGet (url));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java doRestfulGet through the virtual-call path of the member table, so the
		/// Java class supplies the implementation of the abstract base method.
		/// </summary>
		[Register ("doRestfulGet", "(Ljava/lang/String;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", "GetDoRestfulGet_Ljava_lang_String_Handler")]
		public override unsafe global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse? DoRestfulGet (string? url)
		{
			// Temporary Java copy of url, removed in finally.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("doRestfulGet.(Ljava/lang/String;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", this, __args);
				// The result wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Callback cache for the POST handler of this subclass.
		/// </summary>
		static Delegate? cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetDoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_DoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_doRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Unwraps url and payload from Java without owning them, forwards them to the C#
		/// DoRestfulPost, and returns a new local reference to Java.
		/// </summary>
		static IntPtr n_DoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterfaceUrlConnection> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? payload = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_payload, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DoRestfulPost (url, payload));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java doRestfulPost through the virtual-call path; payload is passed by its
		/// handle, or as null.
		/// </summary>
		[Register ("doRestfulPost", "(Ljava/lang/String;Lorg/json/JSONObject;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", "GetDoRestfulPost_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public override unsafe global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse? DoRestfulPost (string? url, global::Org.Json.JSONObject? payload)
		{
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (((object) payload) == null ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("doRestfulPost.(Ljava/lang/String;Lorg/json/JSONObject;)Lio/branch/referral/network/BranchRemoteInterface$BranchResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Network.BranchRemoteInterface.BranchResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				// Keeps payload alive until after Java returns.
				GC.KeepAlive (payload);
			}
		}

		/// <summary>
		/// Member table for BranchRemoteInterfaceUrlConnection; the static callback fields above
		/// are distinct from those in the base class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/network/BranchRemoteInterfaceUrlConnection", typeof (BranchRemoteInterfaceUrlConnection));
	}
}
