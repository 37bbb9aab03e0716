/*
 * Drives the objectives tab of an assignment as a passive view: the owner sets the four public
 * adapters, shows or hides each container and listens to five click events that carry no data.
 * Init inflates and binds the layout, gives all four lists a vertical layout manager, turns the
 * three section arrows to the open angle and wires each click to its event. The to-do, done and
 * deleted sections keep an open flag here; their Show methods respect it and their Handle methods
 * replace it with ViewHelper's result. The pending list works differently: its open state lives in
 * PendingObjectiveAdapter, so HandlePendingSectionVisibility has no effect until that adapter is
 * set.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Assignments
{
    /// <summary>
    /// Objectives tab of an assignment: a pending-approval list with see more/less, collapsible
    /// to-do, done and deleted sections, an empty state and an add button. Unlike
    /// ComponentDevelopmentObjective, a section tap only raises its event: the screen toggles the
    /// section in its view model, which calls the matching Handle*SectionVisibility back.
    /// </summary>
    public class ComponentAssignmentObjective : ConstraintLayout
    {
        #region Variables

        private View _view;

        /// <summary>
        /// The owner sets these; of the four, only PendingObjectiveAdapter is read here, by
        /// HandlePendingSectionVisibility.
        /// </summary>
        public DevelopmentObjectiveAdapter PendingObjectiveAdapter;
        public DevelopmentObjectiveAdapter TodoObjectiveAdapter;
        public DevelopmentObjectiveAdapter DoneObjectiveAdapter;
        public DevelopmentObjectiveAdapter DeletedObjectiveAdapter;

        /// <summary>
        /// The collapsible sections start open, matching the arrows rotated to -90 in Init.
        /// </summary>
        private bool _todoObjectiveOpen = true;
        private bool _doneObjectiveOpen = true;
        private bool _deleteObjectiveOpen = true;

        /// <summary>
        /// Cheeseknife.Bind fills every annotated field in Init, so each id must exist in
        /// component_assignment_detail_objective and the fields are null before binding.
        /// </summary>
        [BindView(Resource.Id.rv_project_detail_objective_pending_objective)]
        public RecyclerView PendingRecyclerView;

        [BindView(Resource.Id.rv_project_detail_objective_todo)]
        public RecyclerView TodoRecyclerView;

        [BindView(Resource.Id.rv_project_detail_objective_done)]
        public RecyclerView DoneRecyclerView;

        [BindView(Resource.Id.rv_project_detail_objective_deleted)]
        public RecyclerView DeletedRecyclerView;

        [BindView(Resource.Id.cl_project_detail_objective_waiting_container)]
        private ConstraintLayout _pendingContainer;

        /// <summary>
        /// The waiting banner is a WaitingForApproval view; the direct team look and the
        /// notification count are both passed on to it.
        /// </summary>
        [BindView(Resource.Id.cl_project_detail_objective_waiting_component)]
        private WaitingForApproval _waitingComponent;

        /// <summary>
        /// A tap here raises SeeMoreContainerClicked; the label inside is swapped by
        /// HandlePendingSectionVisibility.
        /// </summary>
        [BindView(Resource.Id.cl_project_detail_objective_see_more_button)]
        private ConstraintLayout _seeMorePending;

        [BindView(Resource.Id.tv_project_detail_objective_see_more_text)]
        private TextView _seeMoreText;

        [BindView(Resource.Id.cl_project_detail_objective_todo_container)]
        private ConstraintLayout _todoContainer;

        [BindView(Resource.Id.tv_project_detail_objective_todo_title)]
        private TextView _todoTitle;

        [BindView(Resource.Id.iv_project_detail_objective_todo_image)]
        private ImageView _todoExpandImage;

        /// <summary>
        /// Only the to-do and done sections have a bottom line, so the deleted section's Show and
        /// Hide change just the container and the list.
        /// </summary>
        [BindView(Resource.Id.v_project_detail_objective_todo_bottom_line)]
        private View _todoBottomLine;

        [BindView(Resource.Id.cl_project_detail_objective_done_container)]
        private ConstraintLayout _doneContainer;

        [BindView(Resource.Id.tv_project_detail_objective_done_title)]
        private TextView _doneTitle;

        [BindView(Resource.Id.iv_project_detail_objective_done_image)]
        private ImageView _doneExpandImage;

        [BindView(Resource.Id.v_project_detail_objective_done_bottom_line)]
        private View _doneBottomLine;

        [BindView(Resource.Id.cl_project_detail_objective_deleted_container)]
        private ConstraintLayout _deleteContainer;

        [BindView(Resource.Id.tv_project_detail_objective_deleted_title)]
        private TextView _deletedTitle;

        [BindView(Resource.Id.iv_project_detail_objective_deleted_image)]
        private ImageView _deleteExpandImage;

        [BindView(Resource.Id.cl_project_detail_objective_no_goals_container)]
        private ConstraintLayout _noObjectiveContainer;

        [BindView(Resource.Id.tv_project_detail_objective_no_goals_title)]
        private TextView _noObjectiveTitle;

        [BindView(Resource.Id.tv_project_detail_objective_no_goals_description)]
        private TextView _noObjectiveDescription;

        [BindView(Resource.Id.cl_project_detail_objective_add_objective)]
        private ConstraintLayout _addObjectiveButton;

        [BindView(Resource.Id.tv_project_detail_objective_add_objective_text)]
        private TextView _addObjectiveText;

        #endregion Variables

        #region Events

        /// <summary>
        /// None of these events carries data; each is raised by exactly one click handler in
        /// InitListener.
        /// </summary>
        public event TodoContainerClickedHandler TodoContainerClicked;

        public event DoneContainerClickedHandler DoneContainerClicked;

        public event DeleteContainerClickedHandler DeleteContainerClicked;

        public event SeeMoreContainerClickedHandler SeeMoreContainerClicked;

        public event AddObjectiveButtonClickedHandler AddObjectiveButtonClicked;

        public delegate void TodoContainerClickedHandler();

        public delegate void DoneContainerClickedHandler();

        public delegate void DeleteContainerClickedHandler();

        public delegate void SeeMoreContainerClickedHandler();

        public delegate void AddObjectiveButtonClickedHandler();

        #endregion Events

        #region Constructor

        /// <summary>
        /// Every constructor runs Init, so the bound fields, labels and click handlers are ready
        /// once the object exists.
        /// </summary>
        public ComponentAssignmentObjective(Context context) : base(context)
        {
            Init();
        }

        public ComponentAssignmentObjective(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentAssignmentObjective(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentAssignmentObjective(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            // Inflating with this as the root attaches the layout's children to this
            // ConstraintLayout, so binding against _view finds them.
            _view = Inflate(Context, Resource.Layout.component_assignment_detail_objective, this);
            // Binding must come first, because every later Init step uses bound fields.
            Cheeseknife.Bind(this, _view);
            foreach (var recyclerView in new[] { PendingRecyclerView, TodoRecyclerView, DoneRecyclerView, DeletedRecyclerView })
            {
                // Each list gets its own vertical, non-reversed LinearLayoutManager, because a
                // layout manager cannot be shared between lists.
                recyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
                // The lists size to their content and scroll with the assignment page.
                recyclerView.NestedScrollingEnabled = false;
            }
            // Each arrow goes from 0 to -90 degrees; the pending list has no arrow and is not
            // rotated.
            ViewHelper.RotateView(_todoExpandImage, 0f, -90f, false);
            ViewHelper.RotateView(_doneExpandImage, 0f, -90f, false);
            ViewHelper.RotateView(_deleteExpandImage, 0f, -90f, false);
            // Labels are read once from Translation.Instance; later, only the see-more text
            // changes, in HandlePendingSectionVisibility.
            SetTranslationLabel();
            InitListener();
        }

        private void SetTranslationLabel()
        {
            _todoTitle.Text = Translation.Instance.Translations["MENU_TO_DO"];
            _doneTitle.Text = Translation.Instance.Translations["MENU_DONE"];
            _deletedTitle.Text = Translation.Instance.Translations["MENU_DELETED"];
            _seeMoreText.Text = Translation.Instance.Translations["SEE_MORE_WAIT"];
            _noObjectiveTitle.Text = Translation.Instance.Translations["NO_RESULTS"];
            _noObjectiveDescription.Text = Translation.Instance.Translations["PROJECT_OBJECTIVE_NO_OBJECTIVE_DESCRIPTION"];
            _addObjectiveText.Text = Translation.Instance.Translations["ADD_GOAL"];
        }

        private void InitListener()
        {
            // Each handler uses ?.Invoke, so a click with no subscriber does nothing.
            _todoContainer.Click += (sender, e) => TodoContainerClicked?.Invoke();
            _doneContainer.Click += (sender, e) => DoneContainerClicked?.Invoke();
            _deleteContainer.Click += (sender, e) => DeleteContainerClicked?.Invoke();
            _seeMorePending.Click += (sender, e) => SeeMoreContainerClicked?.Invoke();
            _addObjectiveButton.Click += (sender, e) => AddObjectiveButtonClicked?.Invoke();
        }

        /// <summary>
        /// A direct report's objectives are seen by their manager: the waiting banner takes the
        /// manager look.
        /// </summary>
        public void SetIsDirectTeamPage()
        {
            _waitingComponent.SetIsDirectTeamDevelopmentPage();
        }

        public void SetNotificationNumber(int nb)
        {
            // The count is passed on unchanged; this method does not check for zero or negative
            // values.
            _waitingComponent.SetNotificationNumber(nb);
        }

        public void ShowAddObjectiveButton()
        {
            // This only shows the button; nothing in this class hides it again.
            _addObjectiveButton.Visibility = ViewStates.Visible;
        }

        #endregion Init

        #region Containers

        public void ShowPendingContainer()
        {
            // This shows only the pending container; the see-more button is shown and hidden by
            // its own pair of methods.
            _pendingContainer.Visibility = ViewStates.Visible;
        }

        public void HidePendingContainer()
        {
            _pendingContainer.Visibility = ViewStates.Gone;
        }

        public void ShowSeeMorePendingContainer()
        {
            // The owner decides when the see-more control is needed; this method does not look at
            // the pending count.
            _seeMorePending.Visibility = ViewStates.Visible;
        }

        public void HideSeeMorePendingContainer()
        {
            _seeMorePending.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The list follows the section's open state, so a section shown again stays collapsed if
        /// it was collapsed.
        /// </summary>
        public void ShowTodoContainer()
        {
            _todoContainer.Visibility = ViewStates.Visible;
            TodoRecyclerView.Visibility = _todoObjectiveOpen ? ViewStates.Visible : ViewStates.Gone;
            _todoBottomLine.Visibility = ViewStates.Visible;
        }

        public void HideTodoContainer()
        {
            _todoContainer.Visibility = ViewStates.Gone;
            // Hide clears the list but leaves _todoObjectiveOpen alone, so the next
            // ShowTodoContainer restores the open or collapsed state from before.
            TodoRecyclerView.Visibility = ViewStates.Gone;
            _todoBottomLine.Visibility = ViewStates.Gone;
        }

        public void ShowDoneContainer()
        {
            _doneContainer.Visibility = ViewStates.Visible;
            // Example: after the done section is collapsed, _doneObjectiveOpen is false, so the
            // header comes back here with its list still gone.
            DoneRecyclerView.Visibility = _doneObjectiveOpen ? ViewStates.Visible : ViewStates.Gone;
            _doneBottomLine.Visibility = ViewStates.Visible;
        }

        public void HideDoneContainer()
        {
            _doneContainer.Visibility = ViewStates.Gone;
            DoneRecyclerView.Visibility = ViewStates.Gone;
            _doneBottomLine.Visibility = ViewStates.Gone;
        }

        public void ShowDeletedContainer()
        {
            _deleteContainer.Visibility = ViewStates.Visible;
            // The deleted section shows no bottom line, because it has none.
            DeletedRecyclerView.Visibility = _deleteObjectiveOpen ? ViewStates.Visible : ViewStates.Gone;
        }

        public void HideDeletedContainer()
        {
            _deleteContainer.Visibility = ViewStates.Gone;
            // As with to-do and done, _deleteObjectiveOpen is left as it was, so the next Show
            // restores the earlier state.
            DeletedRecyclerView.Visibility = ViewStates.Gone;
        }

        public void ShowNoObjectiveContainer()
        {
            // The empty state is independent of the sections; the owner must hide the sections
            // itself when it shows this.
            _noObjectiveContainer.Visibility = ViewStates.Visible;
        }

        public void HideNoObjectiveContainer()
        {
            _noObjectiveContainer.Visibility = ViewStates.Gone;
        }

        #endregion Containers

        #region Sections

        /// <summary>
        /// The pending section has no arrow: its open state goes to the pending adapter, which
        /// shows one row when collapsed and all when open. The label names what the next tap does.
        /// </summary>
        public void HandlePendingSectionVisibility(bool visibility)
        {
            // Before the adapter is set, the call is dropped: neither the list nor the label
            // changes, and no state is kept here to apply later.
            if (PendingObjectiveAdapter != null)
            {
                PendingObjectiveAdapter.SetIsOpen(visibility);
                // Example: true gives SEE_LESS_WAIT and false gives SEE_MORE_WAIT, the same text
                // Init set first.
                _seeMoreText.Text = visibility ? Translation.Instance.Translations["SEE_LESS_WAIT"] : Translation.Instance.Translations["SEE_MORE_WAIT"];
            }
        }

        public void HandleTodoSectionVisibility(bool visibility)
        {
            // ViewHelper gets the requested state, the stored flag, the arrow and the list; its
            // return value becomes the flag that ShowTodoContainer reads.
            _todoObjectiveOpen = ViewHelper.HandleSectionVisibility(visibility, _todoObjectiveOpen, _todoExpandImage, TodoRecyclerView);
        }

        public void HandleDoneSectionVisibility(bool visibility)
        {
            // Same pattern as the to-do section, with the done arrow, list and flag.
            _doneObjectiveOpen = ViewHelper.HandleSectionVisibility(visibility, _doneObjectiveOpen, _doneExpandImage, DoneRecyclerView);
        }

        public void HandleDeletedSectionVisibility(bool visibility)
        {
            // Same pattern again; the stored flag is what ShowDeletedContainer reads to decide
            // whether the list shows.
            _deleteObjectiveOpen = ViewHelper.HandleSectionVisibility(visibility, _deleteObjectiveOpen, _deleteExpandImage, DeletedRecyclerView);
        }

        #endregion Sections
    }
}
