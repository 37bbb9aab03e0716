/*
 * Shows an assessment the viewer asked for about a member of their direct team. The header names
 * that member, the Receiver. The first block is the viewer's request, sent to the Emitter. The
 * second block is the Emitter's answer, hidden while the assessment is still only requested.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Assessments
{
    /// <summary>
    /// An assessment the viewer asked for about a member of their direct team: the viewer's request
    /// and to whom it went, then that person's answer.
    /// </summary>
    public class ComponentAssessmentDetailAboutMyTeam : ComponentAssessmentDetail
    {
        public ComponentAssessmentDetailAboutMyTeam(Context context) : base(context)
        {
        }

        public ComponentAssessmentDetailAboutMyTeam(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ComponentAssessmentDetailAboutMyTeam(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ComponentAssessmentDetailAboutMyTeam(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The base constructor reads these three ids to inflate and find the two blocks.
        /// </summary>
        protected override int LayoutId => Resource.Layout.component_assessment_detail_about_my_team;

        protected override int MyContentId => Resource.Id.component_assessment_detail_about_my_team_my_content;

        protected override int OtherContentId => Resource.Id.component_asssessment_detail_about_my_team_other_content;

        /// <summary>
        /// Expects the Receiver and the Emitter to be set or null, since FullName tolerates null
        /// and prints only a space.
        /// </summary>
        public void SetAssessment(AssessmentAssignment assessment)
        {
            HeaderTitle.Text = FullName(assessment.Receiver);

            MyContentTitle.Text = Translation.Instance.Translations["ASSESSMENT_REQUEST"];
            // Names the person the request went to, e.g. "{DEMAND_SEND_TO} Ana Diaz".
            MyContentUser.Text = $"{Translation.Instance.Translations["DEMAND_SEND_TO"]} {FullName(assessment.Emitter)}";
            GlideUtils.LoadUserImageWithGlide(Context, assessment.Emitter?.Image, MyContentUserImage);
            SetRequest(assessment, MyContentDate, MyContentDescription);
            // The waiting note and the hidden answer block use the same test, so exactly one of
            // them shows.
            MyContentWaiting.Visibility = IsRequested(assessment) ? ViewStates.Visible : ViewStates.Gone;

            OtherContent.Visibility = IsRequested(assessment) ? ViewStates.Gone : ViewStates.Visible;
            SetOtherPerson(assessment.Emitter, FullName(assessment.Emitter));
            // SetAnswer shows the declined mark only for a declined status and dates the answer by
            // UpdateDate, or by AssessDate when there is none.
            SetAnswer(assessment, OtherContentDate, OtherContentDescription, OtherContentDeclined);
        }
    }
}
