// Stand-in for Java.Interop's peer-member layer as the JniPeerMembers-style bindings (004) call it: JniPeerMembers
// with its instance, static and field invokes keyed by "name.signature", JniType, JniObjectReference and
// JniArgumentValue, all run on the stand-in Java VM (JavaVM.cs). JavaLibraryReference names the Java-library
// replacement a binding assembly brings, as a binding names the jar it embeds.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>Names the assembly holding the Java-library replacement that a binding assembly binds.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class JavaLibraryReferenceAttribute : Attribute
    {
        public JavaLibraryReferenceAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }

    /// <summary>One JNI argument (jvalue): 8 bytes, read by the VM after the type the signature gives.</summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool Z;
        [FieldOffset(0)] internal int I;
        [FieldOffset(0)] internal long J;
        [FieldOffset(0)] internal double D;
        [FieldOffset(0)] internal IntPtr L;

        public JniArgumentValue(bool value) : this()
        {
            Z = value;
        }

        public JniArgumentValue(int value) : this()
        {
            I = value;
        }

        public JniArgumentValue(long value) : this()
        {
            J = value;
        }

        public JniArgumentValue(double value) : this()
        {
            D = value;
        }

        public JniArgumentValue(IntPtr value) : this()
        {
            L = value;
        }
    }

    public sealed class JniType
    {
        private readonly string _name;
        private IntPtr _handle;

        internal JniType(string name)
        {
            _name = name;
        }

        /// <summary>The Java class, looked up on first use.</summary>
        public JniObjectReference PeerReference => new JniObjectReference(_handle != IntPtr.Zero ? _handle : (_handle = JavaVM.FindClass(_name)));
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType(jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields();
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        private static IntPtr HandleOf(IJavaPeerable self) => self == null ? IntPtr.Zero : ((IJavaObject)self).Handle;

        private static string NameOf(string encodedMember) => encodedMember.Substring(0, encodedMember.IndexOf('.'));

        /// <summary>Runs "name.signature" on self (virtually, or on this class), or statically without self.</summary>
        private unsafe object Invoke(string encodedMember, IJavaPeerable self, bool isVirtual, JniArgumentValue* parameters)
        {
            var classHandle = isVirtual ? IntPtr.Zero : JniPeerType.PeerReference.Handle;
            return JavaVM.Call(HandleOf(self), classHandle, NameOf(encodedMember), encodedMember.Substring(encodedMember.IndexOf('.') + 1), parameters);
        }

        public sealed class JniInstanceMethods
        {
            private readonly JniPeerMembers _members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                _members = members;
            }

            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                // The constructor signature and arguments are ignored here and the object is only
                // allocated, so the constructor always runs in FinishCreateInstance;
                // Java.Interop's method can run the constructor itself through NewObject when the
                // declaring type is the bound one.
                return new JniObjectReference(JavaVM.NewObject(declaringType));
            }

            /// <summary>Runs this class's constructor on the object StartCreateInstance made.</summary>
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Invoke("<init>." + constructorSignature, self, false, parameters);
            }

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JavaVM.NewRef(_members.Invoke(encodedMember, self, true, parameters)));
            }

            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (bool)_members.Invoke(encodedMember, self, true, parameters);
            }

            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (int)_members.Invoke(encodedMember, self, true, parameters);
            }

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Invoke(encodedMember, self, true, parameters);
            }

            /// <summary>Virtual for an instance of the bound type itself; a managed subclass reaches this class's method.</summary>
            public unsafe void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                _members.Invoke(encodedMember, self, self.GetType() == _members.ManagedPeerType, parameters);
            }
        }

        public sealed class JniStaticMethods
        {
            private readonly JniPeerMembers _members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                _members = members;
            }

            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
            {
                return (int)_members.Invoke(encodedMember, null, false, parameters);
            }

            public unsafe bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return (bool)_members.Invoke(encodedMember, null, false, parameters);
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
            {
                _members.Invoke(encodedMember, null, false, parameters);
            }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JavaVM.NewRef(_members.Invoke(encodedMember, null, false, parameters)));
            }
        }

        public sealed class JniInstanceFields
        {
            internal JniInstanceFields()
            {
            }

            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self)
            {
                // Only the name before the first dot is used and the type after it is ignored,
                // whereas JNI looks a field up by both name and type signature.
                return new JniObjectReference(JavaVM.GetField(HandleOf(self), NameOf(encodedMember)));
            }

            public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value)
            {
                JavaVM.SetField(HandleOf(self), NameOf(encodedMember), value.Handle);
            }
        }
    }
}
