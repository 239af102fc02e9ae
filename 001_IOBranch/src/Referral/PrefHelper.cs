/*
 * Wraps Java PrefHelper objects that reach .NET so they can be held as typed values. The static
 * member table, resolved from the Java class name, supplies the peer properties. The sole
 * constructor adopts an existing Java handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.PrefHelper: the SDK's stored settings, which a
    /// server request holds.
    /// </summary>
    [Register("io/branch/referral/PrefHelper", DoNotGenerateAcw = true)]
    public class PrefHelper : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/PrefHelper", typeof(PrefHelper));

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
        /// transfer tells the runtime whether this wrapper now owns the given JNI reference; a new
        /// Java object is never made here, only wrapped.
        /// </summary>
        protected PrefHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
