/*
 * Binds the Java class SharingHelper and its nested enum SHARE_WITH as .NET wrapper types. Each
 * reads its own static JNI member table for the peer properties. Both are only ever wrapped around
 * Java objects handed over with a handle, never created from .NET.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.SharingHelper, which names the apps a link can be
    /// shared with.
    /// </summary>
    [Register("io/branch/referral/SharingHelper", DoNotGenerateAcw = true)]
    public class SharingHelper : Java.Lang.Object
    {
        /// <summary>
        /// One lookup per type at initialisation, shared by every SharingHelper wrapper; SHARE_WITH
        /// shadows it with its own.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/SharingHelper", typeof(SharingHelper));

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
        /// Protected, so a .NET subclass can still wrap a Java handle; transfer sets whether the
        /// wrapper owns that JNI reference.
        /// </summary>
        protected SharingHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java enum SharingHelper.SHARE_WITH: one app of the share sheet.
        /// </summary>
        [Register("io/branch/referral/SharingHelper$SHARE_WITH", DoNotGenerateAcw = true)]
        public sealed class SHARE_WITH : Java.Lang.Enum
        {
            /// <summary>
            /// Named with '$' because JNI writes nested Java classes that way; the spelling matches
            /// the Register attribute above the type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/SharingHelper$SHARE_WITH", typeof(SHARE_WITH));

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
                // Class handle from the enum's own table rather than from SharingHelper's.
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal on a sealed type: only this assembly wraps SHARE_WITH handles, and nothing
            /// derives from it.
            /// </summary>
            internal SHARE_WITH(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
