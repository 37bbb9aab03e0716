// Stand-in for Xamarin.Android's runtime layer (Android.Runtime, Java.Lang, Java.Interop): the managed peer
// base Java.Lang.Object with its handle (bound to its Java object in the stand-in Java VM, Jni/), the resource
// designer attribute that names the app's Resource class, and the Register attribute that gives a type its Java
// name (used to resolve layout tags); and Java.Util.Locale, the device's language.
using System;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }

    /// <summary>Ids are constants here, so there is nothing to update.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    /// <summary>Names the app's Resource class; the inflater finds layouts, ids and colours through it.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector) : this(name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }

        public string Signature { get; }

        public string Connector { get; }

        public bool DoNotGenerateAcw { get; set; }
    }
}

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
    }
}

namespace Java.Lang
{
    using Android.Runtime;
    using Java.Interop;

    [Register("java/lang/Object")]
    public class Object : IJavaObject, IJavaPeerable
    {
        public Object()
        {
        }

        protected Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        /// <summary>Takes the Java object of the handle as this peer's (stubs/Android/Jni: the stand-in Java VM).</summary>
        protected internal void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            JavaVM.Bind(value, this);
        }

        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JavaVM.GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>A primitive boxed as a Java object, as Java.Lang.Long is.</summary>
        public static implicit operator Object(long value) => new Boxed(value);

        private sealed class Boxed : Object
        {
            private readonly object _value;

            public Boxed(object value)
            {
                _value = value;
            }

            public override string ToString() => _value.ToString();

            public override bool Equals(object obj) => obj is Boxed other && Equals(_value, other._value);

            public override int GetHashCode() => _value.GetHashCode();
        }

        /// <summary>A Java object read as a string (e.g. a spinner item), as Xamarin converts it.</summary>
        public static explicit operator string(Object value) => value?.ToString();
    }

    public interface ICharSequence : IJavaObject
    {
    }

    [Register("java/lang/Throwable")]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        public Throwable(string message) : base(message)
        {
        }

        public IntPtr Handle { get; protected set; }

        public void PrintStackTrace()
        {
            Console.Error.WriteLine(this);
        }

        public void Dispose()
        {
        }
    }

    [Register("java/lang/Exception")]
    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }
    }

    [Register("java/lang/ClassLoader")]
    public class ClassLoader : Object
    {
    }
}

// Namespaces the app names only in using directives; a namespace exists only through a type.
namespace Android.Net { internal static class NamespaceMarker { } }
namespace Android.Gms.Common { internal static class NamespaceMarker { } }
namespace Android.Text.Method { internal static class NamespaceMarker { } }
namespace Android.Support.V4.Text { internal static class NamespaceMarker { } }
namespace Android.Support.V4.Graphics.Drawable { internal static class NamespaceMarker { } }
namespace Android.Support.V7.Widget.Helper { internal static class NamespaceMarker { } }

namespace Java.Util
{
    using System.Globalization;
    using Android.Runtime;

    /// <summary>
    /// The device's language is the host's culture; a host without one (the invariant culture) has Android's own
    /// default, en-US.
    /// </summary>
    [Register("java/util/Locale")]
    public sealed class Locale : Java.Lang.Object
    {
        private readonly string _languageTag;

        private Locale(string languageTag)
        {
            _languageTag = languageTag;
        }

        public static Locale Default { get; } = new Locale(CultureInfo.CurrentCulture.Name.Length > 0 ? CultureInfo.CurrentCulture.Name : "en-US");

        public string ToLanguageTag() => _languageTag;
    }
}
