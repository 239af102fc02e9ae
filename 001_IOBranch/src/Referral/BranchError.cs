/*
 * Wraps Java BranchError objects that reach .NET through JNI so they can be passed around as typed
 * values. One static member table, looked up by the Java class name, answers all the peer
 * properties, and instances come only from the handle constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.BranchError: the error the SDK reports to its
    /// listeners.
    /// </summary>
    [Register("io/branch/referral/BranchError", DoNotGenerateAcw = true)]
    public class BranchError : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/BranchError", typeof(BranchError));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Called when an existing Java error is surfaced to .NET; transfer decides whether the
        /// wrapper takes over the JNI reference.
        /// </summary>
        protected BranchError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
