// Stands in for Java.Interop (JniPeerMembers, JniType, JniObjectReference, JniArgumentValue, IJavaPeerable):
// the JNI layer that binding code such as 001's calls Java through. There is no Java VM on this host,
// so every call that would reach Java throws JavaVM.Missing; null references pass through.
using System;

namespace Java.Interop
{
    /// <summary>
    /// A managed object that has (or would have) a Java peer.
    /// </summary>
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    /// <summary>
    /// A JNI reference; IntPtr.Zero is Java's null.
    /// </summary>
    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    /// <summary>
    /// One argument of a JNI call.
    /// </summary>
    public struct JniArgumentValue
    {
        private readonly long _value;

        public JniArgumentValue(IntPtr value)
        {
            _value = (long)value;
        }

        public JniArgumentValue(int value)
        {
            _value = value;
        }

        public JniArgumentValue(bool value)
        {
            _value = value ? 1 : 0;
        }

        public JniArgumentValue(double value)
        {
            _value = BitConverter.DoubleToInt64Bits(value);
        }

        public JniArgumentValue(IJavaPeerable value)
        {
            _value = value == null ? 0 : (long)value.PeerReference.Handle;
        }
    }

    /// <summary>
    /// A Java class as seen from managed code.
    /// </summary>
    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The class reference; null here, since no class is loaded without a Java VM.
        /// </summary>
        public JniObjectReference PeerReference => default(JniObjectReference);
    }

    /// <summary>
    /// The methods and fields of one Java class, looked up by "name.signature".
    /// </summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        private Exception Missing(string encodedMember)
        {
            return JavaVM.Missing(JniPeerType.Name + "." + encodedMember);
        }

        public sealed unsafe class JniInstanceMethods
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                _members = members;
            }

            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => throw _members.Missing("<init>" + constructorSignature);

            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing("<init>" + constructorSignature);

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);

            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);

            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);

            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);

            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);

            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);

            public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);
        }

        public sealed unsafe class JniStaticMethods
        {
            private readonly JniPeerMembers _members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                _members = members;
            }

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => throw _members.Missing(encodedMember);
        }

        public sealed class JniInstanceFields
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceFields(JniPeerMembers members)
            {
                _members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => throw _members.Missing(encodedMember);

            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => throw _members.Missing(encodedMember);

            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => throw _members.Missing(encodedMember);

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => throw _members.Missing(encodedMember);
        }

        public sealed class JniStaticFields
        {
            private readonly JniPeerMembers _members;

            internal JniStaticFields(JniPeerMembers members)
            {
                _members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember) => throw _members.Missing(encodedMember);
        }
    }

    /// <summary>
    /// The Java VM this host does not have.
    /// </summary>
    internal static class JavaVM
    {
        internal static NotSupportedException Missing(string member)
        {
            return new NotSupportedException("There is no Java VM on this host: " + member + " cannot be called.");
        }
    }
}
