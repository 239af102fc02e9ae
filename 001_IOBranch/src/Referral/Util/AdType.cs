/*
 * Represents the Java enum AdType in .NET as a sealed Java.Lang.Enum wrapper. Its static member
 * table, found by the Java class name, backs the peer properties. Only this assembly can wrap a
 * Java constant, through the internal handle constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util
{
    /// <summary>
    /// Binds the Java enum io.branch.referral.util.AdType: the kind of ad an event is about.
    /// </summary>
    [Register("io/branch/referral/util/AdType", DoNotGenerateAcw = true)]
    public sealed class AdType : Java.Lang.Enum
    {
        /// <summary>
        /// Built once per type; the peer properties below all return parts of it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/util/AdType", typeof(AdType));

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
        /// Wraps a handle already obtained from Java; transfer sets ownership.
        /// </summary>
        internal AdType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
