/*
 * Declares managed forms of two Java interfaces. One is an action that reports errors, events and
 * values, tags HTTP requests and exposes its request tag. The other is a segment that builds event
 * data. Each member's Register attribute names the Java method and signature it binds to, plus the
 * invoker handler that marshals calls to an underlying Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia
{
    [Register("com/prisatix/android/agent/DTXAction", "", "EvnoVia.IDTXActionInvoker")]
    public interface IDTXAction : IJavaObject, IDisposable, IJavaPeerable
    {
        string RequestTag
        {
            [Register("getRequestTag", "()Ljava/lang/String;", "GetGetRequestTagHandler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
            get;
        }

        string RequestTagHeader
        {
            [Register("getRequestTagHeader", "()Ljava/lang/String;", "GetGetRequestTagHeaderHandler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
            get;
        }

        /// <summary>
        /// Kept under Obsolete so callers get a compiler warning, matching the Java side's
        /// deprecation.
        /// </summary>
        [Obsolete("deprecated")]
        [Register("endVisit", "()I", "GetEndVisitHandler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int EndVisit();

        [Register("leaveAction", "()I", "GetLeaveActionHandler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int LeaveAction();

        /// <summary>
        /// Overloads map to distinct Java signatures, so the argument types pick which Java
        /// reportError runs: an int code here, a Throwable below.
        /// </summary>
        [Register("reportError", "(Ljava/lang/String;I)I", "GetReportError_Ljava_lang_String_IHandler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int ReportError(string errorName, int errorCode);

        [Register("reportError", "(Ljava/lang/String;Ljava/lang/Throwable;)I", "GetReportError_Ljava_lang_String_Ljava_lang_Throwable_Handler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int ReportError(string errorName, Java.Lang.Throwable throwable);

        [Register("reportEvent", "(Ljava/lang/String;)I", "GetReportEvent_Ljava_lang_String_Handler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int ReportEvent(string eventName);

        /// <summary>
        /// Three reportValue overloads keyed by the value's Java type: a double, an int or a
        /// string.
        /// </summary>
        [Register("reportValue", "(Ljava/lang/String;D)I", "GetReportValue_Ljava_lang_String_DHandler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int ReportValue(string valueName, double value);

        [Register("reportValue", "(Ljava/lang/String;I)I", "GetReportValue_Ljava_lang_String_IHandler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int ReportValue(string valueName, int value);

        [Register("reportValue", "(Ljava/lang/String;Ljava/lang/String;)I", "GetReportValue_Ljava_lang_String_Ljava_lang_String_Handler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int ReportValue(string valueName, string value);

        /// <summary>
        /// Takes a Java HttpURLConnection, so the request to tag must already exist as a Java
        /// connection object.
        /// </summary>
        [Register("tagRequest", "(Ljava/net/HttpURLConnection;)I", "GetTagRequest_Ljava_net_HttpURLConnection_Handler:EvnoVia.IDTXActionInvoker, Prisatix.OneAgent.Android")]
        int TagRequest(Java.Net.HttpURLConnection connection);
    }

    [Register("com/prisatix/android/agent/Segment", "", "EvnoVia.ISegmentInvoker")]
    public interface ISegment : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Returns a Java StringBuilder rather than a managed string, so callers append to or
        /// convert the Java object themselves.
        /// </summary>
        [Register("createEventData", "()Ljava/lang/StringBuilder;", "GetCreateEventDataHandler:EvnoVia.ISegmentInvoker, Prisatix.OneAgent.Android")]
        Java.Lang.StringBuilder CreateEventData();
    }
}
