using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Feedbacks
{
    /// <summary>
    /// What the three feedback detail views share: a header with back and more buttons, the request
    /// (who asked, what and when) and the response (who answered, the answer or decline reason and
    /// when, or a waiting note while pending). Each subclass inflates its own layout, which holds
    /// these views, and decides whom the two parts name.
    /// </summary>
    public abstract class ComponentFeedbackDetail : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.cl_feedback_detail_header_button_back_container)]
        private ConstraintLayout _backContainer;

        [BindView(Resource.Id.cl_feedback_detail_header_button_more_container)]
        private ConstraintLayout _moreContainer;

        [BindView(Resource.Id.tv_feedback_detail_header_title)]
        private TextView _title;

        [BindView(Resource.Id.iv_feedback_detail_my_content_user)]
        private RoundedImageView _requestUserImage;

        [BindView(Resource.Id.tv_feedback_detail_my_content_user)]
        private TextView _requestUser;

        [BindView(Resource.Id.tv_feedback_detail_my_content_description)]
        private TextView _requestText;

        [BindView(Resource.Id.tv_feedback_detail_my_content_date)]
        private TextView _requestDate;

        [BindView(Resource.Id.tv_feedback_detail_my_content_waiting)]
        private TextView _waiting;

        [BindView(Resource.Id.iv_feedback_detail_other_content_user)]
        private RoundedImageView _responseUserImage;

        [BindView(Resource.Id.tv_feedback_detail_other_content_user_name)]
        private TextView _responseUserName;

        [BindView(Resource.Id.tv_feedback_detail_other_content_user_role)]
        private TextView _responseUserRole;

        [BindView(Resource.Id.tv_feedback_detail_other_content_description)]
        private TextView _responseText;

        [BindView(Resource.Id.tv_feedback_detail_other_content_date)]
        private TextView _responseDate;

        [BindView(Resource.Id.tv_feedback_detail_other_content_declined)]
        private TextView _declined;

        protected abstract int LayoutId { get; }

        #endregion Variables

        #region Events

        public delegate void ButtonBackClickedHandler();

        public delegate void ButtonMoreClickedHandler();

        public event ButtonBackClickedHandler ButtonBackClicked;

        public event ButtonMoreClickedHandler ButtonMoreClicked;

        #endregion Events

        #region Constructor

        protected ComponentFeedbackDetail(Context context) : base(context)
        {
            Init();
        }

        protected ComponentFeedbackDetail(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        protected ComponentFeedbackDetail(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentFeedbackDetail(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            // Binding covers the subclass's own views too, so they are ready after the base
            // constructor.
            Inflate(Context, LayoutId, this);
            Cheeseknife.Bind(this, this);

            _title.Text = StringUtils.FirstCharToUpper(Translation.Instance.Translations["FEEDBACK"]);
            _waiting.Text = Translation.Instance.Translations["WAITING_RESPONSE"];
            _declined.Text = Translation.Instance.Translations["DECLINED_TITLE"];

            _backContainer.Click += (sender, e) => ButtonBackClicked?.Invoke();
            _moreContainer.Click += (sender, e) => ButtonMoreClicked?.Invoke();
        }

        protected static string FullName(User user)
        {
            return user.FirstName + " " + user.LastName;
        }

        /// <summary>
        /// The request part: user (null hides the user line, e.g. for spontaneous feedback), the
        /// request text when there is one, and the creation date.
        /// </summary>
        protected void SetRequest(string user, string userImage, Shared.Entities.Model.Feedback.Feedback feedback)
        {
            _requestUser.Text = user;
            _requestUser.Visibility = user != null ? ViewStates.Visible : ViewStates.Gone;
            _requestUserImage.Visibility = user != null ? ViewStates.Visible : ViewStates.Gone;
            if (user != null)
            {
                GlideUtils.LoadUserImageWithGlide(Context, userImage, _requestUserImage);
            }

            _requestText.Text = feedback.RequestText;
            _requestText.Visibility = string.IsNullOrEmpty(feedback.RequestText) ? ViewStates.Gone : ViewStates.Visible;
            _requestDate.Text = DateUtils.Format(feedback.DateCreation);
        }

        /// <summary>
        /// The response part. While pending only the waiting note shows; otherwise the response
        /// text (the reason when declined, with the declined label) and its date. showResponder
        /// names who answered: the colleague, or the external name or mail address.
        /// </summary>
        protected void SetResponse(Shared.Entities.Model.Feedback.Feedback feedback, bool showResponder)
        {
            var pending = feedback.Status == FeedbackStatusEnum.Pending;
            _waiting.Visibility = pending ? ViewStates.Visible : ViewStates.Gone;
            _declined.Visibility = feedback.Status == FeedbackStatusEnum.Declined ? ViewStates.Visible : ViewStates.Gone;
            _responseText.Visibility = pending ? ViewStates.Gone : ViewStates.Visible;
            _responseDate.Visibility = pending || !feedback.DateResponse.HasValue ? ViewStates.Gone : ViewStates.Visible;
            _responseText.Text = feedback.ResponseText;
            if (feedback.DateResponse.HasValue)
            {
                _responseDate.Text = DateUtils.Format(feedback.DateResponse.Value);
            }

            var sender = feedback.Sender;
            _responseUserName.Visibility = showResponder ? ViewStates.Visible : ViewStates.Gone;
            _responseUserRole.Visibility = showResponder && sender != null ? ViewStates.Visible : ViewStates.Gone;
            _responseUserImage.Visibility = showResponder && sender != null ? ViewStates.Visible : ViewStates.Gone;
            if (showResponder && sender != null)
            {
                _responseUserName.Text = FullName(sender);
                _responseUserRole.Text = sender.Role;
                GlideUtils.LoadUserImageWithGlide(Context, sender.Image, _responseUserImage);
            }
            else if (showResponder)
            {
                _responseUserName.Text = string.IsNullOrWhiteSpace(feedback.ExternalName) ? feedback.ExternalMail : feedback.ExternalName;
            }
        }
    }
}
