// Stand-in for Android.Content (Context, Intent), Android.Content.PM, Android.Content.Res and Android.Util:
// contexts share the app's resources, an intent carries its target activity, flags and extras.
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.InputMethods;

namespace Android.Content
{
    [Register("android/content/Context")]
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract Resources Resources { get; }

        public abstract void StartActivity(Intent intent);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    [Register("android/content/ContextWrapper")]
    public class ContextWrapper : Context
    {
        private static readonly InputMethodManager InputMethods = new InputMethodManager();

        public ContextWrapper(Context baseContext)
        {
            BaseContext = baseContext;
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context BaseContext { get; }

        public Context ApplicationContext => (Context)Application.Context ?? this;

        /// <summary>
        /// Every wrapper returns the one shared Resources instance here rather than asking its base
        /// context.
        /// </summary>
        public override Resources Resources => Resources.App;

        public PackageManager PackageManager => PackageManager.App;

        public string PackageName => PackageManager.App.Package;

        /// <summary>
        /// Only the input method service is returned, and any other name gives null here. Android
        /// returns a system service for each of its known names.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == InputMethodService ? InputMethods : null;

        /// <summary>Started from outside an activity, the new activity goes on top of the current one.</summary>
        public override void StartActivity(Intent intent)
        {
            if (BaseContext != null)
            {
                BaseContext.StartActivity(intent);
            }
            else
            {
                ActivityStack.Launch(null, intent, -1);
            }
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTask = 0x8000,
        NewTask = 0x10000000,
    }

    [Register("android/content/Intent")]
    public class Intent : Java.Lang.Object
    {
        private Bundle _extras;

        /// <summary>
        /// The packageContext argument is ignored here. Android takes the component's package from
        /// it.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        internal Type Component { get; }

        public ActivityFlags Flags { get; private set; }

        /// <summary>Null until an extra is put, as on Android.</summary>
        public Bundle Extras => _extras;

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, long value) => Put(name, value);

        public string GetStringExtra(string name) => _extras?.GetString(name);

        public long GetLongExtra(string name, long defaultValue) => _extras == null ? defaultValue : _extras.GetLong(name, defaultValue);

        private Intent Put(string name, object value)
        {
            _extras = _extras ?? new Bundle();
            _extras.Values[name] = value;
            return this;
        }
    }

    public interface IDialogInterface : IJavaObject
    {
    }

    public interface IDialogInterfaceOnDismissListener : IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    public enum LaunchMode
    {
        SingleTop = 1,
    }

    [Register("android/content/pm/PackageInfo")]
    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }

    /// <summary>Answers for the app's own package, read from AndroidManifest.xml beside the app.</summary>
    [Register("android/content/pm/PackageManager")]
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager App = new PackageManager();

        internal string Package => AppResources.Manifest("package");

        /// <summary>
        /// The flags argument is ignored here, and only VersionName is filled in, whatever extra
        /// data Android would add for those flags.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            if (packageName != Package)
            {
                throw new NameNotFoundException(packageName);
            }
            return new PackageInfo { VersionName = AppResources.Manifest("versionName") };
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    [Register("android/content/res/Resources")]
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources App = new Resources();

        /// <summary>
        /// Density is fixed at 2 here, whereas Android takes it from the device's display.
        /// </summary>
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { Density = 2f };

        public Typeface GetFont(int id) => new Typeface(AppResources.Name("Font", id), TypefaceStyle.Normal);

        /// <summary>The app's resources by kind and name; the framework's own (package "android") are not held, so 0.</summary>
        public int GetIdentifier(string name, string defType, string defPackage) =>
            defPackage != "android" && AppResources.TryValue(char.ToUpperInvariant(defType[0]) + defType.Substring(1), name, out var id) ? id : 0;

        /// <summary>The stand-in holds no dimension resources (DESIGN §6).</summary>
        public int GetDimensionPixelSize(int id) => throw new InvalidOperationException("No dimension resource " + id);
    }

    [Register("android/content/res/ColorStateList")]
    public class ColorStateList : Java.Lang.Object
    {
        private ColorStateList(Color color)
        {
            DefaultColor = color.ToArgb();
        }

        public int DefaultColor { get; }

        public static ColorStateList ValueOf(Color color) => new ColorStateList(color);
    }
}

namespace Android.Util
{
    [Register("android/util/DisplayMetrics")]
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }
    }

    public interface IAttributeSet : IJavaObject
    {
    }
}
