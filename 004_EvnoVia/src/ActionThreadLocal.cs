/*
 * Wraps a Java class for managed callers: every member goes through the one static _members table,
 * which ties the Java class name to this managed type. The constructor creates the Java object
 * over JNI, CurrentAction calls the static getCurrentAction and returns its result as a managed
 * DTXActionImpl, and CloseAll calls the static closeAll.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace EvnoVia {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='ActionThreadLocal']"
	[global::Android.Runtime.Register ("com/prisatix/android/agent/ActionThreadLocal", DoNotGenerateAcw=true)]
	public sealed class ActionThreadLocal : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether the
		/// wrapper now owns the reference.
		/// </summary>
		internal ActionThreadLocal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='ActionThreadLocal']/constructor[@name='ActionThreadLocal' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActionThreadLocal () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java side already made the object and is only building
			// its managed peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The order matters: start creation for the no-argument signature, bind the new
				// local reference to this wrapper, then finish creation with the wrapper already
				// bound.
				JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='ActionThreadLocal']/method[@name='getCurrentAction' and count(parameter)=0]"
		public static unsafe global::EvnoVia.DTXActionImpl CurrentAction {
			[Register ("getCurrentAction", "()Lcom/prisatix/android/agent/DTXActionImpl;", "")]
			get {
				try {
					// The key joins the method name and its JNI signature; GetObject wraps the
					// returned local reference and takes it over through TransferLocalRef.
					JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getCurrentAction.()Lcom/prisatix/android/agent/DTXActionImpl;", null);
					return global::Java.Lang.Object.GetObject<global::EvnoVia.DTXActionImpl> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='ActionThreadLocal']/method[@name='closeAll' and count(parameter)=0]"
		[Register ("closeAll", "()V", "")]
		public static unsafe void CloseAll ()
		{
			try {
				_members.StaticMethods.InvokeVoidMethod ("closeAll.()V", null);
			} finally {
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/ActionThreadLocal", typeof (ActionThreadLocal));
	}
}
