/*
 * Binds two Java classes, BranchUtil and its nested JsonReader, as .NET wrapper types. Each keeps
 * its own static JNI member table under its own class name. Each can only be built around an
 * existing Java object through its handle constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.BranchUtil, the SDK's helpers.
    /// </summary>
    [Register("io/branch/referral/BranchUtil", DoNotGenerateAcw = true)]
    public class BranchUtil : Java.Lang.Object
    {
        /// <summary>
        /// Member table for the outer class only; the nested type declares a separate one.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/BranchUtil", typeof(BranchUtil));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the Java.Lang.Object runtime which Java class and
        /// managed type this binding stands for; both read the one table, so they stay in step.
        /// </summary>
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

        protected BranchUtil(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java class BranchUtil.JsonReader, which reads values out of a JSON object.
        /// </summary>
        [Register("io/branch/referral/BranchUtil$JsonReader", DoNotGenerateAcw = true)]
        public class JsonReader : Java.Lang.Object
        {
            /// <summary>
            /// Hides the outer _members inside JsonReader; the '$' in the JNI name is JNI's
            /// spelling of a nested Java class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/BranchUtil$JsonReader", typeof(JsonReader));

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
            /// Wraps an existing Java JsonReader; there is no constructor that creates a new one
            /// from .NET.
            /// </summary>
            protected JsonReader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
