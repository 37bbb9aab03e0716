// Stand-in for the Java library com.prisatix.android.agent, the Prisatix mobile monitoring agent that 004_EvnoVia binds:
// the classes and methods the binding calls, registered in the stand-in Java VM. The agent keeps what it is told: startup
// and shutdown, the capture status, the actions entered and left, the events, values and errors reported, the identified
// user, the app going to the background. There is no monitoring server here: flushing moves the kept events to Sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Runtime;

namespace JavaLibraries.PrisatixAgent
{
    [JavaClass("com/prisatix/android/agent/Prisatix")]
    public class Prisatix
    {
        // Result codes, the binding's constants: a call taken answers the capture status, else a negative error.
        public const int CaptureOn = 2;
        public const int ErrorNotInitialized = -1;
        public const int ErrorInvalidParameter = -5;
        public const int ErrorActionEnded = -6;

        public static int CaptureStatus { get; private set; } = ErrorNotInitialized;

        public static int Visit { get; private set; }

        public static bool CrashReportingOptedIn { get; private set; }

        public static object DataCollectionLevel { get; private set; }

        public static string User { get; private set; }

        public static bool InBackground { get; private set; }

        public static IDictionary<string, string> BeaconHeaders { get; private set; }

        public static string CookieDomain { get; private set; }

        public static object GpsLocation { get; private set; }

        public static List<DTXActionImpl> Actions { get; } = new List<DTXActionImpl>();

        /// <summary>The events, values and errors reported and not flushed yet.</summary>
        public static List<CustomSegment> Events { get; } = new List<CustomSegment>();

        public static List<CustomSegment> Sent { get; } = new List<CustomSegment>();

        private static bool Started => CaptureStatus != ErrorNotInitialized;

        [JavaMethod("<init>", "()V")]
        private void Init()
        {
        }

        /// <summary>Starts capturing, with the agent's defaults where no configuration is given; a start is a new visit.</summary>
        [JavaMethod("startup", "(Landroid/content/Context;Lcom/prisatix/android/agent/conf/Configuration;)I")]
        private static int Startup(object context, object configuration)
        {
            if (!Started)
            {
                Visit++;
                CaptureStatus = CaptureOn;
            }
            return CaptureStatus;
        }

        [JavaMethod("shutdown", "()V")]
        private static void Shutdown()
        {
            ActionThreadLocal.CloseAll();
            CaptureStatus = ErrorNotInitialized;
        }

        [JavaMethod("getCaptureStatus", "()I")]
        private static int GetCaptureStatus() => CaptureStatus;

        [JavaMethod("isCrashReportingOptedIn", "()Z")]
        private static bool IsCrashReportingOptedIn() => CrashReportingOptedIn;

        [JavaMethod("setCrashReportingOptedIn", "(Z)V")]
        [JavaMethod("enableCrashReporting", "(Z)V")]
        private static void SetCrashReportingOptedIn(bool optedIn) => CrashReportingOptedIn = optedIn;

        [JavaMethod("getDataCollectionLevel", "()Lcom/prisatix/android/agent/conf/DataCollectionLevel;")]
        private static object GetDataCollectionLevel() => DataCollectionLevel;

        [JavaMethod("setDataCollectionLevel", "(Lcom/prisatix/android/agent/conf/DataCollectionLevel;)V")]
        private static void SetDataCollectionLevel(object level) => DataCollectionLevel = level;

        [JavaMethod("getRequestTag", "()Ljava/lang/String;")]
        private static string GetRequestTag() => RequestTag(ActionThreadLocal.GetCurrentAction());

        [JavaMethod("getRequestTagHeader", "()Ljava/lang/String;")]
        internal static string GetRequestTagHeader() => "x-prisatix";

        /// <summary>The tag a web request carries to be matched with the visit and the action it was made in.</summary>
        internal static string RequestTag(DTXActionImpl action) => Started ? $"{Visit}_{action?.Id ?? 0}" : null;

        [JavaMethod("endVisit", "()I")]
        internal static int EndVisit()
        {
            if (!Started)
            {
                return ErrorNotInitialized;
            }
            ActionThreadLocal.CloseAll();
            Visit++;
            return CaptureStatus;
        }

        [JavaMethod("enterAction", "(Ljava/lang/String;)Lcom/prisatix/android/agent/DTXAction;")]
        private static DTXActionImpl EnterAction(string name) => EnterAction(name, null);

        /// <summary>A new action, current on this thread until it is left; none while the agent is not capturing.</summary>
        [JavaMethod("enterAction", "(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)Lcom/prisatix/android/agent/DTXAction;")]
        private static DTXActionImpl EnterAction(string name, DTXActionImpl parent)
        {
            if (CaptureStatus != CaptureOn || string.IsNullOrEmpty(name))
            {
                return null;
            }
            var action = new DTXActionImpl(name, parent);
            lock (Actions)
            {
                Actions.Add(action);
            }
            ActionThreadLocal.Enter(action);
            return action;
        }

