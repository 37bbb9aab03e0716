/*
 * Fills the shared feedback detail for a feedback the user is asked to give about a colleague, and
 * adds give and decline buttons. SetFeedback names the colleague in the request part and hides the
 * responder, since the user is the one who answers. The buttons show only while the feedback is
 * pending. Their clicks are turned into the parameterless events ButtonGiveClicked and
 * ButtonDeclineClicked for the host to handle.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Feedbacks
{
    /// <summary>
    /// Detail of a feedback the user gives about a colleague: the colleague, the request and the
    /// user's answer; while the request is pending it offers give and decline.
    /// </summary>
    public class ComponentFeedbackDetailAboutOther : ComponentFeedbackDetail
    {
        [BindView(Resource.Id.cl_feedback_detail_other_content_buttons_container)]
        private ConstraintLayout _buttonsContainer;

        [BindView(Resource.Id.bt_feedback_detail_other_content_give)]
        private Button _giveButton;

        [BindView(Resource.Id.bt_feedback_detail_other_content_decline)]
        private Button _declineButton;

        /// <summary>
        /// The base class reads this in its constructor, so this layout must contain the base's
        /// bound views as well as the buttons below.
        /// </summary>
        protected override int LayoutId => Resource.Layout.component_feedback_detail_about_other;

        #region Events

        public delegate void ButtonGiveClickedHandler();

        public delegate void ButtonDeclineClickedHandler();

        public event ButtonGiveClickedHandler ButtonGiveClicked;

        public event ButtonDeclineClickedHandler ButtonDeclineClicked;

        #endregion Events

        #region Constructor

        public ComponentFeedbackDetailAboutOther(Context context) : base(context)
        {
        }

        public ComponentFeedbackDetailAboutOther(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ComponentFeedbackDetailAboutOther(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ComponentFeedbackDetailAboutOther(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion Constructor

        public void SetFeedback(Shared.Entities.Model.Feedback.Feedback feedback)
        {
            // The button texts are set on every SetFeedback call, not at construction.
            _giveButton.Text = Translation.Instance.Translations["GIVE"];
            _declineButton.Text = Translation.Instance.Translations["DECLINE"];

            // The request part names the receiver, the colleague the feedback is about, with their
            // picture.
            SetRequest(FullName(feedback.Receiver), feedback.Receiver.Image, feedback);
            // Passing false hides the responder's name, role and picture.
            SetResponse(feedback, false);
            // Compared with Pending only, so any other status (answered or declined) hides both
            // buttons.
            _buttonsContainer.Visibility = feedback.Status == FeedbackStatusEnum.Pending ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The OnClick attribute ties this handler to the give button through the Cheeseknife
        /// binding done in the base class's Init.
        /// </summary>
        [OnClick(Resource.Id.bt_feedback_detail_other_content_give)]
        private void GiveButton_Click(object sender, EventArgs e)
        {
            ButtonGiveClicked?.Invoke();
        }

        [OnClick(Resource.Id.bt_feedback_detail_other_content_decline)]
        private void DeclineButton_Click(object sender, EventArgs e)
        {
            // Raised with no arguments; the host acts on the feedback it passed to SetFeedback.
            ButtonDeclineClicked?.Invoke();
        }
    }
}
