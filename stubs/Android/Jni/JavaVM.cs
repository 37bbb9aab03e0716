// Stand-in for the Java VM that Xamarin's JNI layer talks to on a device. Java objects live in a handle table; Java
// classes are the classes of the Java-library replacements (stubs/JavaLibraries), loaded when a binding assembly names
// them with [assembly: JavaLibraryReference], and their methods run by class name, method name and JNI signature. A managed
// type with its own Java class (what Xamarin generates a callable wrapper for) gets one here, whose methods call back into
// the managed peer through the members its [Register] attributes name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>Makes a class of a Java-library replacement the Java class of that name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>The Java superclass, when the C# base type is no Java class.</summary>
        public string Super { get; set; } = "java/lang/Object";
    }

    /// <summary>Registers a method of a Java-library class (a constructor as "&lt;init&gt;") by name and JNI signature.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class JavaMethodAttribute : Attribute
    {
        public JavaMethodAttribute(string name, string signature)
        {
            Name = name;
            Signature = signature;
        }

        public string Name { get; }

        public string Signature { get; }
    }

    /// <summary>
    /// The Java VM. A Java object is a plain C# object: a string, a map, an instance of a replacement's class, or a bare
    /// object for the Java side of a managed type. Java values in calls: bool (Z), int (I), long (J), double (D), objects.
    /// </summary>
    public static class JavaVM
    {
        private sealed class JavaClass
        {
            public string Name;
            public JavaClass Super;
            public Type JavaType;
            public Type PeerType;
            public IntPtr Handle;
            public readonly Dictionary<string, MethodInfo> Methods = new Dictionary<string, MethodInfo>();
        }

        private sealed class ObjectInfo
        {
            public JavaClass Class;
            public Java.Lang.Object Peer;
        }

        private static readonly object Sync = new object();
        private static readonly Dictionary<IntPtr, object> Handles = new Dictionary<IntPtr, object>();
        private static readonly ConditionalWeakTable<object, ObjectInfo> Infos = new ConditionalWeakTable<object, ObjectInfo>();
        private static readonly Dictionary<string, JavaClass> Classes = new Dictionary<string, JavaClass>();
        private static readonly Dictionary<Type, JavaClass> JavaTypeClasses = new Dictionary<Type, JavaClass>();
        private static readonly Dictionary<Type, JavaClass> PeerTypeClasses = new Dictionary<Type, JavaClass>();
        private static readonly Dictionary<(Type, string), MethodInfo> ManagedMethods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly List<(JavaClass Class, string Name, string Signature)> MethodIds = new List<(JavaClass, string, string)>();
        private static readonly HashSet<Assembly> ScannedAssemblies = new HashSet<Assembly>();
        private static readonly HashSet<Assembly> Libraries = new HashSet<Assembly>();
        private static long _lastHandle = 0x1000;
        private static readonly JavaClass Root = Define("java/lang/Object", null, null, null);

        /// <summary>Calls a method of a Java object from Java code (a replacement calling a listener, say).</summary>
        public static object CallMethod(object target, string name, string signature, params object[] args)
        {
            return Invoke(target, ClassOf(target), name, signature, args);
        }

        /// <summary>The managed peer bound to a Java object, if any.</summary>
        public static Java.Lang.Object PeerOf(object javaObject)
        {
            return javaObject != null && Infos.TryGetValue(javaObject, out var info) ? info.Peer : null;
        }

        internal static IntPtr NewRef(object value)
        {
            if (value == null)
            {
                return IntPtr.Zero;
            }
            lock (Sync)
            {
                var handle = (IntPtr)(_lastHandle += 8);
                Handles[handle] = value;
                return handle;
            }
        }

        internal static void DeleteRef(IntPtr handle)
        {
            lock (Sync)
            {
                Handles.Remove(handle);
            }
        }

        internal static object Target(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            lock (Sync)
            {
                return Handles.TryGetValue(handle, out var value) ? value : throw new Java.Lang.Throwable($"invalid JNI reference 0x{handle.ToInt64():x}");
            }
        }

        internal static IntPtr FindClass(string name) => Find(name, false).Handle;

        internal static IntPtr GetMethodID(IntPtr classHandle, string name, string signature)
        {
            var javaClass = (JavaClass)Target(classHandle);
            for (var c = javaClass; !c.Methods.ContainsKey(name + "." + signature); c = c.Super)
            {
                if (c.Super == null)
                {
                    throw new Java.Lang.Throwable($"java.lang.NoSuchMethodError: {javaClass.Name}.{name}{signature}");
                }
            }
            lock (Sync)
            {
                MethodIds.Add((javaClass, name, signature));
                return (IntPtr)MethodIds.Count;
            }
        }

        /// <summary>A new Java object of the class of a managed type, its constructor not run yet.</summary>
        internal static IntPtr NewObject(Type type) => NewRef(Alloc(ClassFor(type)));

        internal static IntPtr NewObject(IntPtr classHandle) => NewRef(Alloc((JavaClass)Target(classHandle)));

        /// <summary>Binds a managed peer to the Java object of a handle (Java.Lang.Object.SetHandle).</summary>
        internal static void Bind(IntPtr handle, Java.Lang.Object peer)
        {
            if (handle != IntPtr.Zero)
            {
                Infos.GetOrCreateValue(Target(handle)).Peer = peer;
            }
        }

        /// <summary>The handle of a managed object passed to Java: one made in C# gets its Java side on its first crossing.</summary>
        internal static IntPtr HandleOf(IJavaObject value)
        {
            if (value is Java.Lang.Object peer && peer.Handle == IntPtr.Zero)
            {
                peer.SetHandle(NewObject(peer.GetType()), JniHandleOwnership.TransferLocalRef);
            }
            return value?.Handle ?? IntPtr.Zero;
        }

        /// <summary>The managed peer of a Java object: the bound one, else a new one of the type the bindings map its class to.</summary>
        internal static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            var value = Target(handle);
            if (value == null)
            {
                return null;
            }
            var peer = PeerOf(value);
            if (peer != null)
            {
                if (transfer == JniHandleOwnership.TransferLocalRef && handle != peer.Handle)
                {
                    DeleteRef(handle);
                }
                return peer;
            }
            var peerType = PeerType(ClassOf(value), type);
            var own = transfer == JniHandleOwnership.TransferLocalRef ? handle : NewRef(value);
            return Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { own, JniHandleOwnership.TransferLocalRef }, null);
        }

        /// <summary>Runs a method (static without self) from the class of a handle, or virtually from self's class.</summary>
        internal static unsafe object Call(IntPtr self, IntPtr classHandle, string name, string signature, void* args)
        {
            var target = Target(self);
            var start = classHandle == IntPtr.Zero ? ClassOf(target) : (JavaClass)Target(classHandle);
            return Invoke(target, start, name, signature, Decode(signature, args));
        }

        internal static unsafe object Call(IntPtr self, IntPtr classHandle, IntPtr methodId, void* args)
        {
            (JavaClass Class, string Name, string Signature) method;
            lock (Sync)
            {
                method = MethodIds[(int)methodId - 1];
            }
            return Call(self, classHandle, method.Name, method.Signature, args);
        }

        internal static IntPtr GetField(IntPtr self, string name)
        {
            var target = Target(self);
            return NewRef(Field(target, name).GetValue(target));
        }

        internal static void SetField(IntPtr self, string name, IntPtr value)
        {
            var target = Target(self);
            Field(target, name).SetValue(target, Target(value));
        }

        private static FieldInfo Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase)
                ?? throw new Java.Lang.Throwable($"java.lang.NoSuchFieldError: {ClassOf(target).Name}.{name}");
        }

        private static object Invoke(object target, JavaClass start, string name, string signature, object[] args)
        {
            for (var c = start; c != null; c = c.Super)
            {
                var peer = c.PeerType != null ? PeerOf(target) : null;
                var managed = peer != null ? Managed(c.PeerType, name, signature) : null;
                if (managed != null)
                {
                    return CallManaged(peer, managed, args);
                }
                if (c.Methods.TryGetValue(name + "." + signature, out var method))
                {
                    return method.Invoke(method.IsStatic ? null : target, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
            }
            if (name == "<init>" && signature == "()V")
            {
                return null;
            }
            throw new Java.Lang.Throwable($"java.lang.NoSuchMethodError: {start.Name}.{name}{signature}");
        }

        /// <summary>A Java call on a managed type's Java object runs the peer's member registered under that name and signature.</summary>
        private static object CallManaged(Java.Lang.Object peer, MethodInfo method, object[] javaArgs)
        {
            var parameters = method.GetParameters();
            var args = javaArgs.Select((value, i) => value == null || value is string || parameters[i].ParameterType.IsValueType
                ? value
                : GetObject(NewRef(value), JniHandleOwnership.TransferLocalRef, parameters[i].ParameterType)).ToArray();
            var result = method.Invoke(peer, BindingFlags.DoNotWrapExceptions, null, args, null);
            return result is IJavaObject javaObject ? Target(HandleOf(javaObject)) : result;
        }

        private static MethodInfo Managed(Type type, string name, string signature)
        {
            lock (Sync)
            {
                if (!ManagedMethods.TryGetValue((type, name + signature), out var method))
                {
                    var classMethods = new List<MethodInfo>();
                    for (var t = type; t != null; t = t.BaseType)
                    {
                        classMethods.AddRange(t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
                    }
                    method = type.GetInterfaces().SelectMany(i => i.GetMethods()).Concat(classMethods)
                        .FirstOrDefault(m => m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute r && r.Name == name && r.Signature == signature);
                    ManagedMethods[(type, name + signature)] = method;
                }
                return method;
            }
        }

        private static unsafe object[] Decode(string signature, void* args)
        {
            var types = new List<char>();
            for (var i = 1; signature[i] != ')'; i++)
            {
                types.Add(signature[i]);
                while (signature[i] == '[')
                {
                    i++;
                }
                if (signature[i] == 'L')
                {
                    i = signature.IndexOf(';', i);
                }
            }
            var slots = (long*)args;
            return types.Select((type, i) => type switch
            {
                'Z' => *(byte*)(slots + i) != 0,
                'I' => *(int*)(slots + i),
                'J' => slots[i],
                'D' => *(double*)(slots + i),
                _ => Target(*(IntPtr*)(slots + i)),
            }).ToArray();
        }

        private static JavaClass Define(string name, Type javaType, JavaClass super, Type peerType)
        {
            var javaClass = new JavaClass { Name = name, JavaType = javaType, Super = super, PeerType = peerType };
            Classes[name] = javaClass;
            javaClass.Handle = NewRef(javaClass);
            return javaClass;
        }

        /// <summary>The class of that name; a name only met as a superclass (an Android class) gets an empty class.</summary>
        private static JavaClass Find(string name, bool orEmpty)
        {
            lock (Sync)
            {
                if (!Classes.TryGetValue(name, out var found))
                {
                    LoadLibraries();
                }
                return Classes.TryGetValue(name, out found) ? found
                    : orEmpty ? Define(name, null, Root, null)
                    : throw new Java.Lang.Throwable("java.lang.NoClassDefFoundError: " + name);
            }
        }

        private static void LoadLibraries()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!ScannedAssemblies.Add(assembly))
                {
                    continue;
                }
                foreach (var reference in assembly.GetCustomAttributes<JavaLibraryReferenceAttribute>())
                {
                    var library = Assembly.Load(reference.Name);
                    if (Libraries.Add(library))
                    {
                        foreach (var type in library.GetTypes())
                        {
                            DefineJavaType(type);
                        }
                    }
                }
            }
        }

        private static JavaClass DefineJavaType(Type type)
        {
            var attribute = type?.GetCustomAttribute<JavaClassAttribute>(false);
            if (attribute == null)
            {
                return null;
            }
            if (JavaTypeClasses.TryGetValue(type, out var defined))
            {
                return defined;
            }
            var javaClass = Define(attribute.Name, type, DefineJavaType(type.BaseType) ?? Find(attribute.Super, true), null);
            JavaTypeClasses[type] = javaClass;
            foreach (var method in type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                foreach (var registered in method.GetCustomAttributes<JavaMethodAttribute>())
                {
                    javaClass.Methods[registered.Name + "." + registered.Signature] = method;
                }
            }
            return javaClass;
        }

        private static JavaClass ClassOf(object value)
        {
            if (Infos.TryGetValue(value, out var info) && info.Class != null)
            {
                return info.Class;
            }
            lock (Sync)
            {
                for (var type = value.GetType(); type != null; type = type.BaseType)
                {
                    if (JavaTypeClasses.TryGetValue(type, out var javaClass))
                    {
                        return javaClass;
                    }
                }
            }
            return Root;
        }

        /// <summary>
        /// The Java class of a managed type: a binding's (marked DoNotGenerateAcw) is the Java library's class, an Android
        /// stand-in type's has no Java side here, any other gets its own class under its superclass, calling back into it.
        /// </summary>
        private static JavaClass ClassFor(Type type)
        {
            lock (Sync)
            {
                if (type == typeof(Java.Lang.Object))
                {
                    return Root;
                }
                if (!PeerTypeClasses.TryGetValue(type, out var javaClass))
                {
                    var register = type.GetCustomAttribute<RegisterAttribute>(false);
                    javaClass = register != null && (register.DoNotGenerateAcw || type.Assembly == typeof(JavaVM).Assembly)
                        ? Find(register.Name, true)
                        : Define(register?.Name ?? type.FullName.Replace('.', '/'), null, ClassFor(type.BaseType), type);
                    PeerTypeClasses[type] = javaClass;
                }
                return javaClass;
            }
        }

        private static object Alloc(JavaClass javaClass)
        {
            var c = javaClass;
            while (c != null && c.JavaType == null)
            {
                c = c.Super;
            }
            var value = c == null ? new object() : Activator.CreateInstance(c.JavaType, true);
            Infos.GetOrCreateValue(value).Class = javaClass;
            return value;
        }

        private static Type PeerType(JavaClass javaClass, Type wanted)
        {
            for (var c = javaClass; c != null; c = c.Super)
            {
                var type = TypeManager.GetJavaToManagedType(c.Name);
                if (type != null && wanted.IsAssignableFrom(type))
                {
                    return type;
                }
            }
            return !wanted.IsAbstract ? wanted : throw new InvalidCastException($"No managed type for the Java class {javaClass.Name} as {wanted.FullName}");
        }
    }
}
