/*
 * Turns Java register-view callbacks into a .NET event. The Java-side listener object forwards
 * each OnRegisterViewFinished call to its Handler delegate, passing the stored sender and a
 * RegisterViewStatusEventArgs that holds the boolean and the BranchError unchanged.
 */
using System;
using Android.Runtime;

namespace IO.Branch.Indexing {
	public partial class BranchUniversalObject {
		[Register ("mono/io/branch/indexing/BranchUniversalObject_RegisterViewStatusListenerImplementor")]
		internal sealed class IRegisterViewStatusListenerImplementor : global::Java.Lang.Object, IRegisterViewStatusListener {

			object sender;

			public EventHandler<RegisterViewStatusEventArgs> Handler;

			public IRegisterViewStatusListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/branch/indexing/BranchUniversalObject_RegisterViewStatusListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnRegisterViewFinished (bool p0, global::IO.Branch.Referral.BranchError p1)
			{
				// Handler is read once into a local, so the null check and the call use the same
				// delegate even if Handler is reassigned in between. With no handler attached, the
				// callback is silently dropped.
				var handler = Handler;
				if (handler != null)
					handler (sender, new RegisterViewStatusEventArgs (p0, p1));
			}

			internal static bool __IsEmpty (IRegisterViewStatusListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}

	public partial class BranchUniversalObject {
		public class RegisterViewStatusEventArgs : global::System.EventArgs {
			public RegisterViewStatusEventArgs (bool p0, global::IO.Branch.Referral.BranchError p1)
			{
				P0 = p0;
				P1 = p1;
			}

			public bool P0 {get; private set;}
			public global::IO.Branch.Referral.BranchError P1 {get; private set;}
		}
	}
}
