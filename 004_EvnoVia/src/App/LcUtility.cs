/*
 * Binds a Java utility singleton that reports the current and previous activity names and accepts
 * app-state listeners. Callers obtain the object through Instance, and every other member then
 * forwards over JNI to the same Java object. String results are turned into managed strings, and a
 * registered listener is handed to Java as its JNI handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using EvnoVia.Intf;

namespace EvnoVia.App
{
    [Register("com/prisatix/android/app/LcUtility", DoNotGenerateAcw = true)]
    public sealed class LcUtility : Java.Lang.Object
    {
        /// <summary>
        /// Lookup table for this class's Java methods, keyed by "name.signature" strings that must
        /// match the Java declarations.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/prisatix/android/app/LcUtility", typeof(LcUtility));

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

        internal LcUtility(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public static unsafe LcUtility Instance
        {
            [Register("getInstance", "()Lcom/prisatix/android/app/LcUtility;", "")]
            get
            {
                // Each read calls the Java static getInstance, with nothing cached on the managed
                // side.
                JniObjectReference reference = _members.StaticMethods.InvokeObjectMethod("getInstance.()Lcom/prisatix/android/app/LcUtility;", null);
                return GetObject<LcUtility>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string CurrentActivityName
        {
            [Register("getCurrentActivityName", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference reference = _members.InstanceMethods.InvokeAbstractObjectMethod("getCurrentActivityName.()Ljava/lang/String;", this, null);
                // JNIEnv.GetString converts the Java string and takes over the local reference; a
                // null Java string gives null.
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string PreviousActivityName
        {
            [Register("getPreviousActivityName", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference reference = _members.InstanceMethods.InvokeAbstractObjectMethod("getPreviousActivityName.()Ljava/lang/String;", this, null);
                // Same conversion as CurrentActivityName, applied to the previously recorded
                // activity.
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("registerAppStateListener", "(Lcom/prisatix/android/agent/intf/AppStateListener;)V", "")]
        public unsafe void RegisterAppStateListener(IAppStateListener listener)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The listener's Java handle is what gets registered, so it must be a live Java peer
            // such as LcContext.AppStateTracker; null passes a Java null.
            args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("registerAppStateListener.(Lcom/prisatix/android/agent/intf/AppStateListener;)V", this, args);
        }
    }
}
