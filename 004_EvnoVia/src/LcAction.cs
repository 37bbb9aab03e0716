/*
 * Sealed peer of the agent's Java LcAction class that binds nothing beyond the plumbing every
 * Java.Lang.Object peer needs: the peer members, the threshold class and type, and the handle
 * constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia {

	[global::Android.Runtime.Register ("com/prisatix/android/agent/LcAction", DoNotGenerateAcw=true)]
	public sealed class LcAction : global::Java.Lang.Object {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal LcAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/LcAction", typeof (LcAction));
	}
}
