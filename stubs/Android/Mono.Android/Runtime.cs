// Stands in for Mono.Android's Android.Runtime: the attributes, handle helpers and JNIEnv calls that
// binding code (001) and generated resource designers (008) use. The references and calls go to the
// stand-in Java VM (Java.Interop.StandInJavaVM), which records the calls and answers null, zero or false.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Names the Java type or member a managed one is bound to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
        | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
        }

        public bool DoNotGenerateAcw { get; set; }
    }

    /// <summary>
    /// Marks an int parameter or return that the binding generator turned into an enum.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>
    /// Whether a wrapper takes over the JNI reference it is given.
    /// </summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1
    }

    /// <summary>
    /// A managed object with a Java peer handle.
    /// </summary>
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>
    /// The peer members of a bound Java class.
    /// </summary>
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>
    /// One argument of a raw JNI call.
    /// </summary>
    public struct JValue
    {
        private readonly long _value;

        public JValue(bool value)
        {
            _value = value ? 1 : 0;
        }

        public JValue(IntPtr value)
        {
            _value = (long)value;
        }

        internal long Value => _value;
    }

    /// <summary>
    /// Wraps managed callbacks that Java would call.
    /// </summary>
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg ?? throw new ArgumentNullException(nameof(dlg));
        }
    }

    /// <summary>
    /// Raw JNI calls, into the stand-in Java VM. Null references convert to and from IntPtr.Zero.
    /// </summary>
    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : StandInJavaVM.New("java/lang/String", text, true);

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => (string)StandInJavaVM.Take(value, transfer);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        public static void DeleteLocalRef(IntPtr handle)
        {
            StandInJavaVM.DeleteLocal(handle);
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
        }

        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : StandInJavaVM.New("[" + typeof(T).Name, array.Clone(), true);

        public static Array GetArray(IntPtr arrayPtr, JniHandleOwnership transfer, Type elementType) => (Array)((Array)StandInJavaVM.Take(arrayPtr, transfer))?.Clone();

        public static void CopyArray<T>(IntPtr src, T[] dest) => Array.Copy((T[])StandInJavaVM.Value(src), dest, dest.Length);

        public static void CopyArray<T>(T[] src, IntPtr dest) => Array.Copy(src, (T[])StandInJavaVM.Value(dest), src.Length);

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => StandInJavaVM.MemberId(jclass, name, sig);

        /// <summary>
        /// Records the read; the field holds null.
        /// </summary>
        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID)
        {
            var field = (string[])StandInJavaVM.Value(jfieldID);
            StandInJavaVM.Record(field[0], field[1], field[2], null, Array.Empty<object>());
            return IntPtr.Zero;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => StandInJavaVM.MemberId(kls, name, signature);

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => StandInJavaVM.Record(jmethod, StandInJavaVM.Value(jobject), parms);

        public static IntPtr GetObjectClass(IntPtr jobject) => StandInJavaVM.Class(StandInJavaVM.ClassOf(jobject));

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => StandInJavaVM.ClassOf(obj) == (string)StandInJavaVM.Value(clazz);

        public static string GetClassNameFromInstance(IntPtr jobject) => StandInJavaVM.ClassOf(jobject)?.Replace('/', '.');

        public static IntPtr StartCreateInstance(string jniClassName, string constructorSignature) => StandInJavaVM.NewPeer(jniClassName);

        public static void FinishCreateInstance(IntPtr instance, string constructorSignature)
        {
            StandInJavaVM.Record(StandInJavaVM.ClassOf(instance), "<init>", constructorSignature, StandInJavaVM.Value(instance), Array.Empty<object>());
        }
    }

    /// <summary>
    /// A java.util.List seen as an IList: Java gets a copy of the items.
    /// </summary>
    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (IList<T>)StandInJavaVM.Take(handle, transfer);

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : StandInJavaVM.New("java/util/ArrayList", new List<T>(items), true);
    }

    /// <summary>
    /// A java.util.Map seen as an IDictionary: Java gets a copy of the entries.
    /// </summary>
    public static class JavaDictionary<TKey, TValue>
    {
        public static IDictionary<TKey, TValue> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (IDictionary<TKey, TValue>)StandInJavaVM.Take(handle, transfer);

        public static IntPtr ToLocalJniHandle(IDictionary<TKey, TValue> dictionary) => dictionary == null ? IntPtr.Zero : StandInJavaVM.New("java/util/HashMap", new Dictionary<TKey, TValue>(dictionary), true);
    }

    /// <summary>
    /// A java.util.Collection seen as an ICollection: Java gets a copy of the items.
    /// </summary>
    public static class JavaCollection<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => (ICollection<T>)StandInJavaVM.Take(handle, transfer);

        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : StandInJavaVM.New("java/util/ArrayList", new List<T>(items), true);
    }

    /// <summary>
    /// Called by generated Resource designers; resource ids are fixed at build time here, so there is
    /// nothing to update.
    /// </summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
