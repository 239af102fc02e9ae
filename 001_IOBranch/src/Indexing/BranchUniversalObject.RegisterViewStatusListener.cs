/*
 * Connects the Java interface BranchUniversalObject.RegisterViewStatusListener to .NET in both
 * directions. For managed implementations, the interface's Register attribute names a handler
 * getter on the invoker; its static n_ method turns Java's handles into managed objects and calls
 * OnRegisterViewFinished. For Java implementations, IRegisterViewStatusListenerInvoker wraps the
 * handle. Its constructor validates the type and keeps a global reference to the object's class,
 * OnRegisterViewFinished uses that reference to find and cache the JNI method ID, and Dispose
 * releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Indexing
{
	public partial class BranchUniversalObject
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='io.branch.indexing']/interface[@name='BranchUniversalObject.RegisterViewStatusListener']"
		[Register ("io/branch/indexing/BranchUniversalObject$RegisterViewStatusListener", "", "IO.Branch.Indexing.BranchUniversalObject/IRegisterViewStatusListenerInvoker")]
		public interface IRegisterViewStatusListener : IJavaObject, IDisposable, IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.indexing']/interface[@name='BranchUniversalObject.RegisterViewStatusListener']/method[@name='onRegisterViewFinished' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='io.branch.referral.BranchError']]"
			[Register ("onRegisterViewFinished", "(ZLio/branch/referral/BranchError;)V", "GetOnRegisterViewFinished_ZLio_branch_referral_BranchError_Handler:IO.Branch.Indexing.BranchUniversalObject/IRegisterViewStatusListenerInvoker, Branch-Xamarin-Lib.Droid")]
			void OnRegisterViewFinished (bool p0, global::IO.Branch.Referral.BranchError p1);

		}

		[global::Android.Runtime.Register ("io/branch/indexing/BranchUniversalObject$RegisterViewStatusListener", DoNotGenerateAcw=true)]
		internal class IRegisterViewStatusListenerInvoker : global::Java.Lang.Object, IRegisterViewStatusListener {

			static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/indexing/BranchUniversalObject$RegisterViewStatusListener", typeof (IRegisterViewStatusListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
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

			IntPtr class_ref;

			public static IRegisterViewStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IRegisterViewStatusListener> (handle, transfer);
			}

			/// <summary>
			/// Evaluated inside the base constructor call, so it runs before any wrapper state
			/// exists. A handle to an object that does not implement the Java interface throws
			/// InvalidCastException, and the message names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'io.branch.indexing.BranchUniversalObject.RegisterViewStatusListener'.");
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference once and then zeroes the field, so a repeated
			/// Dispose skips the delete. The base disposal runs afterwards either way.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IRegisterViewStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The object's concrete class comes back as a local reference, which is valid only
				// in this JNI frame. It is promoted to a global reference, and the local one is
				// freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onRegisterViewFinished_ZLio_branch_referral_BranchError_;
			/// <summary>
			/// Builds the delegate for n_OnRegisterViewFinished on the first request and returns
			/// the cached one on every later request.
			/// </summary>
			static Delegate GetOnRegisterViewFinished_ZLio_branch_referral_BranchError_Handler ()
			{
				if (cb_onRegisterViewFinished_ZLio_branch_referral_BranchError_ == null)
					cb_onRegisterViewFinished_ZLio_branch_referral_BranchError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_OnRegisterViewFinished_ZLio_branch_referral_BranchError_);
				return cb_onRegisterViewFinished_ZLio_branch_referral_BranchError_;
			}

			/// <summary>
			/// Both handles are borrowed from the calling JNI frame, hence DoNotTransfer: the
			/// wrappers created here must not delete them.
			/// </summary>
			static void n_OnRegisterViewFinished_ZLio_branch_referral_BranchError_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
			{
				var __this = global::Java.Lang.Object.GetObject<IRegisterViewStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p1 = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchError> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnRegisterViewFinished (p0, p1);
			}

			IntPtr id_onRegisterViewFinished_ZLio_branch_referral_BranchError_;
			public unsafe void OnRegisterViewFinished (bool p0, global::IO.Branch.Referral.BranchError p1)
			{
				// The signature (ZLio/branch/referral/BranchError;)V reads as a boolean and a
				// BranchError, returning void. The ID is looked up on the object's own class and
				// cached per invoker instance.
				if (id_onRegisterViewFinished_ZLio_branch_referral_BranchError_ == IntPtr.Zero)
					id_onRegisterViewFinished_ZLio_branch_referral_BranchError_ = JNIEnv.GetMethodID (class_ref, "onRegisterViewFinished", "(ZLio/branch/referral/BranchError;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// A null BranchError is sent as a zero handle, which Java receives as null.
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRegisterViewFinished_ZLio_branch_referral_BranchError_, __args);
			}
		}
	}
}
