// Stands in for Java.Interop (JniPeerMembers, JniType, JniObjectReference, JniArgumentValue, IJavaPeerable):
// the JNI layer that binding code such as 001's calls Java through, here into the stand-in Java VM
// (StandInJavaVM), which records each call and answers it with null, zero or false.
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

        internal long Value => _value;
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

        public JniObjectReference PeerReference => new JniObjectReference(StandInJavaVM.Class(Name));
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

        private unsafe void Record(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            StandInJavaVM.Record(JniPeerType.Name, encodedMember, self, parameters);
        }

        /// <summary>
        /// Constructors make a Java peer; calls are recorded and answered with null, zero or false.
        /// </summary>
        public sealed unsafe class JniInstanceMethods
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                _members = members;
            }

            /// <summary>
            /// A new Java object of this class, or of the managed subclass's own class.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                // Only takes a new handle from StandInJavaVM, where Java.Interop creates the Java
                // object through JNI.
                return new JniObjectReference(StandInJavaVM.NewPeer(declaringType == _members.ManagedPeerType ? _members.JniPeerType.Name : StandInJavaVM.JavaName(declaringType)));
            }

            /// <summary>
            /// Only records the call, where Java.Interop runs the Java constructor on the new
            /// object.
            /// </summary>
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => _members.Record("<init>." + constructorSignature, self, parameters);

            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Record(encodedMember, self, parameters);
                // Always gives a null reference, where Java.Interop returns the object the Java
                // method gave back.
                return default(JniObjectReference);
            }

            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeVirtualObjectMethod(encodedMember, self, parameters);

            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => InvokeVirtualObjectMethod(encodedMember, self, parameters);

            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => _members.Record(encodedMember, self, parameters);

            /// <summary>
            /// Like the Int32, Int64 and Double calls below, this only records the call and answers
            /// false or 0, where Java.Interop calls the Java method and returns its result.
            /// </summary>
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Record(encodedMember, self, parameters);
                return false;
            }

            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Record(encodedMember, self, parameters);
                return 0;
            }

            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Record(encodedMember, self, parameters);
                return 0;
            }

            public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Record(encodedMember, self, parameters);
                return 0;
            }
        }

        public sealed unsafe class JniStaticMethods
        {
            private readonly JniPeerMembers _members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                _members = members;
            }

            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                _members.Record(encodedMember, null, parameters);
                // Always gives a null reference, where Java.Interop calls the static Java method.
                return default(JniObjectReference);
            }
        }

        /// <summary>
        /// Field reads and writes are recorded; a read is answered with null or false.
        /// </summary>
        public sealed class JniInstanceFields
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceFields(JniPeerMembers members)
            {
                _members = members;
            }

            /// <summary>
            /// Field reads here ignore any value written earlier and give null or false, where
            /// Java.Interop reads the Java field.
            /// </summary>
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
            {
                _members.RecordField(encodedMember, self);
                return default(JniObjectReference);
            }

            public bool GetBooleanValue(string encodedMember, IJavaPeerable self)
            {
                _members.RecordField(encodedMember, self);
                return false;
            }

            /// <summary>
            /// Only records the value, where Java.Interop writes it into the Java field.
            /// </summary>
            public void SetValue(string encodedMember, IJavaPeerable self, bool value) => _members.RecordField(encodedMember, self, value);

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => _members.RecordField(encodedMember, self, StandInJavaVM.Value(value.Handle));
        }

        public sealed class JniStaticFields
        {
            private readonly JniPeerMembers _members;

            internal JniStaticFields(JniPeerMembers members)
            {
                _members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                _members.RecordField(encodedMember, null);
                return default(JniObjectReference);
            }
        }

        private void RecordField(string encodedMember, IJavaPeerable self, params object[] value)
        {
            int dot = encodedMember.IndexOf('.');
            StandInJavaVM.Record(JniPeerType.Name, encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1), self, value);
        }
    }
}
