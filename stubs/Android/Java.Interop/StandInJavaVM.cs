// Stands in for the Java VM that bindings such as 001's call through Java.Interop and Android.Runtime.
// There is no Java here, and no Java class (Branch's or Android's) runs: the stand-in VM holds the
// references the binding hands to Java (strings, arrays, lists, maps, classes, member ids and a Java
// peer for each object it constructs), answers every call with null, zero or false, and records each
// call (class, member, JNI signature, arguments) so a reader can see what the binding sent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// One call that reached the stand-in Java VM.
    /// </summary>
    public sealed class JniCall
    {
        private readonly string _text;

        internal JniCall(string className, string member, string signature, object target, IReadOnlyList<object> arguments, string text)
        {
            ClassName = className;
            Member = member;
            Signature = signature;
            Target = target;
            Arguments = arguments;
            _text = text;
        }

        /// <summary>
        /// The Java class that declares the member, as "io/branch/indexing/BranchUniversalObject".
        /// </summary>
        public string ClassName { get; }

        /// <summary>
        /// The method or field; "&lt;init&gt;" for a constructor.
        /// </summary>
        public string Member { get; }

        /// <summary>
        /// The JNI signature: "(Ljava/lang/String;)V" for a method, the type for a field.
        /// </summary>
        public string Signature { get; }

        /// <summary>
        /// The managed peer of the Java object called; null for a static member.
        /// </summary>
        public object Target { get; }

        /// <summary>
        /// The arguments as Java got them: strings, numbers and booleans, copies of arrays, lists
        /// and maps, and the managed peers of Java objects.
        /// </summary>
        public IReadOnlyList<object> Arguments { get; }

        /// <summary>
        /// The call as "io/branch/indexing/BranchUniversalObject@1.setTitle("A title") (Ljava/lang/String;)L...;".
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
    }

    /// <summary>
    /// The stand-in Java VM: its references and the calls it was sent.
    /// </summary>
    public static class StandInJavaVM
    {
        private const string ClassClass = "java/lang/Class";

        private static readonly object Gate = new object();
        private static readonly Dictionary<IntPtr, Reference> References = new Dictionary<IntPtr, Reference>();
        private static readonly Dictionary<string, IntPtr> Named = new Dictionary<string, IntPtr>();
        private static readonly List<JniCall> Recorded = new List<JniCall>();
        private static long _lastHandle;

        /// <summary>
        /// The calls the VM was sent, oldest first.
        /// </summary>
        public static IReadOnlyList<JniCall> Calls
        {
            get
            {
                lock (Gate)
                {
                    return Recorded.ToArray();
                }
            }
        }

        /// <summary>
        /// A new reference to a value: a string, array, list or map is local (DeleteLocalRef frees
        /// it); a peer, class or member id stays.
        /// </summary>
        internal static IntPtr New(string className, object value, bool local)
        {
            lock (Gate)
            {
                var handle = new IntPtr(++_lastHandle);
                References.Add(handle, new Reference(className, value, local));
                return handle;
            }
        }

        /// <summary>
        /// The value behind a reference; null for a null or unknown one.
        /// </summary>
        internal static object Value(IntPtr handle)
        {
            lock (Gate)
            {
                return References.TryGetValue(handle, out var reference) ? reference.Value : null;
            }
        }

        /// <summary>
        /// The value behind a reference, whose local reference is freed if it was handed over.
        /// </summary>
        internal static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            object value = Value(handle);
            if (transfer == JniHandleOwnership.TransferLocalRef)
            {
                DeleteLocal(handle);
            }

            return value;
        }

        internal static void DeleteLocal(IntPtr handle)
        {
            lock (Gate)
            {
                if (References.TryGetValue(handle, out var reference) && reference.Local)
                {
                    References.Remove(handle);
                }
            }
        }

        /// <summary>
        /// The Java object's class name, or null.
        /// </summary>
        internal static string ClassOf(IntPtr handle)
        {
            lock (Gate)
            {
                return References.TryGetValue(handle, out var reference) ? reference.ClassName : null;
            }
        }

        /// <summary>
        /// The one reference to the named class.
        /// </summary>
        internal static IntPtr Class(string name)
        {
            return Intern(ClassClass + " " + name, () => New(ClassClass, name, false));
        }

        /// <summary>
        /// The one id of a method or field of a class (given by its reference).
        /// </summary>
        internal static IntPtr MemberId(IntPtr jclass, string name, string signature)
        {
            string className = Value(jclass) as string;
            return Intern(className + "." + name + signature, () => New(null, new[] { className, name, signature }, false));
        }

        /// <summary>
        /// A new Java object of the class, to which its managed peer is bound (Bind).
        /// </summary>
        internal static IntPtr NewPeer(string className)
        {
            return New(className, null, false);
        }

        /// <summary>
        /// The Java class a managed type stands for when it has no bound one: its namespace in lower
        /// case, as "android/app/Activity"; a type in no namespace is a class in no package.
        /// </summary>
        internal static string JavaName(Type type)
        {
            if (type.Namespace == null)
            {
                return type.FullName.Replace('+', '_');
            }

            string name = type.FullName.Substring(type.Namespace.Length + 1).Replace('+', '_');
            return type.Namespace.ToLowerInvariant().Replace('.', '/') + "/" + name;
        }

        internal static void Bind(IntPtr handle, object peer)
        {
            lock (Gate)
            {
                if (References.TryGetValue(handle, out var reference) && reference.ClassName != ClassClass)
                {
                    reference.Value = peer;
                }
            }
        }

        /// <summary>
        /// The Java object is freed with its managed peer.
        /// </summary>
        internal static void Release(IntPtr handle)
        {
            lock (Gate)
            {
                References.Remove(handle);
            }
        }

        /// <summary>
        /// Records a call of "name.signature" with its arguments as the binding laid them out.
        /// </summary>
        internal static unsafe void Record(string className, string encodedMember, object target, JniArgumentValue* parameters)
        {
            int dot = encodedMember.IndexOf('.');
            string signature = encodedMember.Substring(dot + 1);
            var types = ParameterTypes(signature);
            var arguments = new object[types.Count];
            for (int i = 0; i < arguments.Length; i++)
            {
                arguments[i] = Decode(types[i], parameters[i].Value);
            }

            Record(className, encodedMember.Substring(0, dot), signature, target, arguments);
        }

        /// <summary>
        /// Records a call through a method id, with raw JNI arguments.
        /// </summary>
        internal static unsafe void Record(IntPtr memberId, object target, JValue* parameters)
        {
            var member = (string[])Value(memberId);
            var types = ParameterTypes(member[2]);
            var arguments = new object[types.Count];
            for (int i = 0; i < arguments.Length; i++)
            {
                arguments[i] = Decode(types[i], parameters[i].Value);
            }

            Record(member[0], member[1], member[2], target, arguments);
        }

        internal static void Record(string className, string member, string signature, object target, IReadOnlyList<object> arguments)
        {
            string text = (target == null ? className : Describe(target)) + "." + member
                + (signature.StartsWith("(", StringComparison.Ordinal)
                    ? "(" + string.Join(", ", arguments.Select(Describe)) + ") " + signature
                    : (arguments.Count > 0 ? " = " + Describe(arguments[0]) : "") + " " + signature);
            lock (Gate)
            {
                Recorded.Add(new JniCall(className, member, signature, target, arguments, text));
            }
        }

        /// <summary>
        /// A raw argument as Java sees it, by its JNI type.
        /// </summary>
        internal static object Decode(string type, long value)
        {
            switch (type[0])
            {
                case 'Z':
                    return value != 0;
                case 'B':
                case 'C':
                case 'S':
                case 'I':
                    return (int)value;
                case 'J':
                    return value;
                case 'D':
                    return BitConverter.Int64BitsToDouble(value);
                default:
                    return Value(new IntPtr(value));
            }
        }

        private static List<string> ParameterTypes(string signature)
        {
            var types = new List<string>();
            int i = 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[')
                {
                    i++;
                }

                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                types.Add(signature.Substring(start, i - start));
            }

            return types;
        }

        private static string Describe(object value)
        {
            switch (value)
            {
                case null:
                    return "null";
                case string text:
                    return "\"" + text + "\"";
                case bool flag:
                    return flag ? "true" : "false";
                case IJavaPeerable peer:
                    var handle = peer.PeerReference.Handle;
                    return (ClassOf(handle) ?? JavaName(peer.GetType())) + "@" + handle;
                case IDictionary map:
                    return "{" + string.Join(", ", map.Keys.Cast<object>().Select(key => Describe(key) + "=" + Describe(map[key]))) + "}";
                case IEnumerable items:
                    return "[" + string.Join(", ", items.Cast<object>().Select(Describe)) + "]";
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static IntPtr Intern(string key, Func<IntPtr> create)
        {
            lock (Gate)
            {
                if (!Named.TryGetValue(key, out var handle))
                {
                    handle = create();
                    Named.Add(key, handle);
                }

                return handle;
            }
        }

        private sealed class Reference
        {
            public Reference(string className, object value, bool local)
            {
                ClassName = className;
                Value = value;
                Local = local;
            }

            public string ClassName { get; }

            public object Value { get; set; }

            public bool Local { get; }
        }
    }
}
