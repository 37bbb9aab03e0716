/*
 * Declares the managed form of a Java crash callback that receives the crashing thread, its
 * throwable and a timestamp.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace EvnoVia.Crash
{
    [Register("com/prisatix/android/agent/crash/CrashListener", "", "EvnoVia.Crash.ICrashListenerInvoker")]
    public interface ICrashListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The timestamp arrives as a Java long, mapped to a C# long.
        /// </summary>
        [Register("notifyCrash", "(Ljava/lang/Thread;Ljava/lang/Throwable;J)V", "GetNotifyCrash_Ljava_lang_Thread_Ljava_lang_Throwable_JHandler:EvnoVia.Crash.ICrashListenerInvoker, Prisatix.OneAgent.Android")]
        void NotifyCrash(Java.Lang.Thread thread, Java.Lang.Throwable throwable, long timestamp);
    }
}
