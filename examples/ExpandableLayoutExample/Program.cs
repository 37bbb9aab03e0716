// Example of the expandable layout binding (005): a layout with two rows (120 and 80 high) expands, collapses to its first
// row and toggles, printing its state and what its listener hears.
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Com.Github.Brarilio.Expandablelayout;

namespace ExpandableLayoutExample
{
    public static class Program
    {
        public static void Main()
        {
            var context = new Application();
            var layout = new ExpandableLinearLayout(context);
            // Both rows fill the parent's width and get fixed heights of 120 and 80.
            layout.AddView(new TextView(context), new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, 120));
            layout.AddView(new TextView(context), new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, 80));
            // The listener is set before the first Expand, so it hears every open and close that
            // follows.
            layout.SetListener(new Listener());
            layout.SetDuration(150);
            Print("Created", layout);

            layout.Expand();
            Print("Expanded", layout);

            // The close index is set before Collapse, so this collapse is the first one to see it.
            layout.SetClosePositionIndex(0);
            layout.Collapse();
            Print("Collapsed to the first row", layout);

            layout.Toggle();
            Print("Toggled", layout);
        }

        private static void Print(string step, ExpandableLinearLayout layout)
        {
            Console.WriteLine($"{step}: expanded {layout.Expanded}, position {layout.CurrentPosition}, close position {layout.ClosePosition}");
        }

        /// <summary>
        /// Listener derives from Java.Lang.Object so that it has a Java peer the Java layout can
        /// call back. A plain C# class implementing the interface would have no peer.
        /// </summary>
        private sealed class Listener : Java.Lang.Object, IExpandableLayoutListener
        {
            public void OnOpened() => Console.WriteLine("  listener: opened");

            public void OnClosed() => Console.WriteLine("  listener: closed");
        }
    }
}
