// Example of the EvnoVia binding (004): starts the Prisatix agent, measures an action in it and prints what the agent answers.
using System;
using Android.App;
using EvnoVia;

namespace EvnoViaExample
{
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine($"Capture status before startup: {Prisatix.CaptureStatus}");
            // A newly built Application and a null configuration are passed; what gets printed is
            // whatever Startup returns.
            Console.WriteLine($"Startup: {Prisatix.Startup(new Application(), null)}");
            Console.WriteLine($"Capture status: {Prisatix.CaptureStatus}");

            var action = Prisatix.EnterAction("Load objectives");
            // ReferenceEquals compares .NET wrapper objects, so this prints true only when both
            // calls hand back the same wrapper instance.
            Console.WriteLine($"Entered action is the current one: {ReferenceEquals(action, ActionThreadLocal.CurrentAction)}");
            Console.WriteLine($"Request tag: {Prisatix.RequestTagHeader}: {action.RequestTag}");
            Console.WriteLine($"Report value: {action.ReportValue("objectives", 12)}");
            Console.WriteLine($"Report error: {action.ReportError("Objectives not loaded", 520)}");
            Console.WriteLine($"Identify user: {Prisatix.IdentifyUser("cmartin@valvozo.example")}");
            // LeaveAction runs twice so that both status codes are printed, the second for an
            // action that was already left.
            Console.WriteLine($"Leave action: {action.LeaveAction()}, leave it again: {action.LeaveAction()}");
            Console.WriteLine($"Report after leaving: {action.ReportEvent("late")}");

            Prisatix.Shutdown();
            Console.WriteLine($"Capture status after shutdown: {Prisatix.CaptureStatus}");
            // A static report is made after Shutdown to print what the agent answers once it has
            // stopped.
            Console.WriteLine($"Report error after shutdown: {Prisatix.ReportError("Not started", 1)}");
        }
    }
}
