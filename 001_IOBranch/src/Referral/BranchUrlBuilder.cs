/*
 * Gives .NET a typed wrapper for Java BranchUrlBuilder objects: a static JNI member table keyed by
 * the Java class name backs the peer properties and the assembly-wide class handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.BranchUrlBuilder, the base of the link builders.
    /// </summary>
    [Register("io/branch/referral/BranchUrlBuilder", DoNotGenerateAcw = true)]
    public abstract class BranchUrlBuilder : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/BranchUrlBuilder", typeof(BranchUrlBuilder));

        /// <summary>
        /// Handle of the Java class, read by other code in this assembly without needing an
        /// instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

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
        /// The class is abstract and this is its only constructor, so a wrapper exists only through
        /// a subclass passing on a Java handle and its ownership mode.
        /// </summary>
        protected BranchUrlBuilder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
