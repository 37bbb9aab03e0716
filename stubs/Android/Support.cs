// Stand-in for the Android support libraries (Android.Support.V4 App/Content/View/Widget/OS/Hardware, V7 App/Widget,
// Constraints, Design): support fragments with their transactions and back stack, the fragment pager, the
// scroll view, the popup menu, ConstraintLayout, the text input views, and the fingerprint manager of a device
// without a fingerprint sensor.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    [Register("android/support/v4/app/Fragment")]
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        public Context Context => Activity;

        public Bundle Arguments { get; set; }

        public Resources Resources => Resources.App;

        public View View { get; internal set; }

        public string Tag { get; internal set; }

        internal int ContainerId { get; set; }

        internal ViewGroup ContainerView { get; set; }

        internal bool Created { get; set; }

        internal bool ViewCreated { get; set; }

        internal bool Started { get; set; }

        internal bool Resumed { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
        }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        /// <summary>The result comes back to this fragment's OnActivityResult through its activity.</summary>
        public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivityFromFragment(this, intent, requestCode);
    }

    [Register("android/support/v4/app/FragmentActivity")]
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager => _fragmentManager ?? (_fragmentManager = new FragmentManager(this));

        /// <summary>Back pops the fragment back stack first; with nothing to pop the activity finishes.</summary>
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
            {
                base.OnBackPressed();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.Dispatch(f => f.ViewCreated && !f.Started, f => { f.Started = true; f.OnStart(); });
        }

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.Dispatch(f => f.Started && !f.Resumed, f => { f.Resumed = true; f.OnResume(); });
        }

        protected override void OnPause()
        {
            SupportFragmentManager.Dispatch(f => f.Resumed, f => { f.Resumed = false; f.OnPause(); });
            base.OnPause();
        }

        protected override void OnStop()
        {
            SupportFragmentManager.Dispatch(f => f.Started, f => { f.Started = false; f.OnStop(); });
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            SupportFragmentManager.DestroyAll();
            base.OnDestroy();
        }

        /// <summary>A request code from a fragment carries the fragment's index in its high bits.</summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            var fragment = SupportFragmentManager.ForResult(requestCode >> 16);
            fragment?.OnActivityResult(requestCode & 0xFFFF, (int)resultCode, data);
        }

        internal void StartActivityFromFragment(Fragment fragment, Intent intent, int requestCode)
        {
            // Bits of requestCode above the low 16 are masked off here, where the support library
            // throws IllegalArgumentException for such a code. A requestCode of -1 also becomes a
            // result request here, while the support library starts the activity without one.
            StartActivityForResult(intent, (SupportFragmentManager.ResultIndex(fragment) << 16) + (requestCode & 0xFFFF));
        }
    }

    /// <summary>
    /// Runs transactions on the main thread after Commit, as Android does: each op creates, re-creates or
    /// destroys fragment views in their containers; a transaction added to the back stack is undone by a pop.
    /// </summary>
    [Register("android/support/v4/app/FragmentManager")]
    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        private readonly List<Fragment> _added = new List<Fragment>();
        private readonly List<FragmentTransaction> _backStack = new List<FragmentTransaction>();
        private readonly List<FragmentTransaction> _pending = new List<FragmentTransaction>();
        private readonly List<IOnBackStackChangedListener> _listeners = new List<IOnBackStackChangedListener>();
        private readonly List<Fragment> _forResult = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            _activity = activity;
        }

        public IList<Fragment> Fragments => _added.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public void AddOnBackStackChangedListener(IOnBackStackChangedListener listener) => _listeners.Add(listener);

        public void PopBackStack() => MainThread.Post(() => Pop());

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            return Pop();
        }

        public bool ExecutePendingTransactions()
        {
            var any = false;
            while (_pending.Count > 0)
            {
                var transaction = _pending[0];
                _pending.RemoveAt(0);
                Execute(transaction);
                any = true;
            }
            return any;
        }

        internal int Enqueue(FragmentTransaction transaction)
        {
            _pending.Add(transaction);
            MainThread.Post(() => ExecutePendingTransactions());
            return transaction.OnBackStack ? _backStack.Count : -1;
        }

        private void Execute(FragmentTransaction transaction)
        {
            foreach (var op in transaction.Ops)
            {
                switch (op.Command)
                {
                    case Command.Replace:
                        op.Removed = _added.Where(f => f.ContainerId == op.ContainerId && f != op.Fragment).ToList();
                        op.Removed.ForEach(f => Remove(f, transaction.OnBackStack));
                        Add(op.Fragment, op.ContainerId, null, op.Tag);
                        break;
                    case Command.Detach:
                        Detach(op.Fragment);
                        break;
                    case Command.Attach:
                        Attach(op.Fragment);
                        break;
                }
            }
            if (transaction.OnBackStack)
            {
                _backStack.Add(transaction);
                BackStackChanged();
            }
        }

        private bool Pop()
        {
            if (_backStack.Count == 0)
            {
                return false;
            }
            var transaction = _backStack[_backStack.Count - 1];
            _backStack.RemoveAt(_backStack.Count - 1);
            foreach (var op in Enumerable.Reverse(transaction.Ops))
            {
                switch (op.Command)
                {
                    case Command.Replace:
                        Remove(op.Fragment, false);
                        op.Removed.ForEach(f => Add(f, f.ContainerId, null, f.Tag));
                        break;
                    case Command.Detach:
                        Attach(op.Fragment);
                        break;
                    case Command.Attach:
                        Detach(op.Fragment);
                        break;
                }
            }
            BackStackChanged();
            return true;
        }

        private void BackStackChanged() => _listeners.ToList().ForEach(l => l.OnBackStackChanged());

        /// <summary>Adds the fragment to the container given, or to the view with the container id.</summary>
        internal void Add(Fragment fragment, int containerId, ViewGroup container, string tag)
        {
            fragment.Activity = _activity;
            fragment.ContainerId = containerId;
            fragment.ContainerView = container;
            fragment.Tag = tag ?? fragment.Tag;
            if (!_added.Contains(fragment))
            {
                _added.Add(fragment);
            }
            if (!fragment.Created)
            {
                fragment.Created = true;
                // The savedInstanceState argument is always null here, in OnCreateView and
                // OnViewCreated too. Android passes the saved state when a fragment is re-created.
                fragment.OnCreate(null);
            }
            CreateView(fragment);
        }

        private void CreateView(Fragment fragment)
        {
            if (fragment.ViewCreated)
            {
                return;
            }
            var container = fragment.ContainerView;
            if (container == null && fragment.ContainerId != 0)
            {
                // A missing container throws InvalidOperationException in this stub. The support
                // library throws Java's IllegalArgumentException with a similar message.
                container = _activity.FindViewById(fragment.ContainerId) as ViewGroup
                    ?? throw new InvalidOperationException($"No view found for id {AppResources.Name("Id", fragment.ContainerId)} for fragment {fragment.GetType().Name}");
            }
            var view = fragment.OnCreateView(LayoutInflater.From(_activity), container, null);
            fragment.View = view;
            fragment.ViewCreated = true;
            if (view != null)
            {
                container?.AddView(view);
                fragment.OnViewCreated(view, null);
            }
            if (_activity.IsStarted)
            {
                fragment.Started = true;
                fragment.OnStart();
            }
            if (_activity.IsResumed)
            {
                fragment.Resumed = true;
                fragment.OnResume();
            }
        }

        private void DestroyView(Fragment fragment)
        {
            if (fragment.Resumed)
            {
                fragment.Resumed = false;
                fragment.OnPause();
            }
            if (fragment.Started)
            {
                fragment.Started = false;
                fragment.OnStop();
            }
            if (fragment.ViewCreated)
            {
                fragment.ViewCreated = false;
                fragment.OnDestroyView();
                (fragment.View?.Parent as ViewGroup)?.RemoveView(fragment.View);
                fragment.View = null;
            }
        }

        /// <summary>Kept for the back stack, only the view goes; otherwise the fragment is destroyed.</summary>
        internal void Remove(Fragment fragment, bool keep)
        {
            DestroyView(fragment);
            _added.Remove(fragment);
            if (!keep && fragment.Created)
            {
                fragment.Created = false;
                fragment.OnDestroy();
                fragment.Activity = null;
            }
        }

        private void Detach(Fragment fragment)
        {
            DestroyView(fragment);
            _added.Remove(fragment);
        }

        private void Attach(Fragment fragment)
        {
            if (!_added.Contains(fragment))
            {
                _added.Add(fragment);
            }
            CreateView(fragment);
        }

        internal void Dispatch(Func<Fragment, bool> which, Action<Fragment> action)
        {
            foreach (var fragment in _added.Where(which).ToList())
            {
                action(fragment);
            }
        }

        internal void DestroyAll()
        {
            var kept = _backStack.SelectMany(t => t.Ops).SelectMany(o => (o.Removed ?? new List<Fragment>()).Append(o.Fragment));
            foreach (var fragment in _added.Concat(kept).Distinct().ToList())
            {
                Remove(fragment, false);
            }
        }

        internal int ResultIndex(Fragment fragment)
        {
            if (!_forResult.Contains(fragment))
            {
                _forResult.Add(fragment);
            }
            return _forResult.IndexOf(fragment) + 1;
        }

        internal Fragment ForResult(int index) => index > 0 && index <= _forResult.Count ? _forResult[index - 1] : null;

        public interface IOnBackStackChangedListener : IJavaObject
        {
            void OnBackStackChanged();
        }
    }

    internal enum Command
    {
        Replace,
        Detach,
        Attach,
    }

    [Register("android/support/v4/app/FragmentTransaction")]
    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        internal List<Op> Ops { get; } = new List<Op>();

        internal bool OnBackStack { get; private set; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => With(Command.Replace, fragment, containerViewId, tag);

        public FragmentTransaction Detach(Fragment fragment) => With(Command.Detach, fragment, 0, null);

        public FragmentTransaction Attach(Fragment fragment) => With(Command.Attach, fragment, 0, null);

        public FragmentTransaction AddToBackStack(string name)
        {
            OnBackStack = true;
            return this;
        }

        public int Commit() => _manager.Enqueue(this);

        private FragmentTransaction With(Command command, Fragment fragment, int containerId, string tag)
        {
            Ops.Add(new Op { Command = command, Fragment = fragment, ContainerId = containerId, Tag = tag });
            return this;
        }

        internal sealed class Op
        {
            public Command Command;
            public Fragment Fragment;
            public int ContainerId;
            public string Tag;
            public List<Fragment> Removed;
        }
    }

    /// <summary>Named by the app only in a using alias.</summary>
    [Register("android/support/v4/app/DialogFragment")]
    public class DialogFragment : Fragment
    {
    }

    /// <summary>Each page is a fragment added to the pager.</summary>
    [Register("android/support/v4/app/FragmentStatePagerAdapter")]
    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        private readonly FragmentManager _manager;

        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            _manager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            _manager.Add(fragment, container.Id, container, null);
            return fragment;
        }

        /// <summary>
        /// The page's fragment is destroyed with no saved state. FragmentStatePagerAdapter keeps
        /// each page's saved state and restores it when that page is instantiated again.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => _manager.Remove((Fragment)@object, false);

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}

