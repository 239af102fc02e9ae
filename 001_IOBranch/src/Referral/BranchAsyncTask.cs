/*
 * Lets .NET code hold Java BranchAsyncTask objects as typed wrappers over Android.OS.AsyncTask. A
 * static table of JNI members, built once from the Java class name, backs every peer property. The
 * only constructor wraps a Java instance that already exists rather than creating one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.BranchAsyncTask, the base of the SDK's background
    /// tasks; the work step each task overrides is AsyncTask.DoInBackground.
    /// </summary>
    [Register("io/branch/referral/BranchAsyncTask", DoNotGenerateAcw = true)]
    public abstract class BranchAsyncTask : Android.OS.AsyncTask
    {
        /// <summary>
        /// Built once at type initialisation and shared by all instances; its JNI name matches the
        /// Register attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/BranchAsyncTask", typeof(BranchAsyncTask));

        /// <summary>
        /// JNI handle of the Java class, open to other binding code in this assembly.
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

        protected BranchAsyncTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
