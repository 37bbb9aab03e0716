/*
 * Shows the objectives attached to a feedback in a list, or an empty state when there are none.
 * Both states have an attach button that raises AttachButtonClicked. SetObjectives stores the list
 * and the edit flag in fields. A tap on a row arrives from the adapter as an objective id, is
 * mapped back to its index and opens a dialog that is created once and reused. Choosing the
 * dialog's second button closes it and raises ObjectiveDeleted with that index; removing the
 * objective and refreshing the list is up to the subscriber.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Plugin.CurrentActivity;
using ValvoZo.Droid.UI.Adapter.Feedback;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Components.Feedbacks
{
    /// <summary>
    /// The objectives attached to a feedback, or an empty state, each with an attach button. A tap
    /// on an objective offers to detach it; the choice is reported as the objective's position.
    /// </summary>
    public class ComponentFeedbackDetailObjectives : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.cl_feedback_detail_objectives_container)]
        public ConstraintLayout ObjectivesContainer;

        [BindView(Resource.Id.cl_feedback_detail_objectives_no_objectives_container)]
        public ConstraintLayout NoObjectivesContainer;

        [BindView(Resource.Id.rv_feedback_detail_objectives)]
        private RecyclerView _objectivesRecyclerView;

        [BindView(Resource.Id.tv_feedback_detail_objectives_nb_objectives)]
        private TextView _nbObjectives;

        [BindView(Resource.Id.tv_feedback_detail_objectives_no_objectives_title)]
        private TextView _noObjectivesTitle;

        [BindView(Resource.Id.cl_feedback_detail_objectives_attach_container)]
        private ConstraintLayout _attachContainer;

        [BindView(Resource.Id.tv_feedback_detail_objectives_attach)]
        private TextView _attachText;

        [BindView(Resource.Id.cl_feedback_detail_objectives_no_objectives_attach_container)]
        private ConstraintLayout _noObjectivesAttachContainer;

        [BindView(Resource.Id.tv_feedback_detail_objectives_no_objectives_attach_text)]
        private TextView _noObjectivesAttachText;

        /// <summary>
        /// The list from the latest SetObjectives call, never null after that call; the tap lookup
        /// searches it.
        /// </summary>
        private IList<Shared.Entities.Model.Objective.Objective> _objectives;
        private bool _canEdit;
        /// <summary>
        /// Index found by the latest tap, kept until the delete choice is made.
        /// </summary>
        private int _positionToDelete;
        /// <summary>
        /// Created on the first editable tap and reused for later taps.
        /// </summary>
        private MoreMenuDialog _deleteMenu;

        #endregion Variables

        #region Events

        public delegate void AttachButtonClickedHandler();

        public delegate void ObjectiveDeletedHandler(int position);

        public event AttachButtonClickedHandler AttachButtonClicked;

        public event ObjectiveDeletedHandler ObjectiveDeleted;

        #endregion Events

        #region Constructor

        public ComponentFeedbackDetailObjectives(Context context) : base(context)
        {
            Init();
        }

        public ComponentFeedbackDetailObjectives(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentFeedbackDetailObjectives(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentFeedbackDetailObjectives(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            Inflate(Context, Resource.Layout.component_feedback_detail_objectives, this);
            Cheeseknife.Bind(this, this);

            _objectivesRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            // The list leaves scrolling to the enclosing page.
            _objectivesRecyclerView.NestedScrollingEnabled = false;

            _noObjectivesTitle.Text = Translation.Instance.Translations["NO_RESULTS"];
            _attachText.Text = Translation.Instance.Translations["LEARNING_ATTACH_TO_OBJECTIVE"];
            _noObjectivesAttachText.Text = Translation.Instance.Translations["LEARNING_ATTACH_TO_OBJECTIVE"];

            _attachContainer.Click += AttachContainer_Click;
            // Both attach containers share one handler, so either state raises the same event.
            _noObjectivesAttachContainer.Click += AttachContainer_Click;
        }

        /// <summary>
        /// canEdit false (someone else's feedback) hides the attach buttons and ignores taps on the
        /// objectives.
        /// </summary>
        public void SetObjectives(IList<Shared.Entities.Model.Objective.Objective> objectives, bool canEdit)
        {
            // A null list becomes empty, so the count and the tap lookup below still work.
            _objectives = objectives ?? new List<Shared.Entities.Model.Objective.Objective>();
            _canEdit = canEdit;

            var hasObjectives = _objectives.Count > 0;
            ObjectivesContainer.Visibility = hasObjectives ? ViewStates.Visible : ViewStates.Gone;
            NoObjectivesContainer.Visibility = hasObjectives ? ViewStates.Gone : ViewStates.Visible;
            // The edit flag controls both attach buttons, whichever container is visible.
            _attachContainer.Visibility = canEdit ? ViewStates.Visible : ViewStates.Gone;
            _noObjectivesAttachContainer.Visibility = canEdit ? ViewStates.Visible : ViewStates.Gone;

            // For example two objectives give "2 Objectives".
            _nbObjectives.Text = _objectives.Count + " " + StringUtils.FirstCharToUpper(Translation.Instance.Translations["OBJECTIVES"]);

            // A new adapter is built on each call and the click handler is attached to it, so only
            // the current list's taps are handled.
            var adapter = new FeedbackObjectivesAdapter(new CustomObservableCollection<Shared.Entities.Model.Objective.Objective>(_objectives));
            adapter.ObjectiveClicked += Adapter_ObjectiveClicked;
            _objectivesRecyclerView.SetAdapter(adapter);
        }

        private void AttachContainer_Click(object sender, EventArgs e)
        {
            AttachButtonClicked?.Invoke();
        }

        private void Adapter_ObjectiveClicked(long idObjective)
        {
            // Taps on non-editable objectives, such as those in the direct team view, do nothing.
            if (!_canEdit)
            {
                return;
            }

            // The loop does not stop at the first match, so with duplicate ids the last match
            // wins. For example, ids [7, 9, 4] and a tap on 9 give position 1.
            for (int i = 0; i < _objectives.Count; i++)
            {
                if (_objectives[i].Id == idObjective)
                {
                    _positionToDelete = i;
                }
            }

            // The handler is subscribed only when the dialog is created, so repeated taps do not
            // stack handlers on ButtonTwoClicked.
            if (_deleteMenu == null)
            {
                // The dialog uses whichever activity is current at the first tap.
                _deleteMenu = new MoreMenuDialog(CrossCurrentActivity.Current.Activity);
                _deleteMenu.ButtonTwoClicked += DeleteMenu_DeleteClicked;
            }

            // The menu's views exist once it is shown: only its delete button is offered.
            _deleteMenu.Show();
            _deleteMenu.SetIsEditObjectiveDialog();
            _deleteMenu.HideButtonOne();
        }

        private void DeleteMenu_DeleteClicked()
        {
            // The dialog is dismissed before subscribers run.
            _deleteMenu.Dismiss();
            // The position is an index into the list passed to the latest SetObjectives call.
            ObjectiveDeleted?.Invoke(_positionToDelete);
        }
    }
}
