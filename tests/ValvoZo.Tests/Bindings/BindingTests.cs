/*
 * Calls the two binding libraries directly, with no device or backend, so this class is outside
 * the Device collection. One test checks that the layout's expanded state and its listener follow
 * each change in order; the other checks the agent's returned codes, the recorded error and the
 * thread's current action.
 */
using System.Collections.Generic;
using Android.App;
using Com.Github.Brarilio.Expandablelayout;
using EvnoVia;
using Xunit;
using Agent = JavaLibraries.PrisatixAgent;

namespace ValvoZo.Tests.Bindings
{
    /// <summary>Calls through the binding libraries (004, 005) reach their Java-library replacements on the stand-in Java VM.</summary>
    public class BindingTests
    {
        [Fact]
        public void ExpandingTheLayoutReadsBackExpandedAndTellsTheListener()
        {
            var layout = new ExpandableLinearLayout(new Application());
            var listener = new Listener();
            layout.SetListener(listener);

            layout.Expand();
            Assert.True(layout.Expanded);
            layout.Toggle();
            Assert.False(layout.Expanded);
            Assert.Equal(new[] { "opened", "closed" }, listener.Heard);
        }

        [Fact]
        public void AfterStartupTheAgentCapturesAndKeepsAnErrorReportedInAnAction()
        {
            Prisatix.Startup(new Application(), null);
            Assert.Equal(2, Prisatix.CaptureStatus);

            var action = Prisatix.EnterAction("Load objectives");
            Assert.Equal(2, action.ReportError("Objectives not loaded", 520));

            var error = Assert.IsType<Agent.ErrorSegment>(Assert.Single(Agent.Prisatix.Events));
            Assert.Equal(("Objectives not loaded", "520"), (error.Name, error.Reason));
            // Reporting the error leaves the entered action current on this thread; Shutdown then
            // ends the agent's static session.
            Assert.Same(action, ActionThreadLocal.CurrentAction);
            Prisatix.Shutdown();
        }

        /// <summary>
        /// Deriving from Java.Lang.Object gives the listener the Java peer the bound interface
        /// needs; Heard keeps each callback in call order.
        /// </summary>
        private sealed class Listener : Java.Lang.Object, IExpandableLayoutListener
        {
            public List<string> Heard { get; } = new List<string>();

            public void OnOpened() => Heard.Add("opened");

            public void OnClosed() => Heard.Add("closed");
        }
    }
}
