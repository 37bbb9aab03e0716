using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Brarilio.Expandablelayout {

	/// <summary>
	/// The Java interface ExpandableLinearLayout implements; its constants are in ExpandableLinearLayout.InterfaceConsts.
	/// </summary>
	[Register ("com/github/brarilio/expandablelayout/ExpandableLayout", "", "Com.Github.Brarilio.Expandablelayout.IExpandableLayoutInvoker")]
	public partial interface IExpandableLayout : IJavaObject, IDisposable, IJavaPeerable {
	}
}
