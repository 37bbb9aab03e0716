/*
 * Exposes a Java lifecycle-context class to managed code through JNI, with each member forwarding
 * to the Java method named in its Register attribute. Calls go through the shared _members table,
 * which resolves methods by "name.signature" keys. Returned references become managed peers via
 * GetObject or strings via JNIEnv. Callers reach the Java singleton through the static Instance
 * getter, and instance members then act on the Java object behind this peer's Handle. The nested
 * AppStateTracker carries the background/foreground callbacks and routes Java calls into
 * overridable managed methods through cached delegates.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using EvnoVia;
using EvnoVia.Intf;

namespace EvnoVia.App
{
    /// <summary>
    /// DoNotGenerateAcw = true maps this type onto an existing Java class instead of producing a
    /// Java wrapper for it.
    /// </summary>
    [Register("com/prisatix/android/app/LcContext", DoNotGenerateAcw = true)]
    public sealed class LcContext : Java.Lang.Object
    {
        /// <summary>
        /// Every member below looks up its Java method here by a "name.signature" key, so each key
        /// string must match the Java declaration exactly or the lookup fails at call time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/app/LcContext", typeof(LcContext));

        /// <summary>
        /// Raw JNI class handle, read from the same peer type that ThresholdClass uses.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark this class as the boundary the runtime uses when
        /// deciding between virtual and non-virtual Java calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java object, and transfer decides whether this peer takes over
        /// the JNI reference; GetObject uses this path when it materialises a peer for a returned
        /// reference.
        /// </summary>
        internal LcContext(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Z)V", "")]
        public unsafe LcContext(Context context, bool flag)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means a Java object is already bound to this peer, so creating
            // another one here would leave a second, unowned object.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Z)V";
            // Two slots, filled in the same order as the (Context, boolean) signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // A null context is sent to Java as a null reference rather than throwing on the
            // managed side.
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new JniArgumentValue(flag);
            // StartCreateInstance yields the new Java object's reference, SetHandle binds it to
            // this peer and takes over the local reference, and FinishCreateInstance completes
            // construction. Both calls need the same signature and args.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        public static unsafe LcContext Instance
        {
            [Register("getInstance", "()Lcom/prisatix/android/app/LcContext;", "")]
            get
            {
                // Calls the Java static getInstance on every read, with no managed caching; a null
                // Java result comes back as null.
                JniObjectReference reference = _members.StaticMethods.InvokeObjectMethod("getInstance.()Lcom/prisatix/android/app/LcContext;", null);
                return GetObject<LcContext>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe LcCallbacks ActivityLcCallbacks
        {
            [Register("getActivityLcCallbacks", "()Lcom/prisatix/android/app/LcCallbacks;", "")]
            get
            {
                // The returned local reference is handed to GetObject with TransferLocalRef, so
                // the peer owns it and no separate delete is needed.
                JniObjectReference reference = _members.InstanceMethods.InvokeAbstractObjectMethod("getActivityLcCallbacks.()Lcom/prisatix/android/app/LcCallbacks;", this, null);
                return GetObject<LcCallbacks>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe bool CaptureMode
        {
            [Register("getCaptureMode", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("getCaptureMode.()Z", this, null);
            }
            [Register("setCaptureMode", "(Z)V", "")]
            set
            {
                // The setter packs the bool into a one-slot argument array matching the "(Z)V"
                // signature.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setCaptureMode.(Z)V", this, args);
            }
        }

        public unsafe LcAction CurrentAction
        {
            [Register("getCurrentAction", "()Lcom/prisatix/android/agent/LcAction;", "")]
            get
            {
                // Whatever action the Java side currently holds is wrapped in a managed LcAction
                // peer; a null reference yields null.
                JniObjectReference reference = _members.InstanceMethods.InvokeAbstractObjectMethod("getCurrentAction.()Lcom/prisatix/android/agent/LcAction;", this, null);
                return GetObject<LcAction>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe bool IsForceClosingActions
        {
            [Register("isForceClosingActions", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("isForceClosingActions.()Z", this, null);
            }
        }

        public unsafe bool IsLifecycleInEffect
        {
            [Register("isLifecycleInEffect", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("isLifecycleInEffect.()Z", this, null);
            }
        }

        [Register("cleanUpAppStart", "(Lcom/prisatix/android/agent/LcAction;)V", "")]
        public unsafe void CleanUpAppStart(LcAction action)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null action is passed to Java as a null reference.
            args[0] = new JniArgumentValue(action == null ? IntPtr.Zero : action.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("cleanUpAppStart.(Lcom/prisatix/android/agent/LcAction;)V", this, args);
        }

        [Register("cleanUpDisplay", "(Lcom/prisatix/android/agent/LcAction;)V", "")]
        public unsafe void CleanUpDisplay(LcAction action)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // Same marshalling as CleanUpAppStart, aimed at the display cleanup method.
            args[0] = new JniArgumentValue(action == null ? IntPtr.Zero : action.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("cleanUpDisplay.(Lcom/prisatix/android/agent/LcAction;)V", this, args);
        }

        [Register("forceCloseActiveActions", "(Ljava/lang/String;)V", "")]
        public unsafe void ForceCloseActiveActions(string reason)
        {
            // Creates a Java string local reference for reason. The finally block deletes it even
            // when the call throws, so repeated calls do not pile up local references.
            IntPtr nativeReason = JNIEnv.NewString(reason);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeReason);
                _members.InstanceMethods.InvokeAbstractVoidMethod("forceCloseActiveActions.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeReason);
            }
        }

        [Register("resetLifecycleData", "()V", "")]
        public unsafe void ResetLifecycleData()
        {
            // No arguments, so null is passed in place of an argument array.
            _members.InstanceMethods.InvokeAbstractVoidMethod("resetLifecycleData.()V", this, null);
        }

        /// <summary>
        /// Peer for the nested Java tracker class. It implements IAppStateListener, so an instance
        /// can be passed to LcUtility.RegisterAppStateListener.
        /// </summary>
        [Register("com/prisatix/android/app/LcContext$AppStateTracker", DoNotGenerateAcw = true)]
        public class AppStateTracker : Java.Lang.Object, IAppStateListener
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/app/LcContext$AppStateTracker", typeof(AppStateTracker));

            /// <summary>
            /// Marshalling delegates are built lazily on first lookup and then reused for every
            /// later registration.
            /// </summary>
            private static Delegate cb_onAppGoesBg;
            private static Delegate cb_onAppGoesFg;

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

            /// <summary>
            /// Used by GetObject when wrapping a Java tracker, and by managed subclasses.
            /// </summary>
            protected AppStateTracker(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// This handler is named in the Register connector of OnAppGoesBg, and the runtime
            /// calls it when binding the Java native method to a managed override.
            /// </summary>
            private static Delegate GetOnAppGoesBgHandler()
            {
                if (cb_onAppGoesBg == null)
                    cb_onAppGoesBg = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnAppGoesBg));
                return cb_onAppGoesBg;
            }

            private static void n_OnAppGoesBg(IntPtr jnienv, IntPtr native__this)
            {
                // The Java caller owns native__this, so DoNotTransfer looks up the peer without
                // taking the reference. The call then goes through the virtual method, so a
                // managed override runs.
                AppStateTracker tracker = GetObject<AppStateTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                tracker.OnAppGoesBg();
            }

            [Register("onAppGoesBg", "()V", "GetOnAppGoesBgHandler")]
            public virtual unsafe void OnAppGoesBg()
            {
                // The base body calls the Java onAppGoesBg. InvokeVirtualVoidMethod uses a
                // non-virtual call when the peer is a subclass, which keeps the call from looping
                // back into n_OnAppGoesBg.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onAppGoesBg.()V", this, null);
            }

            private static Delegate GetOnAppGoesFgHandler()
            {
                // Same lazy, cached delegate pattern as GetOnAppGoesBgHandler, here for the
                // foreground callback.
                if (cb_onAppGoesFg == null)
                    cb_onAppGoesFg = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnAppGoesFg));
                return cb_onAppGoesFg;
            }

            private static void n_OnAppGoesFg(IntPtr jnienv, IntPtr native__this)
            {
                // Mirrors n_OnAppGoesBg: the peer is found without ownership and the call is
                // dispatched to the overridable OnAppGoesFg.
                AppStateTracker tracker = GetObject<AppStateTracker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                tracker.OnAppGoesFg();
            }

            [Register("onAppGoesFg", "()V", "GetOnAppGoesFgHandler")]
            public virtual unsafe void OnAppGoesFg()
            {
                // This is the Java-side default for the foreground callback, reached when no
                // managed override replaces it.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onAppGoesFg.()V", this, null);
            }
        }
    }
}
