/*
 * Managed peer for a Java partner-parameters class that offers construction only. It maps the
 * managed type to the Java class, exposes the class handle and threshold members, and provides a
 * no-argument constructor plus a constructor that wraps an existing reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

using IO.Branch.Referral;
using Java.Lang;


namespace IO.Branch.Referral
{
    /// <summary>
    /// The Java class named here must come from the bound library, because DoNotGenerateAcw tells
    /// the build to create no Java wrapper class for this type.
    /// </summary>
    [Register("io/branch/referral/BranchPartnerParameters", DoNotGenerateAcw = true)]
    public class BranchPartnerParameters : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/BranchPartnerParameters", typeof(BranchPartnerParameters));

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

        protected BranchPartnerParameters(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe BranchPartnerParameters() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An existing handle means the peer is being activated for a Java object that already
            // exists, so no second instance is made.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The handle is attached before the Java constructor runs, so callbacks made during
            // construction can find this peer.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
