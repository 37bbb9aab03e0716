using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using CheeseBind;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Feedbacks
{
    /// <summary>
    /// Detail of a feedback about the user (or, in the direct team view, about the team member):
    /// who asked, who answered and the answer, and the objectives attached to it.
    /// </summary>
    public class ComponentFeedbackDetailAboutMe : ComponentFeedbackDetail
    {
        [BindView(Resource.Id.component_feedback_detail_about_me_other_objectives)]
        public ComponentFeedbackDetailObjectives ComponentFeedbackDetailObjectives;

        protected override int LayoutId => Resource.Layout.component_feedback_detail_about_me;

        #region Events

        public event ComponentFeedbackDetailObjectives.AttachButtonClickedHandler AttachButtonClicked
        {
            add => ComponentFeedbackDetailObjectives.AttachButtonClicked += value;
            remove => ComponentFeedbackDetailObjectives.AttachButtonClicked -= value;
        }

        public event ComponentFeedbackDetailObjectives.ObjectiveDeletedHandler OnObjectiveDeleted
        {
            add => ComponentFeedbackDetailObjectives.ObjectiveDeleted += value;
            remove => ComponentFeedbackDetailObjectives.ObjectiveDeleted -= value;
        }

        #endregion Events

        #region Constructor

        public ComponentFeedbackDetailAboutMe(Context context) : base(context)
        {
        }

        public ComponentFeedbackDetailAboutMe(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ComponentFeedbackDetailAboutMe(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ComponentFeedbackDetailAboutMe(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #endregion Constructor

        /// <summary>
        /// The requester is shown as "me" when it is currentUser. Objectives can be attached and
        /// detached only on one's own feedback, not in the direct team view.
        /// </summary>
        public void SetFeedback(Shared.Entities.Model.Feedback.Feedback feedback, bool isMyTeamView, User currentUser)
        {
            var requester = feedback.RequestedBy;
            string requesterName = null;
            if (requester != null)
            {
                requesterName = currentUser != null && requester.Id == currentUser.Id ? Translation.Instance.Translations["ME"] : FullName(requester);
            }

            SetRequest(requesterName, requester?.Image, feedback);
            SetResponse(feedback, true);
            ComponentFeedbackDetailObjectives.SetObjectives(feedback.Objectives, !isMyTeamView);
        }
    }
}
