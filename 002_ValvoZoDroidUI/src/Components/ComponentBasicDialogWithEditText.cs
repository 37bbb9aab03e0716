using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Text;
using Android.Util;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Body of the dialogs that ask for a reason or a comment: a title, a close button, the text
    /// field and a validate button. The dialog sets the texts and decides what validate does.
    /// Validate stays disabled while the text is blank.
    /// </summary>
    public class ComponentBasicDialogWithEditText : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// Tracks the styling state so the button is restyled only on a change between blank and
        /// non-blank text.
        /// </summary>
        private bool _validateButtonEnable = true;

        [BindView(Resource.Id.tv_component_basic_dialog_with_et_title)]
        public TextView Title;

        [BindView(Resource.Id.til_component_basic_dialog_with_et)]
        public TextInputLayout TextInputLayout;

        [BindView(Resource.Id.et_component_basic_dialog_with_et_content)]
        public EditText ReasonEditText;

        [BindView(Resource.Id.bt_component_basic_dialog_with_et_validate)]
        public Button ValidateButton;

        [BindView(Resource.Id.cl_component_basic_dialog_with_et_close_container)]
        private ConstraintLayout _closeButtonContainer;

        #endregion Variables

        #region Events

        public event ValidateButtonClickedHandler ValidateButtonClicked;

        public event CloseButtonClickedHandler CloseButtonClicked;

        public delegate void ValidateButtonClickedHandler();

        public delegate void CloseButtonClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentBasicDialogWithEditText(Context context) : base(context)
        {
            Init();
        }

        public ComponentBasicDialogWithEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentBasicDialogWithEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentBasicDialogWithEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_basic_dialog_with_edit_text, this);
            Cheeseknife.Bind(this, view);
            DisableValidateButton();
            ValidateButton.Click += ValidateButton_Click;
            _closeButtonContainer.Click += CloseButtonContainer_Click;
            ReasonEditText.TextChanged += ReasonEditText_TextChanged;
        }

        #endregion Init

        #region Action

        /// <summary>
        /// Empties the text, which disables validate again.
        /// </summary>
        public void Clear()
        {
            ReasonEditText.Text = string.Empty;
        }

        /// <summary>
        /// Public so the dialog's owner can block a second tap while a request runs; typing
        /// enables it again.
        /// </summary>
        public void DisableValidateButton()
        {
            if (_validateButtonEnable)
            {
                ValidateButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.RoundedBackgroundDisable);
                ValidateButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tornado_1000)));
                ValidateButton.Enabled = false;
                _validateButtonEnable = false;
            }
        }

        private void EnableValidateButton()
        {
            if (!_validateButtonEnable)
            {
                ValidateButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.RoundedBackground);
                ValidateButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
                ValidateButton.Enabled = true;
                _validateButtonEnable = true;
            }
        }

        #endregion Action

        #region CallBackListener

        private void ReasonEditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ReasonEditText.Text.Trim() != "")
            {
                EnableValidateButton();
            }
            else
            {
                DisableValidateButton();
            }
        }

        private void ValidateButton_Click(object sender, EventArgs e)
        {
            ValidateButtonClicked?.Invoke();
        }

        private void CloseButtonContainer_Click(object sender, EventArgs e)
        {
            CloseButtonClicked?.Invoke();
        }

        #endregion CallBackListener
    }
}
