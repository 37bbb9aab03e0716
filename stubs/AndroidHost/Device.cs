// Stand-in for the Android device: loads the app assembly, creates its [Application] class, starts activities,
// and takes the user's input (tap, type, back, wait, offline/online), answering once the app is idle. The same
// class serves the command-line host (Program.cs) and tests.
using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Plugin.Connectivity;

namespace AndroidHost
{
    public sealed class Device
    {
        /// <summary>How long the app must stay without work before it counts as idle.</summary>
        private static readonly TimeSpan Quiet = TimeSpan.FromMilliseconds(50);
        private static readonly object Gate = new object();
        private static Device _instance;
        private static long _httpRequests;
        private static MeterListener _httpListener;

        private Device(Assembly app)
        {
            ApplicationType = app.GetTypes().FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute)) && typeof(Application).IsAssignableFrom(t));
            LauncherType = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        }

        /// <summary>The app's [Application] class, or null while it has none.</summary>
        public Type ApplicationType { get; }

        /// <summary>The activity marked MainLauncher = true, or null while there is none.</summary>
        public Type LauncherType { get; }

        /// <summary>The activity on top of the back stack (null when none is left).</summary>
        public Activity CurrentActivity => MainThread.Invoke(() => ActivityStack.Current);

        /// <summary>
        /// The device for the app assembly (ValvoZoDroidUI unless given), made once per process: the main thread is
        /// started and the app's [Application] class, if it has one, is created and its OnCreate run.
        /// </summary>
        public static Device Boot(Assembly app = null)
        {
            lock (Gate)
            {
                if (_instance == null)
                {
                    CountHttpRequests();
                    var device = new Device(app ?? Assembly.Load("ValvoZoDroidUI"));
                    MainThread.Start();
                    if (device.ApplicationType != null)
                    {
                        MainThread.Invoke(() =>
                        {
                            var application = (Application)Create(device.ApplicationType);
                            Application.Context = application;
                            application.OnCreate();
                        });
                    }
                    _instance = device;
                }
                _instance.WaitIdle();
                return _instance;
            }
        }

        /// <summary>Starts the MainLauncher activity as the only one on the back stack (older ones are destroyed).</summary>
        public Activity StartLauncher()
        {
            var activity = LauncherType ?? throw new InvalidOperationException("The app has no activity with MainLauncher = true");
            MainThread.Invoke(() => ActivityStack.Launch(null, new Intent(Application.Context, activity).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask), -1));
            WaitIdle();
            return CurrentActivity;
        }

        /// <summary>The visible tree: activity, then the windows shown over it (dialogs), then new toasts.</summary>
        public string Screen() => MainThread.Invoke(Render);

        /// <summary>
        /// Taps the n-th (from 1) visible view with that id name, or else showing that text, in the top window; the
        /// tap goes to the nearest clickable view from there up. False when that view is disabled (nothing happens).
        /// </summary>
        public bool Tap(string id, int n = 1)
        {
            var tapped = MainThread.Invoke(() =>
            {
                var view = Find(id, n);
                // The touch goes to the view, or to its nearest clickable parent when it takes no taps itself.
                for (var parent = view; parent != null; parent = parent.Parent as View)
                {
                    if (parent.Clickable)
                    {
                        view = parent;
                        break;
                    }
                }
                if (!view.Enabled)
                {
                    return false;
                }
                view.PerformClick();
                return true;
            });
            WaitIdle();
            return tapped;
        }

        /// <summary>Types the text into the visible text field with that id name (it replaces the text).</summary>
        public void Type(string id, string text)
        {
            MainThread.Invoke(() =>
            {
                var field = Find(id, 1) as EditText ?? throw new InvalidOperationException($"'{id}' is not a text field");
                field.RequestFocus();
                field.Text = text;
            });
            WaitIdle();
        }

        /// <summary>The keyboard's action key (e.g. Search, Done) on the visible text field with that id name.</summary>
        public void Ime(string id, ImeAction action)
        {
            MainThread.Invoke(() => (Find(id, 1) as TextView ?? throw new InvalidOperationException($"'{id}' is not a text field")).OnEditorAction(action));
            WaitIdle();
        }

        /// <summary>The back key: closes the top dialog or drop-down, else goes to the activity.</summary>
        public void Back()
        {
            MainThread.Invoke(() =>
            {
                var activity = ActivityStack.Current;
                var top = activity == null ? null : Android.App.Screen.Over(activity).LastOrDefault();
                switch (top?.Owner)
                {
                    case Dialog dialog:
                        dialog.OnBackPressed();
                        break;
                    case DropDownWindow dropDown:
                        dropDown.Dismiss();
                        break;
                    default:
                        activity?.OnBackPressed();
                        break;
                }
            });
            WaitIdle();
        }

        /// <summary>Lets the time pass (delayed posts run), then waits for the app to be idle.</summary>
        public void Wait(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            WaitIdle();
        }

        public void Offline() => SetConnected(false);

        public void Online() => SetConnected(true);

        /// <summary>
        /// Waits until the app is idle: no work queued on the main thread, no async-void method running, no HTTP
        /// request in flight and no thread-pool work queued, for a short quiet period. Delayed posts not yet due
        /// are not waited for. Exceptions that escaped the app's code on the main thread are thrown here.
        /// </summary>
        public void WaitIdle(TimeSpan? timeout = null)
        {
            var limit = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(30));
            var quietSince = DateTime.UtcNow;
            while (true)
            {
                var now = DateTime.UtcNow;
                if (MainThread.IsBusy || Interlocked.Read(ref _httpRequests) > 0 || ThreadPool.PendingWorkItemCount > 0)
                {
                    quietSince = now;
                }
                else if (now - quietSince >= Quiet)
                {
                    break;
                }
                if (now > limit)
                {
                    throw new TimeoutException("The app did not become idle");
                }
                Thread.Sleep(5);
            }
            var errors = MainThread.TakeErrors();
            if (errors.Count > 0)
            {
                throw new AggregateException("The app failed on its main thread", errors);
            }
        }

        private void SetConnected(bool connected)
        {
            MainThread.Invoke(() => ((DeviceConnectivity)CrossConnectivity.Current).IsConnected = connected);
            WaitIdle();
        }

        private static object Create(Type type)
        {
            var withHandle = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            return withHandle != null
                ? withHandle.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                : Activator.CreateInstance(type, true);
        }

        /// <summary>Counts the HTTP requests in flight through the runtime's own HttpClient metrics.</summary>
        private static void CountHttpRequests()
        {
            _httpListener = new MeterListener
            {
                InstrumentPublished = (instrument, listener) =>
                {
                    if (instrument.Meter.Name == "System.Net.Http" && instrument.Name == "http.client.active_requests")
                    {
                        listener.EnableMeasurementEvents(instrument);
                    }
                },
            };
            _httpListener.SetMeasurementEventCallback<long>((instrument, value, tags, state) => Interlocked.Add(ref _httpRequests, value));
            _httpListener.Start();
        }

        private View Find(string id, int n)
        {
            var activity = ActivityStack.Current ?? throw new InvalidOperationException("No activity is on the screen");
            var top = Android.App.Screen.Over(activity).LastOrDefault() ?? activity.Window;
            var shown = Shown(top.ContentParent).ToList();
            var matches = shown.Where(v => v.Id != 0 && AppResources.Name("Id", v.Id) == id).ToList();
            if (matches.Count == 0)
            {
                matches = shown.Where(v => (v as TextView)?.Text == id).ToList();
            }
            if (n < 1 || n > matches.Count)
            {
                throw new InvalidOperationException($"No view '{id}' ({n}) on the screen:\n{Render()}");
            }
            return matches[n - 1];
        }

        /// <summary>The visible views of the tree, parents before children.</summary>
        private static IEnumerable<View> Shown(View view)
        {
            if (!IsShown(view))
            {
                yield break;
            }
            yield return view;
            if (view is ViewGroup group)
            {
                foreach (var child in group.ShownChildren.SelectMany(Shown))
                {
                    yield return child;
                }
            }
        }

        /// <summary>Visible and not squashed to zero height (a row the app collapses that way), as the user sees it.</summary>
        private static bool IsShown(View view) => view.Visibility == ViewStates.Visible && view.LayoutParameters?.Height != 0;

        private static string Render()
        {
            var text = new StringBuilder();
            var activity = ActivityStack.Current;
            if (activity == null)
            {
                text.AppendLine("(no activity)");
            }
            else
            {
                text.AppendLine("activity " + activity.GetType().Name);
                RenderChildren(text, activity.Window.ContentParent, 1);
                foreach (var window in Android.App.Screen.Over(activity))
                {
                    text.AppendLine((window.Owner is Dialog ? "dialog " + window.Owner.GetType().Name : "drop-down"));
                    RenderChildren(text, window.ContentParent, 1);
                }
            }
            lock (Toast.Shown)
            {
                Toast.Shown.ForEach(t => text.AppendLine($"toast \"{t}\""));
                Toast.Shown.Clear();
            }
            return text.ToString();
        }

        private static void RenderChildren(StringBuilder text, ViewGroup parent, int depth)
        {
            foreach (var child in parent.ShownChildren.Where(IsShown))
            {
                text.Append(' ', depth * 2).AppendLine(Describe(child));
                if (child is ViewGroup group)
                {
                    RenderChildren(text, group, depth + 1);
                }
            }
        }

        /// <summary>Type, id name, text (or hint), checked and enabled state, image source.</summary>
        private static string Describe(View view)
        {
            var line = new StringBuilder(view.GetType().Name);
            if (view.Id != 0)
            {
                line.Append(" #").Append(view.Id == Android.Resource.Id.Text1 ? "text1" : AppResources.Name("Id", view.Id));
            }
            if (view is TextView textView)
            {
                if (textView.Text.Length > 0)
                {
                    line.Append(" \"").Append(textView.Text.Replace("\n", "\\n")).Append('"');
                }
                else if (!string.IsNullOrEmpty(textView.Hint))
                {
                    line.Append(" hint \"").Append(textView.Hint).Append('"');
                }
            }
            if (view is CompoundButton button)
            {
                line.Append(button.Checked ? " [checked]" : " [unchecked]");
            }
            if (!view.Enabled)
            {
                line.Append(" [disabled]");
            }
            if (view is ImageView image && image.ImageSource != null)
            {
                line.Append(" src ").Append(image.ImageSource switch
                {
                    int drawable => AppResources.Name("Drawable", drawable),
                    byte[] bytes => $"{bytes.Length} bytes",
                    var other => other.ToString(),
                });
            }
            return line.ToString();
        }
    }
}
