/*
 * Shows a translated disclaimer with a remember checkbox and an accept button. The owner can
 * preset the checkbox with SetCheckBox and listens to OnClickAccept. Pressing accept first hides
 * this view and then raises the event with the checkbox state, so a handler runs with the
 * disclaimer already gone.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Feedbacks
{
    /// <summary>
    /// Disclaimer shown over the request/give feedback pages. Accepting hides it and reports
    /// whether "remember" was checked, so the owner can store the choice.
    /// </summary>
    public class ComponentDisclaimerFeedback : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.tv_feedback_disclaimer)]
        private TextView _disclaimerText;

        [BindView(Resource.Id.cb_feedback_disclaimer)]
        private CheckBox _rememberCheckBox;

        [BindView(Resource.Id.bt_feedback_disclaimer)]
        private Button _acceptButton;

        #endregion Variables

        #region Events

        public delegate void OnClickAcceptHandler(bool isRememberChecked);

        public event OnClickAcceptHandler OnClickAccept;

        #endregion Events

        #region Constructor

        public ComponentDisclaimerFeedback(Context context) : base(context)
        {
            Init();
        }

        public ComponentDisclaimerFeedback(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentDisclaimerFeedback(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentDisclaimerFeedback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            Inflate(Context, Resource.Layout.component_disclaimer_feedback, this);
            // Inflating into this attaches the layout as children of this component, so binding
            // against this finds the fields.
            Cheeseknife.Bind(this, this);

            _disclaimerText.Text = Translation.Instance.Translations["INFORMATION_GIVE_FEEDBACK"];
            _acceptButton.Text = Translation.Instance.Translations["ACCEPT"];
            _acceptButton.Click += AcceptButton_Click;
        }

        /// <summary>
        /// Sets only the checkbox state; it neither raises OnClickAccept nor changes visibility.
        /// </summary>
        public void SetCheckBox(bool isChecked)
        {
            _rememberCheckBox.Checked = isChecked;
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            // The view hides even when nobody listens to OnClickAccept.
            Visibility = ViewStates.Gone;
            // The checkbox is read at click time, so a change the user makes after SetCheckBox is
            // what gets reported.
            OnClickAccept?.Invoke(_rememberCheckBox.Checked);
        }
    }
}
