/*
 * Declares managed forms of two Java listener interfaces. The first receives the app moving to
 * background or foreground and is the type LcUtility.RegisterAppStateListener accepts. The second
 * receives an action being left.
 */
using System;
using Android.Runtime;
using Java.Interop;
using EvnoVia;

namespace EvnoVia.Intf
{
    [Register("com/prisatix/android/agent/intf/AppStateListener", "", "EvnoVia.Intf.IAppStateListenerInvoker")]
    public interface IAppStateListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("onAppGoesBg", "()V", "GetOnAppGoesBgHandler:EvnoVia.Intf.IAppStateListenerInvoker, Prisatix.OneAgent.Android")]
        void OnAppGoesBg();

        [Register("onAppGoesFg", "()V", "GetOnAppGoesFgHandler:EvnoVia.Intf.IAppStateListenerInvoker, Prisatix.OneAgent.Android")]
        void OnAppGoesFg();
    }

    [Register("com/prisatix/android/agent/intf/DTXActionListener", "", "EvnoVia.Intf.IDTXActionListenerInvoker")]
    public interface IDTXActionListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The parameter is the concrete DTXActionImpl type, matching the Java signature, rather
        /// than the IDTXAction interface.
        /// </summary>
        [Register("onLeaveAction", "(Lcom/prisatix/android/agent/DTXActionImpl;)V", "GetOnLeaveAction_Lcom_evnovia_agent_DTXActionImpl_Handler:EvnoVia.Intf.IDTXActionListenerInvoker, Prisatix.OneAgent.Android")]
        void OnLeaveAction(DTXActionImpl action);
    }
}