        [JavaMethod("flushEvents", "()V")]
        private static void FlushEvents()
        {
            lock (Events)
            {
                Sent.AddRange(Events);
                Events.Clear();
            }
        }

        [JavaMethod("getWebRequestTiming", "(Ljava/lang/String;)Lcom/prisatix/android/agent/WebRequestTiming;")]
        private static WebRequestTiming GetWebRequestTiming(string url) => Started && url != null ? new WebRequestTiming(url, GetRequestTag()) : null;

        [JavaMethod("getWebRequestTiming", "(Ljava/net/HttpURLConnection;)Lcom/prisatix/android/agent/WebRequestTiming;")]
        private static WebRequestTiming GetWebRequestTiming(object connection) => Started && connection != null ? new WebRequestTiming(connection, GetRequestTag()) : null;

        [JavaMethod("identifyUser", "(Ljava/lang/String;)I")]
        private static int IdentifyUser(string email)
        {
            if (!Started)
            {
                return ErrorNotInitialized;
            }
            User = email;
            return CaptureStatus;
        }

        [JavaMethod("identifyUser", "(Ljava/lang/String;Lcom/prisatix/android/agent/DTXAction;)I")]
        private static int IdentifyUser(string email, DTXActionImpl action) => action != null && action.Ended ? ErrorActionEnded : IdentifyUser(email);

        [JavaMethod("pause", "()I")]
        private static int Pause() => GoToBackground(true);

        [JavaMethod("resume", "()I")]
        private static int Resume() => GoToBackground(false);

        [JavaMethod("reportError", "(Ljava/lang/String;I)I")]
        private static int ReportError(string error, int code) => Report(new ErrorSegment(error, CurrentActionId, code.ToString(), null));

        [JavaMethod("reportError", "(Ljava/lang/String;Ljava/lang/Throwable;)I")]
        private static int ReportError(string error, object throwable) => Report(new ErrorSegment(error, CurrentActionId, null, throwable));

        [JavaMethod("setBeaconHeaders", "(Ljava/util/Map;)V")]
        private static void SetBeaconHeaders(IDictionary<string, string> headers) => BeaconHeaders = headers;

        [JavaMethod("setCookiesForDomain", "(Ljava/lang/String;)I")]
        private static int SetCookiesForDomain(string domain)
        {
            if (!Started)
            {
                return ErrorNotInitialized;
            }
            CookieDomain = domain;
            return CaptureStatus;
        }

        [JavaMethod("setGpsLocation", "(Landroid/location/Location;)I")]
        private static int SetGpsLocation(object location)
        {
            if (!Started)
            {
                return ErrorNotInitialized;
            }
            GpsLocation = location;
            return CaptureStatus;
        }

        /// <summary>A connection is tagged when it is made; there is none to tag without one.</summary>
        [JavaMethod("tagRequest", "(Ljava/net/HttpURLConnection;)I")]
        internal static int TagRequest(object connection) => !Started ? ErrorNotInitialized : connection == null ? ErrorInvalidParameter : CaptureStatus;

        internal static int Report(CustomSegment segment)
        {
            if (!Started)
            {
                return ErrorNotInitialized;
            }
            if (string.IsNullOrEmpty(segment.Name))
            {
                return ErrorInvalidParameter;
            }
            lock (Events)
            {
                Events.Add(segment);
            }
            return CaptureStatus;
        }

        private static int CurrentActionId => ActionThreadLocal.GetCurrentAction()?.Id ?? 0;

        private static int GoToBackground(bool background)
        {
            if (!Started)
            {
                return ErrorNotInitialized;
            }
            InBackground = background;
            LcUtility.Instance.TellListeners(background);
            return CaptureStatus;
        }
    }

    [JavaClass("com/prisatix/android/agent/DTXActionImpl")]
    public sealed class DTXActionImpl
    {
        private static int _lastId;

        internal DTXActionImpl(string name, DTXActionImpl parent)
        {
            Name = name;
            Parent = parent;
            Id = Interlocked.Increment(ref _lastId);
        }

        public int Id { get; }

        public string Name { get; }

        public DTXActionImpl Parent { get; }

        public bool Ended { get; private set; }

        [JavaMethod("leaveAction", "()I")]
        internal int LeaveAction()
        {
            if (Ended)
            {
                return Prisatix.ErrorActionEnded;
            }
            Ended = true;
            ActionThreadLocal.Leave(this);
            return Prisatix.CaptureStatus;
        }

        [JavaMethod("reportEvent", "(Ljava/lang/String;)I")]
        private int ReportEvent(string name) => Report(new CustomSegment(name, Id, EventType.Event, null));

