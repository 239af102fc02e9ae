// Stands in for Mono.Android's Android.Runtime: the attributes, handle helpers and JNIEnv calls that
// binding code (001) and generated resource designers (008) use. There is no Java VM on this host:
// null handles pass through, and anything that would need Java throws NotSupportedException.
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
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
        }

        public string Name { get; }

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
    /// Raw JNI calls. Null references convert to and from IntPtr.Zero; the rest needs a Java VM.
    /// </summary>
    public static class JNIEnv
    {
        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : throw JavaVM.Missing("JNIEnv.NewString");

        public static string GetString(IntPtr value, JniHandleOwnership transfer) => value == IntPtr.Zero ? null : throw JavaVM.Missing("JNIEnv.GetString");

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : throw JavaVM.Missing("JNIEnv.ToLocalJniHandle");

        public static void DeleteLocalRef(IntPtr handle)
        {
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
        }

        public static IntPtr NewGlobalRef(IntPtr handle) => handle == IntPtr.Zero ? IntPtr.Zero : throw JavaVM.Missing("JNIEnv.NewGlobalRef");

        public static IntPtr NewArray<T>(T[] array) => array == null ? IntPtr.Zero : throw JavaVM.Missing("JNIEnv.NewArray");

        public static Array GetArray(IntPtr arrayPtr, JniHandleOwnership transfer, Type elementType) => arrayPtr == IntPtr.Zero ? null : throw JavaVM.Missing("JNIEnv.GetArray");

        public static void CopyArray<T>(IntPtr src, T[] dest) => throw JavaVM.Missing("JNIEnv.CopyArray");

        public static void CopyArray<T>(T[] src, IntPtr dest) => throw JavaVM.Missing("JNIEnv.CopyArray");

        public static IntPtr GetStaticFieldID(IntPtr jclass, string name, string sig) => throw JavaVM.Missing("JNIEnv.GetStaticFieldID " + name);

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => throw JavaVM.Missing("JNIEnv.GetStaticObjectField");

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => throw JavaVM.Missing("JNIEnv.GetMethodID " + name);

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => throw JavaVM.Missing("JNIEnv.CallVoidMethod");

        public static IntPtr GetObjectClass(IntPtr jobject) => throw JavaVM.Missing("JNIEnv.GetObjectClass");

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => throw JavaVM.Missing("JNIEnv.IsInstanceOf");

        public static string GetClassNameFromInstance(IntPtr jobject) => throw JavaVM.Missing("JNIEnv.GetClassNameFromInstance");

        public static IntPtr StartCreateInstance(string jniClassName, string constructorSignature) => throw JavaVM.Missing("JNIEnv.StartCreateInstance " + jniClassName);

        public static void FinishCreateInstance(IntPtr instance, string constructorSignature) => throw JavaVM.Missing("JNIEnv.FinishCreateInstance");
    }

    /// <summary>
    /// A java.util.List seen as an IList.
    /// </summary>
    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : throw JavaVM.Missing("JavaList.FromJniHandle");

        public static IntPtr ToLocalJniHandle(IList<T> items) => items == null ? IntPtr.Zero : throw JavaVM.Missing("JavaList.ToLocalJniHandle");
    }

    /// <summary>
    /// A java.util.Map seen as an IDictionary.
    /// </summary>
    public static class JavaDictionary<TKey, TValue>
    {
        public static IDictionary<TKey, TValue> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : throw JavaVM.Missing("JavaDictionary.FromJniHandle");

        public static IntPtr ToLocalJniHandle(IDictionary<TKey, TValue> dictionary) => dictionary == null ? IntPtr.Zero : throw JavaVM.Missing("JavaDictionary.ToLocalJniHandle");
    }

    /// <summary>
    /// A java.util.Collection seen as an ICollection.
    /// </summary>
    public static class JavaCollection<T>
    {
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : throw JavaVM.Missing("JavaCollection.FromJniHandle");

        public static IntPtr ToLocalJniHandle(ICollection<T> items) => items == null ? IntPtr.Zero : throw JavaVM.Missing("JavaCollection.ToLocalJniHandle");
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
