/*
 * Exposes a Java class as an opaque, sealed .NET peer that binds none of its methods. .NET code
 * can hold an instance and hand it back to Java, but cannot call into it, and only this assembly
 * can build one from a JNI handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia.App {

	[global::Android.Runtime.Register ("com/prisatix/android/app/LcCallbacks", DoNotGenerateAcw=true)]
	public sealed class LcCallbacks : global::Java.Lang.Object {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal LcCallbacks (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/app/LcCallbacks", typeof (LcCallbacks));
	}
}
