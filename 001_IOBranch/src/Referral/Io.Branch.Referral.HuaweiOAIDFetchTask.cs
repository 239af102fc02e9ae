/*
 * Binds a Java background task so its doInBackground and onPostExecute steps can be called from
 * managed code and overridden there. All method lookups go through the static _members table,
 * keyed by Java method name and JNI signature. Java reaches managed overrides through the static
 * n_ methods, which Java binds via the Get…Handler methods named in the Register attributes. Each
 * n_ method rebuilds the managed object from its handle and calls the virtual method. Going the
 * other way, the virtual methods marshal arguments, call the Java method, and release temporary
 * references afterwards.
 */
using Android.Runtime;
using Android.Util;
using System;
using Java.Interop;

namespace IO.Branch.Referral
{
    [global::Android.Runtime.Register("io/branch/referral/HuaweiOAIDFetchTask", DoNotGenerateAcw = true)]
	public class HuaweiOAIDFetchTask : BranchAsyncTask
    {
        /// <summary>
        /// One table serves every instance. The overrides below return it or its class handle, so
        /// calls resolve against this Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/HuaweiOAIDFetchTask", typeof (HuaweiOAIDFetchTask));
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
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
		/// Used when the runtime wraps a Java object it already holds. The transfer argument says
		/// who owns the incoming reference.
		/// </summary>
		protected HuaweiOAIDFetchTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        static Delegate cb_doInBackground_arrayLjava_lang_Void_;
#pragma warning disable 0169
		static Delegate GetDoInBackground_arrayLjava_lang_Void_Handler ()
		{
			// Creates the delegate once and then returns the stored one.
			if (cb_doInBackground_arrayLjava_lang_Void_ == null)
				cb_doInBackground_arrayLjava_lang_Void_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DoInBackground_arrayLjava_lang_Void_);
			return cb_doInBackground_arrayLjava_lang_Void_;
		}

		static IntPtr n_DoInBackground_arrayLjava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			// The incoming handles stay owned by Java, so DoNotTransfer is used for them.
			HuaweiOAIDFetchTask __this = global::Java.Lang.Object.GetObject<HuaweiOAIDFetchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Java.Lang.Void[] __params = (Java.Lang.Void[]) JNIEnv.GetArray (native__params, JniHandleOwnership.DoNotTransfer, typeof (Java.Lang.Void));
			// Array covariance lets Void[] be passed where Object[] is expected, with no copy.
			Java.Lang.Object[] __params_casted = __params;
			// Converts the managed result into a local reference returned to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.DoInBackground (__params_casted!));
			// Pushes back any elements the managed override replaced, but only when the array is
			// not null.
			if (__params != null)
				JNIEnv.CopyArray (__params, native__params);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java looks up doInBackground through the handler method named here.
		/// </summary>
		[global::Android.Runtime.Register ("doInBackground", "([Ljava/lang/Void;)Ljava/lang/Void;", "GetDoInBackground_arrayLjava_lang_Void_Handler")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			// Makes a Java array from the managed one. After the call, the finally block copies
			// elements back into the managed array and deletes the temporary reference.
			IntPtr native_params = JNIEnv.NewArray (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_params);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("doInBackground.([Ljava/lang/Void;)Ljava/lang/Void;", this, __args);
				// The wrapper takes over the returned local reference and releases it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (@params != null) {
					JNIEnv.CopyArray (native_params, @params);
					JNIEnv.DeleteLocalRef (native_params);
				}
				// Prevents collection of the array before the Java call ends.
				GC.KeepAlive (@params);
			}
		}
		static Delegate cb_onPostExecute_Ljava_lang_Void_;
#pragma warning disable 0169
		static Delegate GetOnPostExecute_Ljava_lang_Void_Handler ()
		{
			if (cb_onPostExecute_Ljava_lang_Void_ == null)
				cb_onPostExecute_Ljava_lang_Void_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPostExecute_Ljava_lang_Void_);
			return cb_onPostExecute_Ljava_lang_Void_;
		}

		static void n_OnPostExecute_Ljava_lang_Void_ (IntPtr jnienv, IntPtr native__this, IntPtr native_aVoid)
		{
			HuaweiOAIDFetchTask __this = global::Java.Lang.Object.GetObject<HuaweiOAIDFetchTask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Java.Lang.Void aVoid = global::Java.Lang.Object.GetObject<Java.Lang.Void> (native_aVoid, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPostExecute (aVoid);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java finds the handler named here to route onPostExecute to n_OnPostExecute.
		/// </summary>
		[global::Android.Runtime.Register ("onPostExecute", "(Ljava/lang/Void;)V", "GetOnPostExecute_Ljava_lang_Void_Handler")]
		protected virtual unsafe void OnPostExecute (global::Java.Lang.Void? aVoid)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (aVoid == null ? IntPtr.Zero : ((global::Java.Lang.Object) aVoid).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPostExecute.(Ljava/lang/Void;)V", this, __args);
			} finally {
				// Keeps the argument alive until the Java call completes.
				GC.KeepAlive (aVoid);
			}
		}

	}
}