        [JavaMethod("reportValue", "(Ljava/lang/String;D)I")]
        private int ReportValue(string name, double value) => Report(new CustomSegment(name, Id, EventType.Value, value));

        [JavaMethod("reportValue", "(Ljava/lang/String;I)I")]
        private int ReportValue(string name, int value) => Report(new CustomSegment(name, Id, EventType.Value, value));

        [JavaMethod("reportValue", "(Ljava/lang/String;Ljava/lang/String;)I")]
        private int ReportValue(string name, string value) => Report(new CustomSegment(name, Id, EventType.Value, value));

        [JavaMethod("reportError", "(Ljava/lang/String;I)I")]
        private int ReportError(string name, int code) => Report(new ErrorSegment(name, Id, code.ToString(), null));

        [JavaMethod("reportError", "(Ljava/lang/String;Ljava/lang/Throwable;)I")]
        private int ReportError(string name, object throwable) => Report(new ErrorSegment(name, Id, null, throwable));

        [JavaMethod("tagRequest", "(Ljava/net/HttpURLConnection;)I")]
        private int TagRequest(object connection) => Ended ? Prisatix.ErrorActionEnded : Prisatix.TagRequest(connection);

        [JavaMethod("endVisit", "()I")]
        private int EndVisit() => Prisatix.EndVisit();

        [JavaMethod("getRequestTag", "()Ljava/lang/String;")]
        private string GetRequestTag() => Prisatix.RequestTag(this);

        [JavaMethod("getRequestTagHeader", "()Ljava/lang/String;")]
        private string GetRequestTagHeader() => Prisatix.GetRequestTagHeader();

        private int Report(CustomSegment segment) => Ended ? Prisatix.ErrorActionEnded : Prisatix.Report(segment);
    }

    /// <summary>The actions entered on each thread and not left yet; the last one is the thread's current action.</summary>
    [JavaClass("com/prisatix/android/agent/ActionThreadLocal")]
    public sealed class ActionThreadLocal
    {
        [ThreadStatic]
        private static List<DTXActionImpl> _open;

        private static List<DTXActionImpl> Open => _open ?? (_open = new List<DTXActionImpl>());

        [JavaMethod("<init>", "()V")]
        private void Init()
        {
        }

        [JavaMethod("getCurrentAction", "()Lcom/prisatix/android/agent/DTXActionImpl;")]
        internal static DTXActionImpl GetCurrentAction() => Open.LastOrDefault(action => !action.Ended);

        [JavaMethod("closeAll", "()V")]
        internal static void CloseAll()
        {
            foreach (var action in Open.ToList())
            {
                action.LeaveAction();
            }
            Open.Clear();
        }

        internal static void Enter(DTXActionImpl action) => Open.Add(action);

        internal static void Leave(DTXActionImpl action) => Open.Remove(action);
    }

    [JavaClass("com/prisatix/android/agent/EventType")]
    public sealed class EventType
    {
        public static readonly EventType Event = new EventType("EVENT");
        public static readonly EventType Value = new EventType("VALUE");
        public static readonly EventType Error = new EventType("ERROR");

        private readonly string _name;

        private EventType(string name)
        {
            _name = name;
        }

        public override string ToString() => _name;
    }

    /// <summary>One reported event, value or error. Its fields are the Java fields the binding reads and writes.</summary>
    [JavaClass("com/prisatix/android/agent/CustomSegment")]
    public class CustomSegment
    {
        public string Name;
        public int ActionId;
        public EventType Type;
        public object Value;
        public long Timestamp;

        internal CustomSegment()
        {
        }

        internal CustomSegment(string name, int actionId, EventType type, object value)
        {
            Name = name;
            ActionId = actionId;
            Type = type;
            Value = value;
            Timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }

    [JavaClass("com/prisatix/android/agent/ErrorSegment")]
    public class ErrorSegment : CustomSegment
    {
        public string Reason;
        public string Stacktrace;
        public string ExceptionName;

        internal ErrorSegment()
        {
        }

        /// <summary>An error with its code as the reason, or with what the throwable says.</summary>
        internal ErrorSegment(string name, int actionId, string reason, object throwable) : base(name, actionId, EventType.Error, null)
        {
            Reason = reason ?? throwable?.ToString();
            ExceptionName = throwable?.GetType().FullName;
            Stacktrace = (throwable as Exception)?.StackTrace;
        }

