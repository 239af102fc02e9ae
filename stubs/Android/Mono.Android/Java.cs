// Stands in for Mono.Android's Java.Lang, Java.Util, Java.IO and Org.Json types: the base class of
// every Java-side object, the boxed values and collections bindings pass around, and java.io.File.
// Java peers live in the stand-in Java VM (Java.Interop.StandInJavaVM); an object made in managed code
// gets its peer when it is first handed to Java.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// java.lang.Object: base of every bound Java type and of managed classes Java calls back into.
    /// </summary>
    public class Object : IJavaObject, IJavaPeerable
    {
        private static readonly JniPeerMembers ObjectMembers = new XAPeerMembers("java/lang/Object", typeof(Object));

        private IntPtr _handle;
        private bool _peerOnFirstUse;

        public Object()
        {
            _peerOnFirstUse = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (_peerOnFirstUse)
                {
                    _peerOnFirstUse = false;
                    SetHandle(StandInJavaVM.NewPeer(StandInJavaVM.JavaName(GetType())), JniHandleOwnership.TransferLocalRef);
                }

                return _handle;
            }
        }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => ObjectMembers;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            StandInJavaVM.Bind(value, this);
        }

        /// <summary>
        /// The managed peer of a Java reference; a null reference gives null.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)StandInJavaVM.Value(handle);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>
        /// Frees the Java peer with the managed one.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            StandInJavaVM.Release(_handle);
            _handle = IntPtr.Zero;
            _peerOnFirstUse = false;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// java.lang.Throwable, which is also a .NET exception.
    /// </summary>
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        private static readonly JniPeerMembers ThrowableMembers = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public Throwable()
        {
        }

        public Throwable(string message)
            : base(message)
        {
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => ThrowableMembers;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => typeof(Throwable);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            StandInJavaVM.Bind(value, this);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception()
        {
        }

        public Exception(string message)
            : base(message)
        {
        }

        public Exception(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }

    public sealed class Boolean : Object
    {
    }

    public sealed class Double : Object
    {
    }

    public sealed class Integer : Object
    {
    }

    public sealed class Void : Object
    {
    }

    public sealed class String : Object
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
    }

    /// <summary>
    /// java.util.Locale, reduced to the country code.
    /// </summary>
    public sealed class Locale : Java.Lang.Object
    {
        public Locale(string country)
        {
            Country = country;
        }

        public string Country { get; }
    }
}

namespace Java.Util.Concurrent
{
    public class ConcurrentHashMap : Java.Lang.Object
    {
    }
}

namespace Java.IO
{
    /// <summary>
    /// java.io.File: a path name; its string form is the path.
    /// </summary>
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname ?? throw new ArgumentNullException(nameof(pathname));
        }

        public string Path { get; }

        public override string ToString()
        {
            return Path;
        }
    }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject()
        {
        }

        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    public class JSONArray : Java.Lang.Object
    {
    }
}
