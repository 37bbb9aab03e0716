// Stand-in for Android.Widget: text views keep their text and raise TextChanged on every change, compound
// buttons toggle and raise CheckedChange, a spinner keeps its selection and shows its items as a drop-down
// window when tapped, a toast is recorded for the device stand-in to print, date and time pickers are text fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
    /// <summary>
    /// Imitates the Android widget classes on top of the view stub. Text views keep a string and
    /// raise TextChanged on every set, and compound buttons flip Checked on a click. Adapters bind
    /// item text into inflated rows, and a spinner rebuilds its single child from the adapter when
    /// its selection changes. Toasts only append their text to a shared list, and each picker wraps
    /// one text field.
    /// </summary>
    [Register("android/widget/TextView")]
    public class TextView : View
    {
        private string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? "";
                TextFormattedValue = null;
                TextChanged?.Invoke(this, new TextChangedEventArgs(_text));
            }
        }

        public ICharSequence TextFormatted
        {
            get => TextFormattedValue ?? new SpannableString(_text);
            set
            {
                Text = value?.ToString();
                TextFormattedValue = value;
            }
        }

        private ICharSequence TextFormattedValue { get; set; }

        public string Hint { get; set; }

        public GravityFlags Gravity { get; set; }

        public PaintFlags PaintFlags { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public Typeface Typeface { get; set; }

        public ImeAction ImeOptions { get; set; }

        public Color CurrentTextColor { get; private set; } = Color.Black;

        public bool AllCaps { get; private set; }

        public void SetTextColor(Color color) => CurrentTextColor = color;

        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;

        public void SetTypeface(Typeface typeface, TypefaceStyle style) => Typeface = Typeface.Create(typeface, style);

        /// <summary>What the keyboard's action key does (the device stand-in has no keyboard of its own).</summary>
        public void OnEditorAction(ImeAction actionId) => EditorAction?.Invoke(this, new EditorActionEventArgs(actionId));

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(ImeAction actionId)
            {
                ActionId = actionId;
            }

            public ImeAction ActionId { get; }
        }

        /// <summary>The text size in sp.</summary>
        public float TextSize { get; set; } = 14f;
    }

    [Register("android/widget/Button")]
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }
    }

    [Register("android/widget/EditText")]
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Clickable = true;
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }
    }

    /// <summary>A click toggles the checked state, as a tap does on Android.</summary>
    [Register("android/widget/CompoundButton")]
    public abstract class CompoundButton : Button
    {
        private bool _checked;

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    [Register("android/widget/CheckBox")]
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    [Register("android/widget/Switch")]
    public class Switch : CompoundButton
    {
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    [Register("android/widget/ImageView")]
    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>What Glide loaded into the view: a url, a drawable id or image bytes.</summary>
        public object ImageSource { get; internal set; }

        public Color? ColorFilter { get; private set; }

        /// <summary>
        /// Only recorded in this stub; Android tints the drawn image with the color.
        /// </summary>
        public void SetColorFilter(Color color) => ColorFilter = color;

        public void SetImageResource(int resId) => ImageSource = resId;
    }

    [Register("android/widget/ImageButton")]
    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }
    }

    [Register("android/widget/ProgressBar")]
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Drawable IndeterminateDrawable { get; } = new ColorDrawable(Color.Black);

        /// <summary>
        /// Kept as given in this stub; Android clamps the progress into the bar's range.
        /// </summary>
        public int Progress { get; set; }
    }

    [Register("android/widget/FrameLayout")]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/widget/HorizontalScrollView")]
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    [Register("android/widget/LinearLayout")]
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/widget/RadioGroup")]
    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }
    }

    public enum LayoutRules
    {
        AlignParentBottom = 12,
        CenterHorizontal = 14,
    }

    [Register("android/widget/RelativeLayout")]
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        [Register("android/widget/RelativeLayout$LayoutParams")]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public List<LayoutRules> Rules { get; } = new List<LayoutRules>();

            public void AddRule(LayoutRules verb) => Rules.Add(verb);
        }
    }

    [Register("android/widget/Toolbar")]
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public interface ISpinnerAdapter : IJavaObject
    {
        int Count { get; }

        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    [Register("android/widget/BaseAdapter")]
    public abstract class BaseAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public virtual bool IsEnabled(int position) => true;
    }

    /// <summary>Each item shown as its text in the layout resource (a TextView, or one holding android:id/text1).</summary>
    [Register("android/widget/ArrayAdapter")]
    public class ArrayAdapter : BaseAdapter
    {
        private readonly Context _context;
        private readonly int _resource;
        private readonly IList _objects;
        private int _dropDownResource;

        public ArrayAdapter(Context context, int resource, IList objects)
        {
            _context = context;
            _resource = resource;
            _dropDownResource = resource;
            _objects = objects;
        }

        public override int Count => _objects.Count;

        public override Java.Lang.Object GetItem(int position) => _objects[position] as Java.Lang.Object ?? new SpannableString(_objects[position]?.ToString());

        public void SetDropDownViewResource(int resource) => _dropDownResource = resource;

        public override View GetView(int position, View convertView, ViewGroup parent) => Bind(_resource, position, convertView, parent);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => Bind(_dropDownResource, position, convertView, parent);

        private View Bind(int resource, int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(_context).Inflate(resource, parent, false);
            // Android's ArrayAdapter built with only a layout id needs the whole row to be a
            // TextView and fails otherwise. This stub also looks for android:id/text1 inside the
            // row, and a row with neither fails with a NullReferenceException.
            var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
            text.Text = _objects[position]?.ToString();
            return view;
        }
    }

    [Register("android/widget/AdapterView")]
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; private set; } = -1;

        internal abstract ISpinnerAdapter Items { get; }

        public Java.Lang.Object GetItemAtPosition(int position) => (Items as BaseAdapter)?.GetItem(position);

        public void SetSelection(int position)
        {
            if (position != SelectedItemPosition)
            {
                SelectedItemPosition = position;
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
            }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    /// <summary>
    /// Shows the selected item as its child; a tap opens the drop-down items in a window on top, and a tap on an
    /// item selects it. Setting an adapter selects the first item, as the first layout pass does on Android.
    /// </summary>
    [Register("android/widget/Spinner")]
    public class Spinner : AdapterView
    {
        private ISpinnerAdapter _adapter;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
            // A selection set from code shows the item too, as on Android.
            ItemSelected += (s, e) => ShowSelection();
        }

        public ISpinnerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                Android.OS.MainThread.Post(() =>
                {
                    if (_adapter == value && value.Count > 0 && SelectedItemPosition < 0)
                    {
                        SetSelection(0);
                    }
                    ShowSelection();
                });
            }
        }

        internal override ISpinnerAdapter Items => _adapter;

        public override bool PerformClick()
        {
            if (_adapter == null)
            {
                return false;
            }
            var popup = new DropDownWindow(Context);
            for (var i = 0; i < _adapter.Count; i++)
            {
                var position = i;
                var row = _adapter.GetDropDownView(i, null, popup.Content);
                row.Enabled = (_adapter as BaseAdapter)?.IsEnabled(i) ?? true;
                row.Click += (s, e) =>
                {
                    popup.Dismiss();
                    SetSelection(position);
                    ShowSelection();
                };
                popup.Content.AddView(row);
            }
            popup.Show();
            return true;
        }

        private void ShowSelection()
        {
            RemoveAllViews();
            if (_adapter is BaseAdapter adapter && SelectedItemPosition >= 0 && SelectedItemPosition < adapter.Count)
            {
                AddView(adapter.GetView(SelectedItemPosition, null, this));
            }
        }
    }

    public enum ToastLength
    {
        Short = 0,
    }

    [Register("android/widget/Toast")]
    public class Toast : Java.Lang.Object
    {
        /// <summary>The texts of the toasts shown, for the device stand-in to print.</summary>
        internal static readonly List<string> Shown = new List<string>();

        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        /// <summary>
        /// The context and duration are ignored in this stub; Android shows the text for a short or
        /// long time.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show()
        {
            lock (Shown)
            {
                Shown.Add(_text);
            }
        }
    }

    /// <summary>A date picker is a text field holding the date as yyyy-MM-dd (nothing is drawn).</summary>
    [Register("android/widget/DatePicker")]
    public class DatePicker : FrameLayout
    {
        internal const string Format = "yyyy-MM-dd";

        internal DatePicker(Context context, DateTime date) : base(context)
        {
            Field = new EditText(context) { Text = date.ToString(Format, System.Globalization.CultureInfo.InvariantCulture) };
            AddView(Field);
        }

        internal EditText Field { get; }
    }

    /// <summary>A time picker is a text field holding the time as HH:mm.</summary>
    [Register("android/widget/TimePicker")]
    public class TimePicker : FrameLayout
    {
        internal const string Format = @"hh\:mm";

        internal TimePicker(Context context, TimeSpan time) : base(context)
        {
            Field = new EditText(context) { Text = time.ToString(Format, System.Globalization.CultureInfo.InvariantCulture) };
            AddView(Field);
        }

        internal EditText Field { get; }
    }
}