        [JavaMethod("<init>", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V")]
        private void Init(string reason, string stacktrace, string exceptionName, string name, long timestamp) => Init(name, 0, EventType.Error, reason, stacktrace, exceptionName, timestamp);

        [JavaMethod("<init>", "(Ljava/lang/String;ILcom/prisatix/android/agent/EventType;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)V")]
        private void Init(string name, int actionId, EventType type, string reason, string stacktrace, string exceptionName, long timestamp)
        {
            Name = name;
            ActionId = actionId;
            Type = type;
            Reason = reason;
            Stacktrace = stacktrace;
            ExceptionName = exceptionName;
            Timestamp = timestamp;
        }
    }

    [JavaClass("com/prisatix/android/agent/WebRequestTiming")]
    public sealed class WebRequestTiming
    {
        internal WebRequestTiming(object request, string requestTag)
        {
            Request = request;
            RequestTag = requestTag;
        }

        /// <summary>The URL or the connection timed.</summary>
        public object Request { get; }

        public string RequestTag { get; }
    }

    /// <summary>The lifecycle context: its capture mode and the lifecycle action under way (none starts here: no Java activity runs).</summary>
    [JavaClass("com/prisatix/android/app/LcContext")]
    public sealed class LcContext
    {
        public static LcContext Instance { get; private set; }

        public bool CaptureMode { get; private set; }

        public bool ForceClosingActions { get; private set; }

        public object CurrentAction { get; private set; }

        public LcCallbacks Callbacks { get; } = new LcCallbacks();

        [JavaMethod("<init>", "(Landroid/content/Context;Z)V")]
        private void Init(object context, bool captureMode)
        {
            CaptureMode = captureMode;
            Instance = this;
        }

        [JavaMethod("getInstance", "()Lcom/prisatix/android/app/LcContext;")]
        private static LcContext GetInstance() => Instance;

        [JavaMethod("getActivityLcCallbacks", "()Lcom/prisatix/android/app/LcCallbacks;")]
        private LcCallbacks GetActivityLcCallbacks() => Callbacks;

        [JavaMethod("getCaptureMode", "()Z")]
        private bool GetCaptureMode() => CaptureMode;

        [JavaMethod("setCaptureMode", "(Z)V")]
        private void SetCaptureMode(bool captureMode) => CaptureMode = captureMode;

        [JavaMethod("getCurrentAction", "()Lcom/prisatix/android/agent/LcAction;")]
        private object GetCurrentAction() => CurrentAction;

        [JavaMethod("isForceClosingActions", "()Z")]
        private bool IsForceClosingActions() => ForceClosingActions;

        [JavaMethod("isLifecycleInEffect", "()Z")]
        private bool IsLifecycleInEffect() => CurrentAction != null;

        [JavaMethod("cleanUpAppStart", "(Lcom/prisatix/android/agent/LcAction;)V")]
        [JavaMethod("cleanUpDisplay", "(Lcom/prisatix/android/agent/LcAction;)V")]
        private void CleanUp(object action)
        {
            if (action == CurrentAction)
            {
                CurrentAction = null;
            }
        }

        [JavaMethod("forceCloseActiveActions", "(Ljava/lang/String;)V")]
        private void ForceCloseActiveActions(string reason)
        {
            ForceClosingActions = true;
            ActionThreadLocal.CloseAll();
            ForceClosingActions = false;
        }

        [JavaMethod("resetLifecycleData", "()V")]
        private void ResetLifecycleData() => CurrentAction = null;
    }

    [JavaClass("com/prisatix/android/app/LcCallbacks")]
    public sealed class LcCallbacks
    {
    }

    /// <summary>The activities shown (none here: no Java activity runs) and the listeners told when the app changes ground.</summary>
    [JavaClass("com/prisatix/android/app/LcUtility")]
    public sealed class LcUtility
    {
        public static LcUtility Instance { get; } = new LcUtility();

        public string CurrentActivityName { get; private set; }

        public string PreviousActivityName { get; private set; }

        public List<object> Listeners { get; } = new List<object>();

        [JavaMethod("getInstance", "()Lcom/prisatix/android/app/LcUtility;")]
        private static LcUtility GetInstance() => Instance;

        [JavaMethod("getCurrentActivityName", "()Ljava/lang/String;")]
        private string GetCurrentActivityName() => CurrentActivityName;

        [JavaMethod("getPreviousActivityName", "()Ljava/lang/String;")]
        private string GetPreviousActivityName() => PreviousActivityName;

        [JavaMethod("registerAppStateListener", "(Lcom/prisatix/android/agent/intf/AppStateListener;)V")]
        private void RegisterAppStateListener(object listener)
        {
            if (listener != null)
            {
                lock (Listeners)
                {
                    Listeners.Add(listener);
                }
            }
        }

        internal void TellListeners(bool background)
        {
            object[] listeners;
            lock (Listeners)
            {
                listeners = Listeners.ToArray();
            }
            foreach (var listener in listeners)
            {
                JavaVM.CallMethod(listener, background ? "onAppGoesBg" : "onAppGoesFg", "()V");
            }
        }
    }

    [JavaClass("com/prisatix/android/app/ListActivity", Super = "android/app/ListActivity")]
    public class ListActivity
    {
        [JavaMethod("<init>", "()V")]
        private void Init()
        {
        }
    }
}