namespace Android.Support.V4.Content
{
    using View = Android.Views.View;

    [Register("android/support/v4/content/ContextCompat")]
    public class ContextCompat : Java.Lang.Object
    {
        /// <summary>The colour's ARGB value from Resources/values/colors.xml.</summary>
        public static int GetColor(Context context, int id) => AppResources.Color(id);

        public static Drawable GetDrawable(Context context, int id) => new ResourceDrawable(id);
    }
}

namespace Android.Support.V4.View
{
    using Android.Views;
    using Java.Lang;

    [Register("android/support/v4/view/PagerAdapter")]
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);

        /// <summary>
        /// An adapter that does not override DestroyItem has it do nothing in this stub. The
        /// support library's PagerAdapter throws UnsupportedOperationException there.
        /// </summary>
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual void RestoreState(IParcelable state, ClassLoader loader)
        {
        }
    }

    /// <summary>
    /// Creates every page through the adapter (on the main thread after the adapter is set, as a layout pass
    /// does); the screen shows the current page only.
    /// </summary>
    [Register("android/support/v4/view/ViewPager")]
    public class ViewPager : ViewGroup
    {
        private readonly List<Java.Lang.Object> _pages = new List<Java.Lang.Object>();
        private PagerAdapter _adapter;
        private int _current;

        public ViewPager(Context context) : base(context)
        {
        }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                Clear();
                _adapter = value;
                if (value != null)
                {
                    MainThread.Post(() =>
                    {
                        if (_adapter == value)
                        {
                            Populate();
                        }
                    });
                }
            }
        }

        internal override IEnumerable<Android.Views.View> ShownChildren
        {
            get
            {
                var page = _current < _pages.Count ? _pages[_current] : null;
                for (var i = 0; i < ChildCount; i++)
                {
                    if (page != null && _adapter.IsViewFromObject(GetChildAt(i), page))
                    {
                        yield return GetChildAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// The item is stored as given, and smoothScroll is ignored. ViewPager clamps the item to
        /// the range 0 to Count-1, but here an item of 5 with 3 pages shows no page. No page change
        /// listener is told either.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            _current = item;
            if (_current < _pages.Count)
            {
                _adapter.SetPrimaryItem(this, _current, _pages[_current]);
            }
        }

        internal void Populate()
        {
            Clear();
            for (var i = 0; i < _adapter.Count; i++)
            {
                _pages.Add(_adapter.InstantiateItem(this, i));
            }
            SetCurrentItem(Math.Min(_current, System.Math.Max(0, _pages.Count - 1)), false);
        }

        private void Clear()
        {
            for (var i = 0; i < _pages.Count; i++)
            {
                _adapter.DestroyItem(this, i, _pages[i]);
            }
            _pages.Clear();
        }
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    [Register("android/support/v4/widget/NestedScrollView")]
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        public int ScrollY { get; private set; }

        /// <summary>
        /// The scroll jumps to y at once, ignores x, is not clamped to the content height, and
        /// raises ScrollChange even when y is unchanged. NestedScrollView animates within its
        /// scroll range.
        /// </summary>
        public void SmoothScrollTo(int x, int y)
        {
            ScrollY = y;
            ScrollChange?.Invoke(this, new ScrollChangeEventArgs(y));
        }

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(int scrollY)
            {
                ScrollY = scrollY;
            }

            public int ScrollY { get; }
        }
    }
}

