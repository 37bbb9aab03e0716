/*
 * Fills the detail view of an assessment the viewer gave about someone else. It inherits its view
 * fields and helper calls from ComponentAssessmentDetail and supplies only the layout and the two
 * content container ids. SetAssessment puts the receiver in the header and the other-person block,
 * and puts the emitter with the answer in the viewer's block.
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
    /// An assessment the viewer gave about someone else: that person with what they asked, then
    /// the viewer's answer (or reason for declining).
    /// </summary>
    public class ComponentAssessmentDetailAboutOther : ComponentAssessmentDetail
    {
        public ComponentAssessmentDetailAboutOther(Context context) : base(context)
        {
        }

        public ComponentAssessmentDetailAboutOther(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ComponentAssessmentDetailAboutOther(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// The JNI handle constructor lets the Xamarin runtime wrap an existing Java instance of
        /// this view.
        /// </summary>
        protected ComponentAssessmentDetailAboutOther(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// These three ids override base members, so each must name the layout or a container
        /// inside it.
        /// </summary>
        protected override int LayoutId => Resource.Layout.component_assessment_detail_about_other;

        protected override int MyContentId => Resource.Id.component_assessment_detail_about_other_my_content;

        protected override int OtherContentId => Resource.Id.component_assessment_detail_about_other_other_content;

        public void SetAssessment(AssessmentAssignment assessment)
        {
            HeaderTitle.Text = FullName(assessment.Receiver);

            SetOtherPerson(assessment.Receiver, FullName(assessment.Receiver));
            SetRequest(assessment, OtherContentDate, OtherContentDescription);
            // Only the viewer's block can carry a decline here, so this method hides the receiver
            // side's declined marker on every call.
            OtherContentDeclined.Visibility = ViewStates.Gone;

            MyContentTitle.Text = Translation.Instance.Translations["EVALUATION_GIVEN"];
            MyContentUser.Text = FullName(assessment.Emitter);
            // Emitter may be null, in which case a null image is passed to the loader.
            GlideUtils.LoadUserImageWithGlide(Context, assessment.Emitter?.Image, MyContentUserImage);
            SetAnswer(assessment, MyContentDate, MyContentDescription, MyContentDeclined);
            // This is set both ways on every call, so the waiting marker follows IsRequested for
            // the current assessment only.
            MyContentWaiting.Visibility = IsRequested(assessment) ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
