/*
 * Lets managed activities derive from a Java ListActivity subclass instead of the platform one
 * directly. The abstract ListActivity holds the JNI member table and constructors.
 * ListActivityInvoker is a concrete type the runtime can instantiate when a Java object of this
 * abstract class must be wrapped without a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia.App
{
    [Register("com/prisatix/android/app/ListActivity", DoNotGenerateAcw = true)]
    public abstract class ListActivity : Android.App.ListActivity
    {
        /// <summary>
        /// Method lookups for the Java class named in the Register attribute.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/app/ListActivity", typeof(ListActivity));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected ListActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ListActivity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a derived construction path already bound a Java object, so a
            // second one is not created.
            if (Handle != IntPtr.Zero)
                return;

            // The no-argument "()V" constructor needs no argument array, so null is passed to both
            // creation steps.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }

    [Register("com/prisatix/android/app/ListActivity", DoNotGenerateAcw = true)]
    internal class ListActivityInvoker : ListActivity
    {
        /// <summary>
        /// Redeclared with new so that the invoker reports its own managed type through
        /// ThresholdType while sharing the Java class name.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/app/ListActivity", typeof(ListActivityInvoker));

        public ListActivityInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}
