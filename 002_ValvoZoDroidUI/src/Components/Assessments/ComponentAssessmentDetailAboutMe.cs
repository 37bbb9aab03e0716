using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Assessments
{
    /// <summary>
    /// An assessment about the viewer (or, on the direct team page, about the team member viewed):
    /// the request made for it, then the answer of the person who assessed.
    /// </summary>
    public class ComponentAssessmentDetailAboutMe : ComponentAssessmentDetail
    {
        public ComponentAssessmentDetailAboutMe(Context context) : base(context)
        {
        }

        public ComponentAssessmentDetailAboutMe(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ComponentAssessmentDetailAboutMe(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ComponentAssessmentDetailAboutMe(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override int LayoutId => Resource.Layout.component_assessment_detail_about_me;

        protected override int MyContentId => Resource.Id.component_assessment_detail_about_me_my_content;

        protected override int OtherContentId => Resource.Id.component_assessment_detail_about_me_other_content;

        /// <summary>
        /// On the direct team page the title names the team member. A person who is the signed-in
        /// user reads as "me", e.g. a manager who asked for the assessment of their report.
        /// </summary>
        public void SetAssessment(AssessmentAssignment assessment, bool isMyTeamView, User currentUser)
        {
            string NameOf(User user) => user != null && currentUser != null && user.Id == currentUser.Id ? Translation.Instance.Translations["ME"] : FullName(user);

            HeaderTitle.Text = isMyTeamView ? FullName(assessment.Receiver) : Translation.Instance.Translations["ASSESSMENTS"];

            // Only a requested assessment has a request to show.
            MyContent.Visibility = string.IsNullOrEmpty(assessment.RequestContent) ? ViewStates.Gone : ViewStates.Visible;
            MyContentTitle.Text = Translation.Instance.Translations["ASSESSMENT_REQUEST"];
            MyContentUser.Text = $"{Translation.Instance.Translations["FEEDBACKS_REQUEST_BY"]} {NameOf(assessment.Creator)}";
            GlideUtils.LoadUserImageWithGlide(Context, assessment.Creator?.Image, MyContentUserImage);
            SetRequest(assessment, MyContentDate, MyContentDescription);
            MyContentWaiting.Visibility = IsRequested(assessment) ? ViewStates.Visible : ViewStates.Gone;

            OtherContent.Visibility = IsRequested(assessment) ? ViewStates.Gone : ViewStates.Visible;
            SetOtherPerson(assessment.Emitter, NameOf(assessment.Emitter));
            SetAnswer(assessment, OtherContentDate, OtherContentDescription, OtherContentDeclined);
        }
    }
}
