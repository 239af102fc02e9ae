/*
 * Lets .NET hold Java Product objects as typed wrappers. One static member table, looked up by the
 * Java class name, feeds all peer properties. The protected constructor only adopts a Java
 * instance that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util
{
    /// <summary>
    /// Binds the Java class io.branch.referral.util.Product: one product of a commerce event.
    /// </summary>
    [Register("io/branch/referral/util/Product", DoNotGenerateAcw = true)]
    public class Product : Java.Lang.Object
    {
        /// <summary>
        /// Initialised once with the type; the typeof(Product) given here becomes ThresholdType.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/util/Product", typeof(Product));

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
        /// Not public, so outside code cannot wrap a handle directly; a subclass can, passing on
        /// the ownership mode.
        /// </summary>
        protected Product(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
