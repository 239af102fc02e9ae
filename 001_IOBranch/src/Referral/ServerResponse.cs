/*
 * Gives .NET a typed wrapper around Java ServerResponse objects. All JNI plumbing runs through one
 * static member table built from the Java class name, and wrappers are made only around Java
 * instances that already exist.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.ServerResponse: the answer of the Branch server to
    /// one request.
    /// </summary>
    [Register("io/branch/referral/ServerResponse", DoNotGenerateAcw = true)]
    public class ServerResponse : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/ServerResponse", typeof(ServerResponse));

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
            // Returns typeof(ServerResponse) as stored in the member table, paired with the Java
            // class that ThresholdClass reports.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Runtime entry point when a Java response crosses into .NET.
        /// </summary>
        protected ServerResponse(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
