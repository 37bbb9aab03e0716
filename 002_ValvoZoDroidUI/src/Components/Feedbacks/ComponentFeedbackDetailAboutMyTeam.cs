/*
 * Fills the shared feedback detail for a request made on a team member's behalf. The request line
 * names the team member after a translated prefix, and the response part names whoever answered.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Feedbacks
{
    /// <summary>
    /// Detail of a feedback the user requested for a team member: the team member, the request,
    /// and who answered and how.
    /// </summary>
    public class ComponentFeedbackDetailAboutMyTeam : ComponentFeedbackDetail
    {
        /// <summary>
        /// The base class reads this during its own constructor to choose the layout it inflates.
        /// </summary>
        protected override int LayoutId => Resource.Layout.component_feedback_detail_about_my_team;

        #region Constructor

        public ComponentFeedbackDetailAboutMyTeam(Context context) : base(context)
        {
        }

        public ComponentFeedbackDetailAboutMyTeam(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ComponentFeedbackDetailAboutMyTeam(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ComponentFeedbackDetailAboutMyTeam(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion Constructor

        public void SetFeedback(Shared.Entities.Model.Feedback.Feedback feedback)
        {
            // Builds the translated prefix, a space, then first and last name, for example prefix
            // + " " + "First Last". Receiver must not be null, because both this line and the next
            // dereference it.
            var requestedFor = Translation.Instance.Translations["FEEDBACK_REQUESTED_FOR"] + " " + FullName(feedback.Receiver);
            SetRequest(requestedFor, feedback.Receiver.Image, feedback);
            // Passing true makes the response part show the responder's name, and their role and
            // picture when they are a colleague.
            SetResponse(feedback, true);
        }
    }
}
