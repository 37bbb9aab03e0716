/*
 * Empty-state page that a list screen fills in through its setters and listens to through one
 * event. Init inflates the layout, binds the four views and wires the button, so the setters and
 * the event work right after construction. The owner can then set the title, description, button
 * text and illustration in any order.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Empty-state page shown in place of a list: an illustration, a title, a description and a
    /// button whose tap is raised as ButtonClicked.
    /// </summary>
    public class ComponentNoResultPage : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// Cheeseknife binds this from the inflated layout; it stays null until Init has run Bind.
        /// </summary>
        [BindView(Resource.Id.iv_no_result)]
        private ImageView _image;

        [BindView(Resource.Id.tv_no_result_title)]
        private TextView _title;

        [BindView(Resource.Id.tv_no_result_description)]
        private TextView _description;

        [BindView(Resource.Id.tv_no_result_button)]
        private TextView _button;

        #endregion Variables

        #region Events

        public event ButtonClickedHandler ButtonClicked;

        public delegate void ButtonClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentNoResultPage(Context context) : base(context)
        {
            Init();
        }

        public ComponentNoResultPage(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentNoResultPage(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentNoResultPage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        /// <summary>
        /// Bind must follow Inflate, because it looks the views up in the layout just added.
        /// </summary>
        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_no_result_page, this);
            Cheeseknife.Bind(this, view);
            // The button is a TextView, so its Click event stands in for a button tap.
            _button.Click += Button_Click;
        }

        #endregion Init

        #region Action

        public void SetTitle(string title)
        {
            _title.Text = title;
        }

        public void SetDescription(string description)
        {
            _description.Text = description;
        }

        public void SetButtonText(string text)
        {
            _button.Text = text;
        }

        /// <summary>
        /// Takes a drawable resource id from Resource.Drawable, not a bitmap.
        /// </summary>
        public void SetImage(int drawable)
        {
            _image.SetImageResource(drawable);
        }

        #endregion Action

        #region CallBackListener

        private void Button_Click(object sender, EventArgs e)
        {
            // With no subscriber the null-conditional call does nothing, so the tap is dropped.
            ButtonClicked?.Invoke();
        }

        #endregion CallBackListener
    }
}