namespace Android.Support.V7.App
{
    [Register("android/support/v7/app/AppCompatActivity")]
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
    }
}

namespace Android.Support.V7.Widget
{
    [Register("android/support/v7/widget/LinearLayoutManager")]
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false)
        {
        }

        /// <summary>
        /// The reverseLayout argument is ignored, so items are never laid out from the end as
        /// LinearLayoutManager does when it is true.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
        }

        public int Orientation { get; }
    }

    /// <summary>Show puts the items in a window on top; a tap on an item raises MenuItemClick and closes it.</summary>
    [Register("android/support/v7/widget/PopupMenu")]
    public class PopupMenu : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly Android.Views.Menu _menu = new Android.Views.Menu();

        /// <summary>
        /// The anchor is ignored: Show puts the items in a window on top, where PopupMenu places
        /// the menu at its anchor view.
        /// </summary>
        public PopupMenu(Context context, View anchor)
        {
            _context = context;
        }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public IMenu Menu => _menu;

        public MenuInflater MenuInflater { get; } = new MenuInflater();

        public void Show()
        {
            var popup = new DropDownWindow(_context);
            foreach (var item in _menu.Items)
            {
                var row = new TextView(_context) { Id = item.ItemId, Text = item.TitleFormatted.ToString() };
                row.Click += (s, e) =>
                {
                    popup.Dismiss();
                    MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
                };
                popup.Content.AddView(row);
            }
            popup.Show();
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item)
            {
                Item = item;
            }

            public IMenuItem Item { get; }
        }
    }
}

