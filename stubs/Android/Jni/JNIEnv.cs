// Stand-in for Xamarin.Android's JNI layer in Android.Runtime as the bindings (004, 005) call it: JNIEnv's class,
// method-ID, create-instance, call and string members, JValue, JNINativeWrapper, JavaDictionary, TypeManager and
// XAPeerMembers, all run on the stand-in Java VM (JavaVM.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>One JNI argument (jvalue): 8 bytes, read by the VM after the type the signature gives.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool Z;
        [FieldOffset(0)] internal int I;
        [FieldOffset(0)] internal long J;
        [FieldOffset(0)] internal IntPtr L;

        public JValue(bool value) : this()
        {
            Z = value;
        }

        public JValue(int value) : this()
        {
            I = value;
        }

        public JValue(long value) : this()
        {
            J = value;
        }

        public JValue(IJavaObject value) : this()
        {
            L = JavaVM.HandleOf(value);
        }
    }

    public static class JNIEnv
    {
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
            {
                cachedJniClassHandle = JavaVM.FindClass(classname);
            }
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVM.GetMethodID(kls, name, signature);

        /// <summary>A new Java object of the Java class of a managed type (its own, for a subclass of a binding).</summary>
        public static unsafe IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => JavaVM.NewObject(type);

        public static unsafe IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => JavaVM.NewObject(jclass);

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            JavaVM.Call(instance, IntPtr.Zero, "<init>", jniCtorSignature, constructorParameters);
        }

        public static unsafe void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            JavaVM.Call(instance, jclass, constructorId, constructorParameters);
        }

        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod) => CallIntMethod(jobject, jmethod, null);

        public static unsafe int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)JavaVM.Call(jobject, IntPtr.Zero, jmethod, parms);

        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualIntMethod(jobject, jclass, jmethod, null);

        public static unsafe int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int)JavaVM.Call(jobject, jclass, jmethod, parms);

        public static unsafe bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool)JavaVM.Call(jobject, IntPtr.Zero, jmethod, null);

        public static unsafe bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool)JavaVM.Call(jobject, jclass, jmethod, null);

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => CallVoidMethod(jobject, jmethod, null);

        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.Call(jobject, IntPtr.Zero, jmethod, parms);

        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => CallNonvirtualVoidMethod(jobject, jclass, jmethod, null);

        public static unsafe void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => JavaVM.Call(jobject, jclass, jmethod, parms);

        public static IntPtr NewString(string text) => JavaVM.NewRef(text);

        /// <summary>The Java string as a managed one; TransferLocalRef releases the reference.</summary>
        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = (string)JavaVM.Target(value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
            {
                DeleteLocalRef(value);
            }
            return text;
        }

        public static void DeleteLocalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);
    }

    public static class JNINativeWrapper
    {
        /// <summary>The callback as it is: there is no native frame here to guard.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JavaDictionary<K, V>
    {
        /// <summary>A new java.util.Map with the entries (a copy, as Java gets).</summary>
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => JavaVM.NewRef(dictionary == null ? null : new Dictionary<K, V>(dictionary));
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>Maps Java class names to managed types through the packages binding assemblies register.</summary>
    public static class TypeManager
    {
        private static readonly Dictionary<string, List<Converter<string, Type>>> Packages = new Dictionary<string, List<Converter<string, Type>>>();
        private static readonly HashSet<Assembly> Registered = new HashSet<Assembly>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            lock (Packages)
            {
                for (var i = 0; i < packages.Length; i++)
                {
                    if (!Packages.TryGetValue(packages[i], out var list))
                    {
                        Packages[packages[i]] = list = new List<Converter<string, Type>>();
                    }
                    list.Add(lookups[i]);
                }
            }
        }

        /// <summary>The managed type name of an entry "java/Name:Managed.Type" (a nested type's '/' made '+').</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            var entry = mappings.FirstOrDefault(mapping => mapping.StartsWith(javaType + ":", StringComparison.Ordinal));
            return entry?.Substring(javaType.Length + 1).Replace('/', '+');
        }

        internal static Type GetJavaToManagedType(string className)
        {
            List<Converter<string, Type>> lookups;
            lock (Packages)
            {
                // As the runtime does at start: each loaded binding assembly's generated __TypeRegistrations registers its packages.
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(Registered.Add))
                {
                    assembly.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages")?.Invoke(null, null);
                }
                Packages.TryGetValue(className.Substring(0, Math.Max(0, className.LastIndexOf('/'))), out lookups);
            }
            return lookups?.Select(lookup => lookup(className)).FirstOrDefault(type => type != null);
        }
    }
}
