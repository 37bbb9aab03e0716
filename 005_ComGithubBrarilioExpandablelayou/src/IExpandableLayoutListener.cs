/*
 * Binds a Java listener with two callbacks, plus an internal implementor with a real Java peer.
 * That implementor forwards each callback to a .NET EventHandler, passing the stored sender and
 * empty EventArgs, and does nothing when no handler is set.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Brarilio.Expandablelayout {

	/// <summary>
	/// Told by the layout when it has opened (expanded) or closed (collapsed).
	/// </summary>
	[Register ("com/github/brarilio/expandablelayout/ExpandableLayoutListener", "", "Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker")]
	public partial interface IExpandableLayoutListener : IJavaObject, IDisposable, IJavaPeerable {

		[Register ("onClosed", "()V", "GetOnClosedHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, ComGithubBrarilioExpandablelayou")]
		void OnClosed ();

		[Register ("onOpened", "()V", "GetOnOpenedHandler:Com.Github.Brarilio.Expandablelayout.IExpandableLayoutListenerInvoker, ComGithubBrarilioExpandablelayou")]
		void OnOpened ();
	}

	/// <summary>
	/// A listener whose callbacks raise the handlers set on it, each with the sender it was made for.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/github/brarilio/expandablelayout/ExpandableLayoutListenerImplementor")]
	internal sealed partial class IExpandableLayoutListenerImplementor : global::Java.Lang.Object, IExpandableLayoutListener {

		object sender;

		/// <summary>
		/// StartCreateInstance makes the Java object and the base takes ownership of its local
		/// reference; FinishCreateInstance then runs the no-argument Java constructor.
		/// </summary>
		public unsafe IExpandableLayoutListenerImplementor (object sender)
			: base (global::Android.Runtime.JNIEnv.StartCreateInstance (typeof (IExpandableLayoutListenerImplementor), "()V", null), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", null);
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler OnClosedHandler;
#pragma warning restore 0649

		public void OnClosed ()
		{
			// Copied to a local, so a handler removed between the check and the call cannot lead
			// to a null call.
			var __h = OnClosedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler OnOpenedHandler;
#pragma warning restore 0649

		public void OnOpened ()
		{
			var __h = OnOpenedHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}
	}
}
