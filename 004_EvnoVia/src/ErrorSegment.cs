/*
 * Binds a Java error-segment class so managed code can create instances and read or write three of
 * its string fields. Every member goes through the shared static _members table. The properties
 * address a Java field by "name.signature" strings, and the constructors pack their arguments into
 * a native array whose order must match the JNI signature. Strings crossing into Java become JNI
 * local references, and each one is released in a finally block once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia {


	/// <summary>
	///  Object representing an error in the context of an action.
	/// 
	///  For internal use only.
	/// </summary>
	[global::Android.Runtime.Register ("com/prisatix/android/agent/ErrorSegment", DoNotGenerateAcw=true)]
	public class ErrorSegment : global::EvnoVia.CustomSegment {

		[global::Android.Runtime.Register ("exceptionName")]
		protected string ExceptionName {
			get {
				// GetObjectValue hands back a local reference, and TransferLocalRef gives it to
				// GetString, which copies the characters into a managed string and releases the
				// reference.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("exceptionName.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// This local reference is needed only for the SetValue call; the finally deletes
				// it even if SetValue throws, so repeated sets do not fill the JNI local reference
				// table.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("exceptionName.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("reason")]
		protected string Reason {
			get {
				// Reads the Java field named reason with the same ownership transfer as
				// ExceptionName.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("reason.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Same create, set and delete pattern as ExceptionName, aimed at the reason field.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("reason.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("stacktrace")]
		protected string Stacktrace {
			get {
				// Reads the stacktrace field; a null Java value yields a null managed string.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("stacktrace.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("stacktrace.Ljava/lang/String;", this, new global::Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base member with this type's own Java class handle, taken from _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both point the base class at this binding's Java class
		/// and managed type, so they must stay in step with _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected ErrorSegment (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='ErrorSegment']/constructor[@name='ErrorSegment' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='long']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", "")]
		protected unsafe ErrorSegment (string reason, string stacktrace, string exceptionName, string name, long timestamp) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already bound, a Java object already exists for this instance, so
			// creating a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
			IntPtr native_stacktrace = global::Android.Runtime.JNIEnv.NewString (stacktrace);
			IntPtr native_exceptionName = global::Android.Runtime.JNIEnv.NewString (exceptionName);
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// Slots follow the signature (String, String, String, String, long). This overload
				// takes reason first while the seven-argument one takes name first; since four
				// slots are Strings, a swap would pass without any error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_reason);
				__args [1] = new JniArgumentValue (native_stacktrace);
				__args [2] = new JniArgumentValue (native_exceptionName);
				__args [3] = new JniArgumentValue (native_name);
				__args [4] = new JniArgumentValue (timestamp);
				// The runtime type lets a managed subclass be built as its own Java class.
				// SetHandle binds this instance before FinishCreateInstance, so the peer can
				// already be found during that call.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", this, __args);
			} finally {
				// Only the four string references need freeing; timestamp is a primitive passed by
				// value.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stacktrace);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_exceptionName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='ErrorSegment']/constructor[@name='ErrorSegment' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.prisatix.android.agent.EventType'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='long']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;ILcom/prisatix/android/agent/EventType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", "")]
		protected unsafe ErrorSegment (string name, int actionId, global::EvnoVia.EventType type, string reason, string stacktrace, string exceptionName, long timestamp) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_reason = global::Android.Runtime.JNIEnv.NewString (reason);
			IntPtr native_stacktrace = global::Android.Runtime.JNIEnv.NewString (stacktrace);
			IntPtr native_exceptionName = global::Android.Runtime.JNIEnv.NewString (exceptionName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (actionId);
				// A null type becomes a Java null. actionId and timestamp go in as the primitive
				// int and long the signature expects.
				__args [2] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [3] = new JniArgumentValue (native_reason);
				__args [4] = new JniArgumentValue (native_stacktrace);
				__args [5] = new JniArgumentValue (native_exceptionName);
				__args [6] = new JniArgumentValue (timestamp);
				// The signature string must match the one in the Register attribute and the
				// argument layout above; a mismatch leaves the Java constructor lookup unable to
				// find this constructor.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILcom/prisatix/android/agent/EventType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILcom/prisatix/android/agent/EventType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_reason);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stacktrace);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_exceptionName);
			}
		}

		/// <summary>
		/// Built once per type and shared by every property, constructor and handle lookup above;
		/// `new` hides the base class table so this class resolves against its own Java class.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/prisatix/android/agent/ErrorSegment", typeof (ErrorSegment));
	}
}
