/*
 * Declares the managed form of a Java callback interface that receives communication problems:
 * either a thrown error, or a failed response with its code, message and body.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia.Comm
{
    [Register("com/prisatix/android/agent/comm/CommunicationProblemListener", "", "EvnoVia.Comm.ICommunicationProblemListenerInvoker")]
    public interface ICommunicationProblemListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onError", "(Ljava/lang/Throwable;)V", "GetOnError_Ljava_lang_Throwable_Handler:EvnoVia.Comm.ICommunicationProblemListenerInvoker, Prisatix.OneAgent.Android")]
        void OnError(Java.Lang.Throwable throwable);

        /// <summary>
        /// Receives the numeric response code together with the response message and body as
        /// separate strings.
        /// </summary>
        [Register("onFailure", "(ILjava/lang/String;Ljava/lang/String;)V", "GetOnFailure_ILjava_lang_String_Ljava_lang_String_Handler:EvnoVia.Comm.ICommunicationProblemListenerInvoker, Prisatix.OneAgent.Android")]
        void OnFailure(int responseCode, string responseMessage, string responseBody);
    }
}
