/*
 * Builds the feedbacks tab: it binds the views, sets up a vertical list of linked feedbacks and
 * relays taps on the attach and request containers as events. Two flags govern what the user may
 * do. _isDirectTeamPage, set by SetIsDirectTeamPage and read by SetObjective, hides the attach and
 * request buttons; _isTeamView, set by SetFeedbacks, makes feedback taps do nothing.
 * SetIsDirectTeamPage should therefore run before SetObjective, or SetObjective sees the default
 * false and shows the buttons. An accepted feedback tap opens a menu dialog, created on first use,
 * whose delete button reports the remembered position.
 */
using System;
using System.Collections.ObjectModel;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Plugin.CurrentActivity;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Components.Objectives
{
    using Feedback = ValvoZo.Shared.Entities.Model.Feedback.Feedback;

    /// <summary>
    /// Feedbacks tab of the objective detail: the feedbacks linked to the objective and, on the
    /// user's own objective, the buttons to attach an existing feedback or request a new one. On
    /// the user's own objective a tap on a feedback offers to remove its link (OnObjectiveDeleted
    /// with the feedback's position).
    /// </summary>
    public class ComponentObjectiveDetailFeedback : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.cl_objective_detail_feedback_attach_and_request_container)]
        private ConstraintLayout _attachAndRequestContainer;

        [BindView(Resource.Id.cl_objective_detail_feedback_attach_container)]
        private ConstraintLayout _attachContainer;

        [BindView(Resource.Id.tv_objective_detail_feedback_attach)]
        private TextView _attachText;

        [BindView(Resource.Id.cl_objective_detail_feedback_request_container)]
        private ConstraintLayout _requestContainer;

        [BindView(Resource.Id.tv_account_development_objective_detail_feedback_request)]
        private TextView _requestText;

        [BindView(Resource.Id.rv_objective_detail_feedback)]
        private RecyclerView _feedbacksRecyclerView;

        /// <summary>
        /// Replaced on each SetFeedbacks call, and the click handler is attached to every new
        /// adapter.
        /// </summary>
        private ObjectiveFeedbackAdapter _feedbackAdapter;

        /// <summary>
        /// Created on the first accepted feedback tap and reused afterwards, so its delete handler
        /// is subscribed only once.
        /// </summary>
        private MoreMenuDialog _moreMenuDialog;

        /// <summary>
        /// Stays false until SetIsDirectTeamPage runs; SetObjective reads it.
        /// </summary>
        private bool _isDirectTeamPage;

        /// <summary>
        /// Set by SetFeedbacks. While true, feedback taps return before any dialog opens.
        /// </summary>
        private bool _isTeamView;

        /// <summary>
        /// Remembered between opening the menu and the delete tap, because the dialog's delete
        /// event carries no argument.
        /// </summary>
        private int _selectedFeedbackPosition;

        #endregion Variables

        #region Events

        public event AttachButtonClickedHandler AttachButtonClicked;

        public event RequestButtonClickedHandler RequestButtonClicked;

        /// <summary>
        /// Carries the adapter position of the feedback whose link the user chose to remove.
        /// Updating the list is left to the subscriber.
        /// </summary>
        public event ObjectiveDeletedHandler OnObjectiveDeleted;

        public delegate void AttachButtonClickedHandler();

        public delegate void RequestButtonClickedHandler();

        public delegate void ObjectiveDeletedHandler(int position);

        #endregion Events

        #region Constructor

        public ComponentObjectiveDetailFeedback(Context context) : base(context)
        {
            Init();
        }

        public ComponentObjectiveDetailFeedback(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentObjectiveDetailFeedback(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentObjectiveDetailFeedback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_objective_detail_feedback, this);
            Cheeseknife.Bind(this, view);

            _feedbacksRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            _feedbacksRecyclerView.NestedScrollingEnabled = false;

            _attachText.Text = Translation.Instance.Translations["ATTACH_FEEDBACK"];
            _requestText.Text = Translation.Instance.Translations["REQUEST_FEEDBACK_TITLE"];

            _attachContainer.Click += (sender, e) => AttachButtonClicked?.Invoke();
            _requestContainer.Click += (sender, e) => RequestButtonClicked?.Invoke();
        }

        /// <summary>
        /// Team pages only read the feedbacks: attach and request are for the objective's owner.
        /// </summary>
        public void SetIsDirectTeamPage(bool isDirectTeamPage)
        {
            _isDirectTeamPage = isDirectTeamPage;
            // The flag is inverted here: a direct team page hides the buttons, and any other page
            // shows them.
            SetAttachAndRequestButtonsContainerVisibility(!isDirectTeamPage);
        }

        /// <summary>
        /// Shows the attach and request buttons for the objective; the host hides them again while
        /// the objective waits for approval.
        /// </summary>
        public void SetObjective(Shared.Entities.Model.Objective.Objective objective)
        {
            // Visibility is recomputed from the flag stored by SetIsDirectTeamPage. For example,
            // after SetIsDirectTeamPage(true) the buttons stay Gone.
            SetAttachAndRequestButtonsContainerVisibility(!_isDirectTeamPage);
        }

        public void SetAttachAndRequestButtonsContainerVisibility(bool isVisible)
        {
            // Gone rather than Invisible, so the hidden row takes no space.
            _attachAndRequestContainer.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// isTeamView: the objective belongs to a team member, whose feedback links stay as they are.
        /// </summary>
        public void SetFeedbacks(ObservableCollection<Feedback> feedbacks, bool isTeamView)
        {
            _isTeamView = isTeamView;
            _feedbackAdapter = new ObjectiveFeedbackAdapter(new CustomObservableCollection<Feedback>(feedbacks));
            // Only the new adapter gets this handler. Earlier adapters keep theirs but are no
            // longer attached to the list.
            _feedbackAdapter.FeedbackClicked += FeedbackAdapter_FeedbackClicked;
            _feedbacksRecyclerView.SetAdapter(_feedbackAdapter);
        }

        private void FeedbackAdapter_FeedbackClicked(int position)
        {
            // Negative positions are dropped here, before they can be stored and later reported
            // through OnObjectiveDeleted.
            if (_isTeamView || position < 0)
            {
                return;
            }

            if (_moreMenuDialog == null)
            {
                // Built on the activity currently in front at the time of the first tap, obtained
                // through CrossCurrentActivity, because a view's Context need not be an activity.
                // Later taps reuse this dialog.
                _moreMenuDialog = new MoreMenuDialog(CrossCurrentActivity.Current.Activity);
                _moreMenuDialog.ButtonTwoClicked += MoreMenuDialog_DeleteClicked;
            }

            _selectedFeedbackPosition = position;
            // On every opening, the first button is hidden and the second is relabelled as delete,
            // leaving delete as the only action.
            _moreMenuDialog.Show();
            _moreMenuDialog.HideButtonOne();
            _moreMenuDialog.Button2TV.Text = Translation.Instance.Translations["DELETE"];
        }

        private void MoreMenuDialog_DeleteClicked()
        {
            // The dialog closes before the event fires. The position sent is the one saved at the
            // most recent accepted tap.
            _moreMenuDialog.Dismiss();
            OnObjectiveDeleted?.Invoke(_selectedFeedbackPosition);
        }
    }
}
