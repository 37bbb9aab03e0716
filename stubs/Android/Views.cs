// Stand-in for Android.Views (View, ViewGroup, Window, LayoutInflater, menus), Android.Views.Animations and
// Android.Views.InputMethods. Views keep their state in properties and raise plain C# events; nothing is
// measured or drawn. A window holds a decor view whose content frame takes the inflated layout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Lang;

namespace Android.Views
{
    /// <summary>
    /// Imitates the Android view classes as plain objects. Views hold their state in properties and
    /// raise C# events, and a group keeps a child list that FindViewById searches depth-first,
    /// checking the group itself first. A window nests a content frame inside a decor frame, and
    /// one static focused view is shared by all windows. Layout listeners are told on a callback
    /// posted to the main thread, and no size is ever measured or drawn.
    /// </summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        Center = 17,
        Bottom = 80,
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateVisible = 4,
        StateAlwaysVisible = 5,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
    }

    public enum TextAlignment
    {
        Center = 4,
    }

    public interface IViewParent : IJavaObject
    {
    }

    [Register("android/view/View")]
    public class View : Java.Lang.Object
    {
        private ViewStates _visibility;
        private ViewGroup.LayoutParams _layoutParameters;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private EventHandler _click;

        /// <summary>Adding a handler makes the view clickable, as setting a click listener does on Android.</summary>
        public event EventHandler Click
        {
            add
            {
                _click += value;
                Clickable = true;
            }
            remove => _click -= value;
        }

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        private EventHandler<LayoutChangeEventArgs> _layoutChange;
        private bool _layoutRequested;

        /// <summary>Heard after the next layout pass (posted to the main thread), as on Android.</summary>
        public event EventHandler<LayoutChangeEventArgs> LayoutChange
        {
            add
            {
                _layoutChange += value;
                RequestLayout();
            }
            remove => _layoutChange -= value;
        }

        /// <summary>The view that has the input focus, on whatever window.</summary>
        internal static View Focused { get; private set; }

        public Context Context { get; }

        public int Id { get; set; }

        public IViewParent Parent { get; internal set; }

        public ViewStates Visibility
        {
            get => _visibility;
            set
            {
                var changed = _visibility != value;
                _visibility = value;
                if (changed)
                {
                    RequestLayout();
                }
            }
        }

        public bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public float Alpha { get; set; } = 1f;

        public Drawable Background { get; set; }

        public ColorStateList BackgroundTintList { get; set; }

        public ViewGroup.LayoutParams LayoutParameters
        {
            get => _layoutParameters;
            set
            {
                _layoutParameters = value;
                RequestLayout();
            }
        }

        public bool HasFocus => Focused != null && (Focused == this || Focused.IsDescendantOf(this));

        /// <summary>
        /// Nothing in this stub assigns this, so it stays 0; on Android it is the height from the
        /// last layout pass.
        /// </summary>
        public int Height { get; private set; }

        public int MeasuredHeight { get; private set; }

        /// <summary>
        /// Always zero in this stub; on Android a view attached to a window gives that window's
        /// token.
        /// </summary>
        public IntPtr WindowToken => IntPtr.Zero;

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        public virtual bool PerformClick()
        {
            var handler = _click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        /// <summary>
        /// Unlike Android, focusability is not checked here: any visible, enabled view takes the
        /// focus.
        /// </summary>
        public bool RequestFocus()
        {
            if (Visibility != ViewStates.Visible || !Enabled)
            {
                return false;
            }
            var previous = Focused;
            if (previous == this)
            {
                return true;
            }
            Focused = this;
            previous?.FocusChange?.Invoke(previous, new FocusChangeEventArgs(false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        public void ClearFocus()
        {
            if (Focused == this)
            {
                Focused = null;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(false));
            }
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        /// <summary>
        /// Always writes 0,0 in this stub; Android writes the view's real position on the screen.
        /// </summary>
        public void GetLocationOnScreen(int[] location)
        {
            location[0] = 0;
            location[1] = 0;
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        /// <summary>
        /// Takes the spec's size whatever its mode and leaves the width unset in this stub;
        /// Android's default uses the suggested minimum size for an unspecified spec and sets the
        /// width too.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            MeasuredHeight = MeasureSpec.GetSize(heightMeasureSpec);
        }

        /// <summary>Nothing is measured; a layout pass posted to the main thread tells the layout listeners.</summary>
        public void RequestLayout()
        {
            if (_layoutChange != null && !_layoutRequested)
            {
                _layoutRequested = true;
                Android.OS.MainThread.Post(() =>
                {
                    _layoutRequested = false;
                    _layoutChange?.Invoke(this, new LayoutChangeEventArgs());
                });
            }
        }

        public View FindViewById(int id) => Find(id);

        public T FindViewById<T>(int id) where T : View
        {
            var view = Find(id);
            if (view != null && !(view is T))
            {
                throw new InvalidCastException($"View {AppResources.Name("Id", id)} is a {view.GetType().FullName}, not a {typeof(T).FullName}");
            }
            return (T)view;
        }

        internal virtual View Find(int id) => Id == id ? this : null;

        internal bool IsDescendantOf(View ancestor)
        {
            for (var p = Parent as View; p != null; p = p.Parent as View)
            {
                if (p == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3FFFFFFF) | (int)mode;

            internal static int GetSize(int measureSpec) => measureSpec & 0x3FFFFFFF;
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }

        public class LayoutChangeEventArgs : EventArgs
        {
        }

        public float Rotation { get; set; }

        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
    }

    /// <summary>Nothing is drawn, so an animated property takes its final value at once.</summary>
    [Register("android/view/ViewPropertyAnimator")]
    public class ViewPropertyAnimator : Java.Lang.Object
    {
        private readonly View _view;

        internal ViewPropertyAnimator(View view)
        {
            _view = view;
        }

        public long Duration { get; private set; }

        public ViewPropertyAnimator Rotation(float value)
        {
            _view.Rotation = value;
            return this;
        }

        public ViewPropertyAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }
    }

    [Register("android/view/ViewGroup")]
    public abstract class ViewGroup : View, IViewParent
    {
        private readonly List<View> _children = new List<View>();

        protected ViewGroup(Context context) : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => _children.Count;

        /// <summary>The children shown on the screen (a pager shows its current page only).</summary>
        internal virtual IEnumerable<View> ShownChildren => _children;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public void AddView(View child) => AddView(child, -1);

        public void AddView(View child, int index)
        {
            // Android throws IllegalStateException here; this stub throws
            // InvalidOperationException, so a catch written for the Java type will not see it.
            if (child.Parent != null)
            {
                throw new InvalidOperationException("The specified child already has a parent.");
            }
            _children.Insert(index < 0 ? _children.Count : index, child);
            child.Parent = this;
            RequestLayout();
        }

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            AddView(child);
        }

        public void RemoveView(View child)
        {
            if (_children.Remove(child))
            {
                child.Parent = null;
                RequestLayout();
            }
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children.ToList())
            {
                RemoveView(child);
            }
        }

        internal override View Find(int id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (var child in _children)
            {
                var found = child.Find(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The layout params a child inflated into this group gets (sizes are not read). The framework layouts the
        /// app inflates all give margin params; ConstraintLayout and RelativeLayout give their own kind.
        /// </summary>
        protected internal virtual LayoutParams GenerateDefaultLayoutParams() => new MarginLayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        [Register("android/view/ViewGroup$LayoutParams")]
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        [Register("android/view/ViewGroup$MarginLayoutParams")]
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }

            public int TopMargin { get; set; }

            public int RightMargin { get; set; }

            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    [Register("android/view/ContextThemeWrapper")]
    public class ContextThemeWrapper : ContextWrapper
    {
        /// <summary>
        /// The theme id is ignored in this stub; Android applies that theme to the wrapped context.
        /// </summary>
        public ContextThemeWrapper(Context baseContext, int themeResId) : base(baseContext)
        {
        }
    }

    /// <summary>
    /// The window of an activity, a dialog or a popup: a decor frame whose content frame holds the layout. The
    /// window settings are kept as given.
    /// </summary>
    [Register("android/view/Window")]
    public class Window : Java.Lang.Object
    {
        internal Window(Context context, object owner)
        {
            Owner = owner;
            DecorView = new FrameLayout(context);
            ContentParent = new FrameLayout(context) { Id = Android.Resource.Id.Content };
            DecorView.AddView(ContentParent);
        }

        /// <summary>The activity, dialog or popup this window belongs to.</summary>
        internal object Owner { get; }

        internal FrameLayout DecorView { get; }

        internal FrameLayout ContentParent { get; }

        public GravityFlags Gravity { get; private set; }

        public SoftInput SoftInputMode { get; private set; }

        public Drawable Background { get; private set; }

        public void SetGravity(GravityFlags gravity) => Gravity = gravity;

        /// <summary>
        /// Both sizes are ignored in this stub; Android sets the window's layout width and height
        /// from them.
        /// </summary>
        public void SetLayout(int width, int height)
        {
        }

        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;

        public void SetBackgroundDrawable(Drawable drawable) => Background = drawable;

        internal void SetContentView(View view)
        {
            ContentParent.RemoveAllViews();
            ContentParent.AddView(view);
        }
    }

    [Register("android/view/LayoutInflater")]
    public class LayoutInflater : Java.Lang.Object
    {
        private LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the layout's view tree; attached to root, root is returned, as on Android.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => AppResources.Inflate(Context, resource, root, attachToRoot);
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }

        ICharSequence TitleFormatted { get; }
    }

    public interface IMenu : IJavaObject
    {
        IMenuItem Add(string title);

        IMenuItem GetItem(int index);

        void Clear();
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        public List<MenuItem> Items { get; } = new List<MenuItem>();

        public IMenuItem Add(string title) => Add(0, title);

        public IMenuItem Add(int id, string title)
        {
            var item = new MenuItem(id, title);
            Items.Add(item);
            return item;
        }

        public IMenuItem GetItem(int index) => Items[index];

        public void Clear() => Items.Clear();

        internal sealed class MenuItem : Java.Lang.Object, IMenuItem
        {
            public MenuItem(int id, string title)
            {
                ItemId = id;
                TitleFormatted = new Android.Text.SpannableString(title);
            }

            public int ItemId { get; }

            public ICharSequence TitleFormatted { get; }
        }
    }

    [Register("android/view/MenuInflater")]
    public class MenuInflater : Java.Lang.Object
    {
        internal MenuInflater()
        {
        }

        /// <summary>Adds the items of Resources/menu/&lt;name&gt;.xml (id and title) to the menu.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var (id, title) in AppResources.MenuItems(menuRes))
            {
                ((Menu)menu).Add(id, title);
            }
        }
    }
}

namespace Android.Views.Animations
{
    using Android.Animation;

    public interface IInterpolator : ITimeInterpolator
    {
    }

    [Register("android/view/animation/AccelerateInterpolator")]
    public class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
    }

    [Register("android/view/animation/DecelerateInterpolator")]
    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
    }

    [Register("android/view/animation/Animation")]
    public abstract class Animation : Java.Lang.Object
    {
        /// <summary>
        /// Nothing in this stub raises AnimationEnd; on Android it fires when the animation
        /// finishes.
        /// </summary>
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public bool FillAfter { get; set; }

        public IInterpolator Interpolator { get; set; }

        public long Duration { get; set; }

        public long StartOffset { get; set; }

        public class AnimationEndEventArgs : EventArgs
        {
        }
    }

    [Register("android/view/animation/AlphaAnimation")]
    public class AlphaAnimation : Animation
    {
        /// <summary>
        /// Both alpha values are ignored in this stub; Android animates the view's alpha from one
        /// to the other.
        /// </summary>
        public AlphaAnimation(float fromAlpha, float toAlpha)
        {
        }
    }

    [Register("android/view/animation/AnimationSet")]
    public class AnimationSet : Animation
    {
        private readonly List<Animation> _animations = new List<Animation>();

        public AnimationSet(bool shareInterpolator)
        {
        }

        public void AddAnimation(Animation animation) => _animations.Add(animation);
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
    }

    [Flags]
    public enum ShowFlags
    {
        Forced = 2,
    }

    public enum ImeAction
    {
        Search = 3,
        Done = 6,
    }

    /// <summary>There is no soft keyboard; showing and hiding it change nothing.</summary>
    [Register("android/view/inputmethod/InputMethodManager")]
    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager()
        {
        }

        public bool HideSoftInputFromWindow(IntPtr windowToken, HideSoftInputFlags flags) => true;

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
        }
    }
}

namespace Android
{
    /// <summary>The framework's own resources.</summary>
    public static class Resource
    {
        public static class Color
        {
            public const int White = 17170443;
            public const int Transparent = 17170445;
        }

        public static class Id
        {
            public const int Content = 16908290;
            public const int Text1 = 16908308;
        }
    }
}
