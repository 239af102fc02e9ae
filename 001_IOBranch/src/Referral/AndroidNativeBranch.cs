using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.Branch, the SDK's entry point, under its managed
    /// name.
    /// </summary>
    [Register("io/branch/referral/Branch", DoNotGenerateAcw = true)]
    public class AndroidNativeBranch : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/Branch", typeof(AndroidNativeBranch));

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

        protected AndroidNativeBranch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java interface Branch.BranchLinkCreateListener, which receives a created link.
        /// </summary>
        [Register("io/branch/referral/Branch$BranchLinkCreateListener")]
        public interface IBranchLinkCreateListener : IJavaObject, IDisposable, IJavaPeerable
        {
        }

        /// <summary>
        /// Binds the Java interface Branch.BranchLinkShareListener, which follows a link being
        /// shared.
        /// </summary>
        [Register("io/branch/referral/Branch$BranchLinkShareListener")]
        public interface IBranchLinkShareListener : IJavaObject, IDisposable, IJavaPeerable
        {
        }

        /// <summary>
        /// Binds the Java interface Branch.IChannelProperties, which gives the share text for each
        /// channel.
        /// </summary>
        [Register("io/branch/referral/Branch$IChannelProperties")]
        public interface IChannelProperties : IJavaObject, IDisposable, IJavaPeerable
        {
        }
    }
}

// BranchShortLinkBuilder imports this namespace; its listener type is the one nested in the class above.
namespace AndroidNativeBranch
{
}
