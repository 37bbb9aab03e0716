/*
 * Binds the agent's Java action class. Each member calls the Java method named in its Register
 * attribute through _members, which resolves that method by name and JNI signature, and returns
 * Java's answer unchanged. String arguments become new JNI local references that a finally block
 * deletes, so none outlives the call even when Java throws. Object arguments pass their existing
 * handle, or zero for null. Every int result is the agent's own status code, passed on without
 * checks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia {

	/// <summary>
	/// The agent's action object: what EnterAction hands back as an IDTXAction, and the current action of a thread.
	/// </summary>
	[global::Android.Runtime.Register ("com/prisatix/android/agent/DTXActionImpl", DoNotGenerateAcw=true)]
	public sealed class DTXActionImpl : global::Java.Lang.Object, global::EvnoVia.IDTXAction {

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal DTXActionImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// The Java call returns a local reference. GetString copies the string into .NET
				// and, with TransferLocalRef, deletes that reference; a Java null gives null.
				JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string RequestTagHeader {
			[Register ("getRequestTagHeader", "()Ljava/lang/String;", "")]
			get {
				JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTagHeader.()Ljava/lang/String;", this, null);
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Obsolete only warns at compile time; the call still reaches Java.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Register ("endVisit", "()I", "")]
		public unsafe int EndVisit ()
		{
			// The abstract-method invoker dispatches virtually, so the implementation on the Java
			// object's own class runs.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("endVisit.()I", this, null);
		}

		[Register ("leaveAction", "()I", "")]
		public unsafe int LeaveAction ()
		{
			return _members.InstanceMethods.InvokeAbstractInt32Method ("leaveAction.()I", this, null);
		}

		[Register ("reportError", "(Ljava/lang/String;I)I", "")]
		public unsafe int ReportError (string errorName, int errorCode)
		{
			// NewString gives IntPtr.Zero for null, so a null name reaches Java as a null string.
			IntPtr native_errorName = global::Android.Runtime.JNIEnv.NewString (errorName);
			try {
				// stackalloc keeps the argument array on the stack. Its order must match the
				// signature string, which here means the String first, then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_errorName);
				__args [1] = new JniArgumentValue (errorCode);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("reportError.(Ljava/lang/String;I)I", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorName);
			}
		}

		[Register ("reportError", "(Ljava/lang/String;Ljava/lang/Throwable;)I", "")]
		public unsafe int ReportError (string errorName, global::Java.Lang.Throwable throwable)
		{
			IntPtr native_errorName = global::Android.Runtime.JNIEnv.NewString (errorName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_errorName);
				// A null throwable is sent as a zero handle, which Java sees as null.
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("reportError.(Ljava/lang/String;Ljava/lang/Throwable;)I", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorName);
			}
		}

		[Register ("reportEvent", "(Ljava/lang/String;)I", "")]
		public unsafe int ReportEvent (string eventName)
		{
			IntPtr native_eventName = global::Android.Runtime.JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventName);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("reportEvent.(Ljava/lang/String;)I", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_eventName);
			}
		}

		[Register ("reportValue", "(Ljava/lang/String;D)I", "")]
		public unsafe int ReportValue (string valueName, double value)
		{
			IntPtr native_valueName = global::Android.Runtime.JNIEnv.NewString (valueName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_valueName);
				__args [1] = new JniArgumentValue (value);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("reportValue.(Ljava/lang/String;D)I", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_valueName);
			}
		}

		/// <summary>
		/// C# picks the overload by the value's static type: ReportValue("n", 12) calls the
		/// (String, int) Java method, while 12.0 calls the (String, double) one.
		/// </summary>
		[Register ("reportValue", "(Ljava/lang/String;I)I", "")]
		public unsafe int ReportValue (string valueName, int value)
		{
			IntPtr native_valueName = global::Android.Runtime.JNIEnv.NewString (valueName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_valueName);
				__args [1] = new JniArgumentValue (value);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("reportValue.(Ljava/lang/String;I)I", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_valueName);
			}
		}

		[Register ("reportValue", "(Ljava/lang/String;Ljava/lang/String;)I", "")]
		public unsafe int ReportValue (string valueName, string value)
		{
			IntPtr native_valueName = global::Android.Runtime.JNIEnv.NewString (valueName);
			// Both strings get their own local reference, and the finally block deletes both.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_valueName);
				__args [1] = new JniArgumentValue (native_value);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("reportValue.(Ljava/lang/String;Ljava/lang/String;)I", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_valueName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[Register ("tagRequest", "(Ljava/net/HttpURLConnection;)I", "")]
		public unsafe int TagRequest (global::Java.Net.HttpURLConnection connection)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The connection's existing handle is passed without making a new reference, so there
			// is nothing to delete and no finally block is needed.
			__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
			return _members.InstanceMethods.InvokeAbstractInt32Method ("tagRequest.(Ljava/net/HttpURLConnection;)I", this, __args);
		}

		/// <summary>
		/// Looks up the Java class by this JNI name; every invoke above resolves its method through
		/// this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/prisatix/android/agent/DTXActionImpl", typeof (DTXActionImpl));
	}
}
