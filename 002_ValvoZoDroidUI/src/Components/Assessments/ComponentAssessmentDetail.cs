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
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Components.Assessments
{
    /// <summary>
    /// What the three assessment detail views share: a header with a back button and a title, a
    /// "my content" block (what the viewer wrote or asked) and an "other content" block (what the
    /// other person wrote or asked, with their photo, name and role). Each view fills the blocks
    /// from its own side of the assessment.
    /// </summary>
    public abstract class ComponentAssessmentDetail : ConstraintLayout
    {
        #region Variables

        private View _view;

        protected ConstraintLayout MyContent;
        protected ConstraintLayout OtherContent;

        [BindView(Resource.Id.cl_feedback_detail_header_button_back_container)]
        private ConstraintLayout _backButtonContainer;

        [BindView(Resource.Id.tv_feedback_detail_header_title)]
        protected TextView HeaderTitle;

        [BindView(Resource.Id.tv_feedback_detail_my_content_title)]
        protected TextView MyContentTitle;

        [BindView(Resource.Id.iv_feedback_detail_my_content_user)]
        protected RoundedImageView MyContentUserImage;

        [BindView(Resource.Id.tv_feedback_detail_my_content_user)]
        protected TextView MyContentUser;

        [BindView(Resource.Id.tv_feedback_detail_my_content_date)]
        protected TextView MyContentDate;

        [BindView(Resource.Id.tv_feedback_detail_my_content_description)]
        protected TextView MyContentDescription;

        [BindView(Resource.Id.tv_feedback_detail_my_content_waiting)]
        protected TextView MyContentWaiting;

        [BindView(Resource.Id.tv_feedback_detail_my_content_declined)]
        protected TextView MyContentDeclined;

        [BindView(Resource.Id.iv_feedback_detail_other_content_user)]
        protected RoundedImageView OtherContentUserImage;

        [BindView(Resource.Id.tv_feedback_detail_other_content_user_name)]
        protected TextView OtherContentUserName;

        [BindView(Resource.Id.tv_feedback_detail_other_content_user_role)]
        protected TextView OtherContentUserRole;

        [BindView(Resource.Id.tv_feedback_detail_other_content_date)]
        protected TextView OtherContentDate;

        [BindView(Resource.Id.tv_feedback_detail_other_content_description)]
        protected TextView OtherContentDescription;

        [BindView(Resource.Id.tv_feedback_detail_other_content_declined)]
        protected TextView OtherContentDeclined;

        #endregion Variables

        #region Events

        public event ButtonBackClickedHandler ButtonBackClicked;

        public delegate void ButtonBackClickedHandler();

        #endregion Events

        #region Constructor

        protected ComponentAssessmentDetail(Context context) : base(context)
        {
            Init();
        }

        protected ComponentAssessmentDetail(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        protected ComponentAssessmentDetail(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentAssessmentDetail(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        /// <summary>
        /// The layout and the ids of the two blocks of each view; read while constructing, so
        /// they must be constants.
        /// </summary>
        protected abstract int LayoutId { get; }

        protected abstract int MyContentId { get; }

        protected abstract int OtherContentId { get; }

        private void Init()
        {
            _view = Inflate(Context, LayoutId, this);
            Cheeseknife.Bind(this, _view);
            MyContent = _view.FindViewById<ConstraintLayout>(MyContentId);
            OtherContent = _view.FindViewById<ConstraintLayout>(OtherContentId);
            MyContentWaiting.Text = Translation.Instance.Translations["WAITING_RESPONSE"];
            MyContentDeclined.Text = Translation.Instance.Translations["DECLINED_TITLE"];
            OtherContentDeclined.Text = Translation.Instance.Translations["DECLINED_TITLE"];
            _backButtonContainer.Click += (sender, e) => ButtonBackClicked?.Invoke();
        }

        #endregion Init

        #region Helpers

        protected static string FullName(User user)
        {
            return $"{user?.FirstName} {user?.LastName}";
        }

        protected static bool IsRequested(Assessment assessment)
        {
            return assessment.Status == AssessmentStatusEnum.ASSESS_STA_REQUESTED;
        }

        /// <summary>
        /// Fills the other block with a person: photo, the given name line and their role.
        /// </summary>
        protected void SetOtherPerson(User user, string name)
        {
            GlideUtils.LoadUserImageWithGlide(Context, user?.Image, OtherContentUserImage);
            OtherContentUserName.Text = name;
            OtherContentUserRole.Text = user?.Role;
        }

        /// <summary>
        /// The request: the text asked, on the day it was asked.
        /// </summary>
        protected static void SetRequest(Assessment assessment, TextView date, TextView description)
        {
            date.Text = DateUtils.Format(assessment.AssessDate);
            description.Text = assessment.RequestContent;
        }

        /// <summary>
        /// The answer: the assessment given, or the reason of a decline (then marked declined), on
        /// the day it was last changed.
        /// </summary>
        protected static void SetAnswer(Assessment assessment, TextView date, TextView description, TextView declined)
        {
            date.Text = DateUtils.Format(assessment.UpdateDate ?? assessment.AssessDate);
            description.Text = assessment.Content;
            declined.Visibility = assessment.Status == AssessmentStatusEnum.ASSESS_STA_DECLINED ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion Helpers
    }
}