namespace Android.Support.Constraints
{
    [Register("android/support/constraint/ConstraintLayout")]
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context)
        {
        }

        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        [Register("android/support/constraint/ConstraintLayout$LayoutParams")]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}

namespace Android.Support.Design.Widget
{
    [Register("android/support/design/widget/TextInputLayout")]
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Hint { get; set; }
    }

    [Register("android/support/design/widget/TextInputEditText")]
    public class TextInputEditText : EditText
    {
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}

namespace Android.Support.V4.OS
{
    [Register("android/support/v4/os/CancellationSignal")]
    public class CancellationSignal : Java.Lang.Object
    {
    }
}

namespace Android.Support.V4.Hardware.Fingerprint
{
    /// <summary>
    /// This device has no fingerprint sensor: Authenticate checks no finger and its callback hears nothing, as
    /// FingerprintManagerCompat does on a device without the fingerprint feature.
    /// </summary>
    [Register("android/support/v4/hardware/fingerprint/FingerprintManagerCompat")]
    public sealed class FingerprintManagerCompat : Java.Lang.Object
    {
        private FingerprintManagerCompat()
        {
        }

        public static FingerprintManagerCompat From(Context context) => new FingerprintManagerCompat();

        public void Authenticate(CryptoObject crypto, int flags, Android.Support.V4.OS.CancellationSignal cancel, AuthenticationCallback callback, Handler handler)
        {
        }

        public class CryptoObject : Java.Lang.Object
        {
        }

        public class AuthenticationResult : Java.Lang.Object
        {
        }

        public abstract class AuthenticationCallback : Java.Lang.Object
        {
            public virtual void OnAuthenticationSucceeded(AuthenticationResult result)
            {
            }
        }
    }
}
