using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia {


	/// <summary>
	///  This is the Public API class of the Prisatix Mobile Agent.
	/// </summary>
	[global::Android.Runtime.Register ("com/prisatix/android/agent/Prisatix", DoNotGenerateAcw=true)]
	public class Prisatix : global::Java.Lang.Object {

		/// <summary>
		/// This is the handle of the Java class itself, not of an instance. "new" hides the base
		/// member so this type resolves to its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
		/// type this wrapper was bound to, so it can tell when it is dealing with a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The binding runtime uses this to wrap an existing Java object. transfer states whether
		/// this peer takes ownership of that reference.
		/// </summary>
		protected Prisatix (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.prisatix.android.agent']/class[@name='Prisatix']/constructor[@name='Prisatix' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Prisatix () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When the Java runtime creates this object first and then builds the managed peer,
			// the handle is already set. Returning here keeps a second Java instance from being
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type rather than typeof(Prisatix) means a managed subclass
				// gets an instance of its own Java class.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle must be attached between StartCreateInstance and
				// FinishCreateInstance, so the Java constructor run by FinishCreateInstance
				// already maps back to this peer. TransferLocalRef hands the local reference to
				// this object, so it is not deleted here.
				SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// <para>Returns the current capture status of the agent.</para>
		/// </summary>
		/// <returns>The capture status of the agent.</returns>
		public static unsafe int CaptureStatus {
			// The Register attribute ties this getter to the Java method. The lookup key in the
			// body must name the same method and signature.
			[global::Android.Runtime.Register ("getCaptureStatus", "()I", "")]
			get {
				try {
					int __ret = _members.StaticMethods.InvokeInt32Method ("getCaptureStatus.()I", null);
					return __ret;
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Defines if crash reporting is activated.</para>
		/// </summary>
		/// <returns>True if crashes are reported, false otherwise.</returns>
		public static unsafe bool CrashReportingOptedIn {
			[global::Android.Runtime.Register ("isCrashReportingOptedIn", "()Z", "")]
			get {
				try {
					bool __ret = _members.StaticMethods.InvokeBooleanMethod ("isCrashReportingOptedIn.()Z", null);
					return __ret;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setCrashReportingOptedIn", "(Z)V", "")]
			set {
				try {
					// The argument block lives on the stack and is valid only during this call, so
					// nothing needs freeing afterwards. Its length and order must match the
					// parameters in the signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.StaticMethods.InvokeVoidMethod ("setCrashReportingOptedIn.(Z)V", __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>The data collection level of the agent.</para>
		/// </summary>
		/// <returns>The current DataCollectionLevel.</returns>
		public static unsafe EvnoVia.Conf.DataCollectionLevel DataCollectionLevel {
			[global::Android.Runtime.Register ("getDataCollectionLevel", "()Lcom/prisatix/android/agent/conf/DataCollectionLevel;", "")]
			get {
				try {
					global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("getDataCollectionLevel.()Lcom/prisatix/android/agent/conf/DataCollectionLevel;", null);
					return global::Java.Lang.Object.GetObject<EvnoVia.Conf.DataCollectionLevel> (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setDataCollectionLevel", "(Lcom/prisatix/android/agent/conf/DataCollectionLevel;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null level is sent as Java null rather than rejected here. What the agent
					// does with it is decided on the Java side.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod ("setDataCollectionLevel.(Lcom/prisatix/android/agent/conf/DataCollectionLevel;)V", __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Returns the tagging string generated by the agent. The name of the request parameter can be obtained with <c>getRequestTagHeader</c>.</para>
		/// </summary>
		/// <returns>the request tag</returns>
		public new static unsafe string RequestTag {
			[global::Android.Runtime.Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				try {
					global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("getRequestTag.()Ljava/lang/String;", null);
					// With TransferLocalRef, GetString converts to a managed string and releases
					// the local reference. A Java null gives null.
					return global::Android.Runtime.JNIEnv.GetString (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Returns the name of the header being set to the web request.</para>
		/// </summary>
		/// <returns>the header name for the web request tag.</returns>
		public new static unsafe string RequestTagHeader {
			[global::Android.Runtime.Register ("getRequestTagHeader", "()Ljava/lang/String;", "")]
			get {
				try {
					global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("getRequestTagHeader.()Ljava/lang/String;", null);
					return global::Android.Runtime.JNIEnv.GetString (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Defines if crash reporting is activated.</para>
		/// </summary>
		/// <param name="enableCrashReports">True if crashes should be reported, false otherwise.</param>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("enableCrashReporting", "(Z)V", "")]
		public static unsafe void EnableCrashReporting (bool enableCrashReports)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enableCrashReports);
				_members.StaticMethods.InvokeVoidMethod ("enableCrashReporting.(Z)V", __args);
			} finally {
			}
		}

		/// <summary>
		/// <para>Closes the current session.</para>
		/// </summary>
		/// <returns>Result code.</returns>
		[global::Android.Runtime.Register ("endVisit", "()I", "")]
		public static unsafe int EndVisit ()
		{
			try {
				int __ret = _members.StaticMethods.InvokeInt32Method ("endVisit.()I", null);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// <para>The enterAction-method is used to create an DTXAction-Object to measure a User Action (DTXAction), the first parameter holds the name for the action.</para>
		/// </summary>
		/// <param name="name">Action Name.</param>
		/// <returns>
		///   <para>Returns the measuring DTXAction Object.</para>
		/// </returns>
		[global::Android.Runtime.Register ("enterAction", "(Ljava/lang/String;)Lcom/prisatix/android/agent/DTXAction;", "")]
		public static unsafe global::EvnoVia.IDTXAction EnterAction (string name)
		{
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("enterAction.(Ljava/lang/String;)Lcom/prisatix/android/agent/DTXAction;", __args);
				// TransferLocalRef gives the returned local reference to the wrapper, which is why
				// __ret is never deleted here. A Java null comes back as a null managed reference.
				return global::Java.Lang.Object.GetObject<global::EvnoVia.IDTXAction> (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java string created for the name is a local reference owned by this method.
				// It is deleted in finally, even when the call throws, so repeated calls do not
				// fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// <para>The enterAction-method is used to create an DTXAction-Object to measure a User Action (DTXAction), the first parameter holds the name for the action, the second one is the parentDTXAction-Object.</para>
		/// </summary>
		/// <param name="name">Action Name.</param>
		/// <param name="action">parent action.</param>
		/// <returns>
		///   <para>Returns the measuring DTXAction Object.</para>
		/// </returns>
		[global::Android.Runtime.Register ("enterAction", "(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)Lcom/prisatix/android/agent/DTXAction;", "")]
		public static unsafe global::EvnoVia.IDTXAction EnterAction (string name, global::EvnoVia.IDTXAction action)
		{
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				// A null parent action is passed to Java as null rather than throwing here.
				__args [1] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("enterAction.(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)Lcom/prisatix/android/agent/DTXAction;", __args);
				return global::Java.Lang.Object.GetObject<global::EvnoVia.IDTXAction> (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// <para>Sends the collected events.</para>
		/// </summary>
		[global::Android.Runtime.Register ("flushEvents", "()V", "")]
		public static unsafe void FlushEvents ()
		{
			try {
				_members.StaticMethods.InvokeVoidMethod ("flushEvents.()V", null);
			} finally {
			}
		}

		/// <summary>
		/// <para>Creates a WebRequestTiming object.</para>
		/// </summary>
		/// <param name="url"> url used in the request.</param>
		/// <returns>
		///   <para>WebRequestTiming Object for instrumenting webrequests or null.</para>
		/// </returns>
		[global::Android.Runtime.Register ("getWebRequestTiming", "(Ljava/lang/String;)Lcom/prisatix/android/agent/WebRequestTiming;", "")]
		public static unsafe global::EvnoVia.WebRequestTiming GetWebRequestTiming (string url)
		{
			IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("getWebRequestTiming.(Ljava/lang/String;)Lcom/prisatix/android/agent/WebRequestTiming;", __args);
				return global::Java.Lang.Object.GetObject<global::EvnoVia.WebRequestTiming> (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// <para>Creates a WebRequestTiming object based on an existing connection.</para>
		/// </summary>
		/// <param name="connection"> the URLConnection that is about to be used.</param>
		/// <returns>
		///   <para>WebRequestTiming Object for instrumenting webrequests or null.</para>
		/// </returns>
		[global::Android.Runtime.Register ("getWebRequestTiming", "(Ljava/net/HttpURLConnection;)Lcom/prisatix/android/agent/WebRequestTiming;", "")]
		public static unsafe global::EvnoVia.WebRequestTiming GetWebRequestTiming (global::Java.Net.HttpURLConnection connection)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The connection is already a Java object, so its existing handle is passed
				// directly and no reference is created or freed here.
				__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
				global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("getWebRequestTiming.(Ljava/net/HttpURLConnection;)Lcom/prisatix/android/agent/WebRequestTiming;", __args);
				return global::Java.Lang.Object.GetObject<global::EvnoVia.WebRequestTiming> (__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// <para>Assigns an email address to the current visit record.</para>
		/// </summary>
		/// <param name="email">the user&apos;s email address</param>
		/// <returns>Result code.</returns>
		[global::Android.Runtime.Register ("identifyUser", "(Ljava/lang/String;)I", "")]
		public static unsafe int IdentifyUser (string email)
		{
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				int __ret = _members.StaticMethods.InvokeInt32Method ("identifyUser.(Ljava/lang/String;)I", __args);
				return __ret;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
			}
		}

		/// <summary>
		/// <para>Assigns an email address to the current visit record via an action.</para>
		/// </summary>
		/// <param name="email">the user&apos;s email address</param>
		/// <param name="action">the parent action</param>
		/// <returns>Result code.</returns>
		[global::Android.Runtime.Register ("identifyUser", "(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)I", "")]
		public static unsafe int IdentifyUser (string email, global::EvnoVia.IDTXAction action)
		{
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_email);
				__args [1] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				int __ret = _members.StaticMethods.InvokeInt32Method ("identifyUser.(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)I", __args);
				return __ret;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
			}
		}

		/// <summary>
		/// <para>Signals that the application goes into background.</para>
		/// </summary>
		/// <returns>Result code.</returns>
		[global::Android.Runtime.Register ("pause", "()I", "")]
		protected static unsafe int Pause ()
		{
			// Pause and Resume are protected, so only subclasses can signal background and
			// foreground changes.
			try {
				int __ret = _members.StaticMethods.InvokeInt32Method ("pause.()I", null);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// <para>The application can report application errors at runtime.</para>
		/// </summary>
		/// <param name="error">name of the error.</param>
		/// <param name="code">error code.</param>
		/// <returns>Result Code.</returns>
		[global::Android.Runtime.Register ("reportError", "(Ljava/lang/String;I)I", "")]
		public static unsafe int ReportError (string error, int code)
		{
			IntPtr native_error = global::Android.Runtime.JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_error);
				__args [1] = new JniArgumentValue (code);
				int __ret = _members.StaticMethods.InvokeInt32Method ("reportError.(Ljava/lang/String;I)I", __args);
				return __ret;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_error);
			}
		}

		/// <summary>
		/// <para>The application can report application errors at runtime.</para>
		/// </summary>
		/// <param name="error">application error</param>
		/// <param name="t">Throwable object, callstack properties of the error</param>
		/// <returns>Result Code.</returns>
		[global::Android.Runtime.Register ("reportError", "(Ljava/lang/String;Ljava/lang/Throwable;)I", "")]
		public static unsafe int ReportError (string error, global::Java.Lang.Throwable t)
		{
			IntPtr native_error = global::Android.Runtime.JNIEnv.NewString (error);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_error);
				// Throwable derives from Java.Lang.Object, so its handle is read without the cast
				// the other parameters use.
				__args [1] = new JniArgumentValue ((t == null) ? IntPtr.Zero : t.Handle);
				int __ret = _members.StaticMethods.InvokeInt32Method ("reportError.(Ljava/lang/String;Ljava/lang/Throwable;)I", __args);
				return __ret;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_error);
			}
		}

		/// <summary>
		/// <para>Signals that the application comes back from background into foreground.</para>
		/// </summary>
		/// <returns>Result code.</returns>
		[global::Android.Runtime.Register ("resume", "()I", "")]
		protected static unsafe int Resume ()
		{
			try {
				int __ret = _members.StaticMethods.InvokeInt32Method ("resume.()I", null);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// <para>Sets headers that will be sent with the beacon data.</para>
		/// </summary>
		/// <param name="headers">headers.</param>
		[global::Android.Runtime.Register ("setBeaconHeaders", "(Ljava/util/Map;)V", "")]
		public static unsafe void SetBeaconHeaders (global::System.Collections.Generic.IDictionary<string, string> headers)
		{
			// The map handle is a local reference owned by this method and released in finally.
			// Keys and values cross to Java as strings.
			IntPtr native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_headers);
				_members.StaticMethods.InvokeVoidMethod ("setBeaconHeaders.(Ljava/util/Map;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headers);
			}
		}

		/// <summary>
		/// <para>Sets the cookies for a specific domain.</para>
		/// </summary>
		/// <param name="cookieDomain">the cookie domain.</param>
		/// <returns>Result code.</returns>
		[global::Android.Runtime.Register ("setCookiesForDomain", "(Ljava/lang/String;)I", "")]
		public static unsafe int SetCookiesForDomain (string cookieDomain)
		{
			IntPtr native_cookieDomain = global::Android.Runtime.JNIEnv.NewString (cookieDomain);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cookieDomain);
				int __ret = _members.StaticMethods.InvokeInt32Method ("setCookiesForDomain.(Ljava/lang/String;)I", __args);
				return __ret;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cookieDomain);
			}
		}

		/// <summary>
		/// <para>The application can pass GPS Location information.</para>
		/// </summary>
		/// <param name="loc">Android Location Object.</param>
		/// <returns>Result Code.</returns>
		[global::Android.Runtime.Register ("setGpsLocation", "(Landroid/location/Location;)I", "")]
		public static unsafe int SetGpsLocation (global::Android.Locations.Location loc)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((loc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) loc).Handle);
				int __ret = _members.StaticMethods.InvokeInt32Method ("setGpsLocation.(Landroid/location/Location;)I", __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// <para>Stops Prisatix Mobile Agent.</para>
		/// </summary>
		[global::Android.Runtime.Register ("shutdown", "()V", "")]
		public static unsafe void Shutdown ()
		{
			try {
				_members.StaticMethods.InvokeVoidMethod ("shutdown.()V", null);
			} finally {
			}
		}

		/// <summary>
		/// <para>Starts Prisatix Mobile Agent with the given configuration.</para>
		/// </summary>
		/// <param name="context">Context of the application.</param>
		/// <param name="configuration">Configuration Object.</param>
		/// <returns>Result Code.</returns>
		[global::Android.Runtime.Register ("startup", "(Landroid/content/Context;Lcom/prisatix/android/agent/conf/Configuration;)I", "")]
		public static unsafe int Startup (global::Android.Content.Context context, global::EvnoVia.Conf.Configuration configuration)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both context and configuration are sent as Java null when null. No check is made
				// here before the agent starts.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				int __ret = _members.StaticMethods.InvokeInt32Method ("startup.(Landroid/content/Context;Lcom/prisatix/android/agent/conf/Configuration;)I", __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// <para>Tags the given connection with the request tag.</para>
		/// </summary>
		/// <param name="connection">the connection to tag.</param>
		/// <returns>Result code.</returns>
		[global::Android.Runtime.Register ("tagRequest", "(Ljava/net/HttpURLConnection;)I", "")]
		public static unsafe int TagRequest (global::Java.Net.HttpURLConnection connection)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
				int __ret = _members.StaticMethods.InvokeInt32Method ("tagRequest.(Ljava/net/HttpURLConnection;)I", __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Every JNI lookup in this class goes through this table, and its class name must match
		/// the Register attribute on the type. Each lookup key below is the Java method name, a
		/// dot, then its JNI signature. A key that matches no Java method fails only when it is
		/// called.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/prisatix/android/agent/Prisatix", typeof (Prisatix));

		// The following are fields from: com.prisatix.android.agent.Prisatix

		/// <summary>
		///  Deprecated.
		/// </summary>
		[global::Android.Runtime.Register ("DTX_CaptureOff")]
		[System.Obsolete ("deprecated")]
		public const int DTXCaptureOff = (int) 1;

		/// <summary>
		///  Deprecated.
		/// </summary>
		[global::Android.Runtime.Register ("DTX_CaptureOn")]
		[System.Obsolete ("deprecated")]
		public const int DTXCaptureOn = (int) 2;

		/// <summary>
		///  Error Code, that the action was not found.
		/// </summary>
		[global::Android.Runtime.Register ("DTX_Error_ActionNotFound")]
		[System.Obsolete ("deprecated")]
		public const int DTXErrorActionNotFound = (int) -4;

		/// <summary>
		///  Error Code, the given parameters are invalid.
		/// </summary>
		[global::Android.Runtime.Register ("DTX_Error_InvalidParameter")]
		[System.Obsolete ("deprecated")]
		public const int DTXErrorInvalidParameter = (int) -5;

		/// <summary>
		///  Error Code, if the agent was not started yet.
		/// </summary>
		[global::Android.Runtime.Register ("DTX_Error_NotInitialized")]
		[System.Obsolete ("deprecated")]
		public const int DTXErrorNotInitialized = (int) -1;

		/// <summary>
		///  Error Code, if the related user action is already ended.
		/// </summary>
		[global::Android.Runtime.Register ("DTX_Error_ActionEnded")]
		[System.Obsolete ("deprecated")]
		public const int DTXErrorActionEnded = (int) -6;

		/// <summary>
		///  Deprecated.
		/// </summary>
		[global::Android.Runtime.Register ("DTX_ReportErrorOff")]
		[System.Obsolete ("deprecated")]
		public const int DTXReportErrorOff = (int) -8;
	}
}
