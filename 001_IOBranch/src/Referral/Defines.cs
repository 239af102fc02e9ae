/*
 * Binds the Java class Defines and its nested enum RequestPath as .NET wrapper types, each with
 * its own static JNI member table read by the peer properties. Neither type can be created from
 * .NET. Each can only be wrapped around a Java object handed over with its handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral
{
    /// <summary>
    /// Binds the Java class io.branch.referral.Defines, which holds the SDK's names.
    /// </summary>
    [Register("io/branch/referral/Defines", DoNotGenerateAcw = true)]
    public class Defines : Java.Lang.Object
    {
        /// <summary>
        /// Looked up by JNI name once at type initialisation; the nested enum keeps a table of its
        /// own.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/Defines", typeof(Defines));

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// The Never attributes hide these plumbing members from the debugger's variable views and
        /// from editor completion; they do not change behaviour at run time.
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

        protected Defines(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java enum Defines.RequestPath: the server path a request is sent to.
        /// </summary>
        [Register("io/branch/referral/Defines$RequestPath", DoNotGenerateAcw = true)]
        public sealed class RequestPath : Java.Lang.Enum
        {
            /// <summary>
            /// Uses the '$' JNI form of the nested Java enum's name and shadows the outer _members.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("io/branch/referral/Defines$RequestPath", typeof(RequestPath));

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
            /// Internal, and the type is sealed, so only this assembly wraps RequestPath handles
            /// and no other type can derive from it.
            /// </summary>
            internal RequestPath(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
