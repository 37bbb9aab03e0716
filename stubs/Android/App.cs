// Stand-in for Android.App: activities with their lifecycle and back stack, intent results, the application,
// dialogs shown in a window on top of their activity (date and time pickers take the value typed into their
// field), and the framework DialogFragment. Activity starts and finishes are posted to the main thread, as on
// Android; the device stand-in drives the rest.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// Only Canceled is defined here; Android's Result also has Ok (-1) and FirstUser (1).
    /// </summary>
    public enum Result
    {
        Canceled = 0,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }

        public SoftInput WindowSoftInputMode { get; set; }

        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [Register("android/app/Application")]
    public class Application : ContextWrapper
    {
        public Application() : base(null)
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The running application (set when the device stand-in creates it).</summary>
        public static Context Context { get; internal set; }

        public virtual void OnCreate()
        {
        }
    }

    [Register("android/app/Activity")]
    public class Activity : ContextThemeWrapper
    {
        private enum State { New, Created, Started, Resumed, Destroyed }

        private State _state;
        private FragmentManager _fragmentManager;

        public Activity() : base(null, 0)
        {
            Window = new Window(this, this);
        }

        /// <summary>
        /// Both arguments are ignored here and a new activity is built; in Xamarin.Android this
        /// constructor wraps the given Java object.
        /// </summary>
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : this()
        {
        }

        public Intent Intent { get; set; }

        public Window Window { get; }

        public FragmentManager FragmentManager => _fragmentManager ?? (_fragmentManager = new FragmentManager(this));

        public View CurrentFocus => View.Focused != null && View.Focused.IsDescendantOf(Window.DecorView) ? View.Focused : null;

        internal bool IsStarted => _state == State.Started || _state == State.Resumed;

        internal bool IsResumed => _state == State.Resumed;

        /// <summary>Who started this activity for a result, with which request code (-1: no result wanted).</summary>
        internal Activity Caller { get; set; }

        internal int RequestCode { get; set; } = -1;

        /// <summary>The request codes of the results waiting for this activity to come back to the top.</summary>
        internal List<int> PendingResults { get; } = new List<int>();

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void SetContentView(int layoutResID)
        {
            Window.ContentParent.RemoveAllViews();
            LayoutInflater.From(this).Inflate(layoutResID, Window.ContentParent, true);
        }

        public void AddContentView(View view, ViewGroup.LayoutParams layoutParams) => Window.ContentParent.AddView(view, layoutParams);

        public void RunOnUiThread(Action action)
        {
            if (MainThread.IsCurrent)
            {
                action();
            }
            else
            {
                MainThread.Post(action);
            }
        }

        public override void StartActivity(Intent intent) => ActivityStack.Launch(this, intent, -1);

        public void StartActivityForResult(Intent intent, int requestCode) => ActivityStack.Launch(this, intent, requestCode);

        public void Finish() => ActivityStack.Finish(this);

        public virtual void OnBackPressed() => Finish();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        internal void PerformCreate()
        {
            Plugin.CurrentActivity.CrossCurrentActivity.Follow(this);
            // OnCreate always gets null here, whereas Android passes the saved state when it
            // recreates an activity.
            OnCreate(null);
            _state = State.Created;
        }

        internal void PerformStart(bool restart)
        {
            if (_state == State.Created)
            {
                if (restart)
                {
                    OnRestart();
                }
                OnStart();
                _state = State.Started;
            }
        }

        internal void PerformResume()
        {
            if (_state == State.Started)
            {
                Plugin.CurrentActivity.CrossCurrentActivity.Follow(this);
                OnResume();
                _state = State.Resumed;
            }
        }

        internal void PerformPause()
        {
            if (_state == State.Resumed)
            {
                OnPause();
                _state = State.Started;
            }
        }

        internal void PerformStop()
        {
            PerformPause();
            if (_state == State.Started)
            {
                OnStop();
                _state = State.Created;
            }
        }

        internal void PerformDestroy()
        {
            PerformStop();
            if (_state == State.Created)
            {
                OnDestroy();
                _state = State.Destroyed;
            }
        }

        internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    /// <summary>The activities of the app, the top one on the screen.</summary>
    internal static class ActivityStack
    {
        private static readonly List<Activity> Stack = new List<Activity>();

        public static Activity Current => Stack.LastOrDefault();

        /// <summary>
        /// Creates the intent's activity on top, or as the only one with NewTask | ClearTask; a singleTop activity
        /// already on top stays the only one.
        /// </summary>
        public static void Launch(Activity from, Intent intent, int requestCode)
        {
            MainThread.Post(() =>
            {
                // Here a singleTop activity already on top simply drops the new intent, whereas
                // Android hands it to that activity's OnNewIntent.
                if (Current?.GetType() == intent.Component && ((ActivityAttribute)Attribute.GetCustomAttribute(intent.Component, typeof(ActivityAttribute)))?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop)
                {
                    return;
                }
                var activity = (Activity)Activator.CreateInstance(intent.Component, true);
                activity.Intent = intent;
                activity.Caller = requestCode >= 0 ? from : null;
                activity.RequestCode = requestCode;
                var previous = Current;
                // Only NewTask and ClearTask together are honoured here; other intent flags, such
                // as ClearTop, have no effect, unlike on Android.
                if (intent.Flags.HasFlag(ActivityFlags.NewTask | ActivityFlags.ClearTask))
                {
                    foreach (var old in Stack.AsEnumerable().Reverse().ToList())
                    {
                        Destroy(old);
                    }
                    Stack.Clear();
                    previous = null;
                }
                previous?.PerformPause();
                Stack.Add(activity);
                activity.PerformCreate();
                activity.PerformStart(false);
                activity.PerformResume();
                previous?.PerformStop();
            });
        }

        /// <summary>
        /// Removes the activity; the one below comes back unless the same handler started another on top of it. A
        /// caller gets the result (Canceled, no data: no activity of the app sets a result) just before it next
        /// comes back.
        /// </summary>
        public static void Finish(Activity activity)
        {
            MainThread.Post(() =>
            {
                var index = Stack.IndexOf(activity);
                if (index < 0)
                {
                    return;
                }
                Stack.RemoveAt(index);
                activity.PerformPause();
                var below = index == Stack.Count ? Current : null;
                if (activity.Caller != null && Stack.Contains(activity.Caller))
                {
                    activity.Caller.PendingResults.Add(activity.RequestCode);
                }
                MainThread.Post(() =>
                {
                    if (below != null && below == Current)
                    {
                        below.PerformStart(true);
                        below.PendingResults.ForEach(requestCode => below.DeliverResult(requestCode, Result.Canceled, null));
                        below.PendingResults.Clear();
                        below.PerformResume();
                    }
                    Destroy(activity);
                });
            });
        }

        private static void Destroy(Activity activity)
        {
            activity.PerformDestroy();
            Screen.Drop(activity);
        }
    }

    /// <summary>The windows shown on top of activities (dialogs, drop-downs), in the order shown.</summary>
    internal static class Screen
    {
        private static readonly List<Window> Shown = new List<Window>();

        public static void Show(Window window)
        {
            Shown.Remove(window);
            Shown.Add(window);
        }

        public static void Hide(Window window) => Shown.Remove(window);

        /// <summary>The windows shown over the activity, bottom first.</summary>
        public static List<Window> Over(Activity activity) => Shown.Where(w => ActivityOf(w.DecorView.Context) == activity).ToList();

        public static void Drop(Activity activity) => Shown.RemoveAll(w => ActivityOf(w.DecorView.Context) == activity);

        public static Activity ActivityOf(Context context)
        {
            while (context != null && !(context is Activity))
            {
                context = (context as ContextWrapper)?.BaseContext;
            }
            return context as Activity;
        }
    }

    [Register("android/app/Dialog")]
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private bool _created;
        private bool _cancelable = true;

        public Dialog(Context context) : this(context, 0)
        {
        }

        /// <summary>
        /// The theme is ignored here, whereas Android styles the dialog with it.
        /// </summary>
        public Dialog(Context context, int themeResId)
        {
            Context = context;
            Window = new Window(context, this);
        }

        public Context Context { get; }

        public Window Window { get; }

        public bool IsShowing { get; private set; }

        /// <summary>
        /// Always returns true and changes nothing here; Android applies the feature and needs the
        /// call to come before the content is set.
        /// </summary>
        public bool RequestWindowFeature(int featureId) => true;

        public void SetContentView(int layoutResID)
        {
            Window.ContentParent.RemoveAllViews();
            LayoutInflater.From(Context).Inflate(layoutResID, Window.ContentParent, true);
        }

        public void SetContentView(View view) => Window.SetContentView(view);

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public void SetCancelable(bool flag) => _cancelable = flag;

        /// <summary>The first show creates the dialog (OnCreate); it then stays on top until dismissed.</summary>
        public void Show()
        {
            if (IsShowing)
            {
                return;
            }
            if (!_created)
            {
                _created = true;
                OnCreate(null);
            }
            IsShowing = true;
            OnStart();
            Screen.Show(Window);
        }

        /// <summary>
        /// Only hides the window; Android's dismiss also runs the dialog's OnStop and its dismiss
        /// listener, which this stub lacks.
        /// </summary>
        public void Dismiss()
        {
            IsShowing = false;
            Screen.Hide(Window);
        }

        /// <summary>Back closes the dialog unless it was made not cancelable.</summary>
        public virtual void OnBackPressed()
        {
            if (_cancelable)
            {
                Dismiss();
            }
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>Called on every show, after the first show's OnCreate.</summary>
        protected virtual void OnStart()
        {
        }
    }

    [Register("android/app/AlertDialog")]
    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context)
        {
        }

        /// <summary>The picker's field with Cancel and OK under it; OK closes the dialog once set accepts the value.</summary>
        internal void SetPickerContent(View picker, Func<bool> set)
        {
            var content = new LinearLayout(Context);
            var cancel = new Button(Context) { Text = "Cancel" };
            var ok = new Button(Context) { Text = "OK" };
            cancel.Click += (sender, e) => Dismiss();
            ok.Click += (sender, e) =>
            {
                if (set())
                {
                    Dismiss();
                }
            };
            content.AddView(picker);
            content.AddView(cancel);
            content.AddView(ok);
            SetContentView(content);
        }
    }

    /// <summary>The date is typed into the picker's field (yyyy-MM-dd); OK hands it on with the month 0-11, as Android does.</summary>
    [Register("android/app/DatePickerDialog")]
    public class DatePickerDialog : AlertDialog
    {
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            var picker = new DatePicker(context, new DateTime(year, month + 1, dayOfMonth));
            SetPickerContent(picker, () =>
            {
                if (!DateTime.TryParseExact(picker.Field.Text.Trim(), DatePicker.Format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var date))
                {
                    return false;
                }
                listener?.OnDateSet(picker, date.Year, date.Month - 1, date.Day);
                return true;
            });
        }

        public interface IOnDateSetListener : IJavaObject
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }

    /// <summary>The time is typed into the picker's field (HH:mm, 0-23 hours); OK hands it on.</summary>
    [Register("android/app/TimePickerDialog")]
    public class TimePickerDialog : AlertDialog
    {
        /// <summary>
        /// is24HourView is ignored, so the field always takes HH:mm, whereas Android's picker shows
        /// a 12-hour clock when it is false.
        /// </summary>
        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            var picker = new TimePicker(context, new TimeSpan(hourOfDay, minute, 0));
            SetPickerContent(picker, () =>
            {
                if (!TimeSpan.TryParseExact(picker.Field.Text.Trim(), TimePicker.Format, System.Globalization.CultureInfo.InvariantCulture, out var time))
                {
                    return false;
                }
                listener?.OnTimeSet(picker, time.Hours, time.Minutes);
                return true;
            });
        }

        public interface IOnTimeSetListener : IJavaObject
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }

    [Register("android/app/FragmentManager")]
    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        internal Activity Activity { get; }
    }

    [Register("android/app/Fragment")]
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    [Register("android/app/DialogFragment")]
    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        /// <summary>Creates the fragment's dialog with its view and shows it on top (posted, as a commit is).</summary>
        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            MainThread.Post(() =>
            {
                OnCreate(null);
                Dialog = OnCreateDialog(null);
                var view = OnCreateView(LayoutInflater.From(Activity), null, null);
                if (view != null)
                {
                    Dialog.SetContentView(view);
                }
                Dialog.Show();
            });
        }
    }
}

namespace Android.Widget
{
    using Android.App;

    /// <summary>A list shown in a window on top (a spinner's drop-down, a popup menu).</summary>
    internal sealed class DropDownWindow
    {
        public DropDownWindow(Context context)
        {
            Window = new Window(context, this);
            Content = new LinearLayout(context);
            Window.SetContentView(Content);
        }

        public Window Window { get; }

        public LinearLayout Content { get; }

        public void Show() => Screen.Show(Window);

        public void Dismiss() => Screen.Hide(Window);
    }
}
