/*
 * Builds a view block that shows objectives in separate vertical lists: none, pending, to-do,
 * done, archived and deleted. When there are no objectives, a no-result page is swapped in for the
 * lists. Construction inflates the layout, binds the annotated view fields, sets up the lists,
 * turns the arrows to their open angle, fills labels from the translation table and hooks clicks.
 * Clicking a section header expands or collapses its list through the matching Handle method, then
 * raises a parameterless event for the host. The host fills the public adapters and uses the
 * Show/Hide and SetNoObjective methods to decide which sections exist on screen, while the private
 * flags track which lists are expanded.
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

namespace ValvoZo.Droid.UI.Components.Development
{
    /// <summary>
    /// Derives from ConstraintLayout and inflates its own content into itself, so a host only has
    /// to place this one view.
    /// </summary>
    public class ComponentDevelopmentObjective : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// Root returned by Inflate; Cheeseknife looks up every bound field below inside it.
        /// </summary>
        private View _view;

        /// <summary>
        /// These adapters are public and never assigned in this class. Only PendingObjectiveAdapter
        /// is read here, in HandleWaitingSectionVisibility.
        /// </summary>
        public DevelopmentObjectiveAdapter TodoObjectiveAdapter;

        public DevelopmentObjectiveAdapter DoneObjectiveAdapter;

        public DevelopmentObjectiveAdapter PendingObjectiveAdapter;
        public DevelopmentObjectiveAdapter DeletedObjectiveAdapter;
        public DevelopmentObjectiveAdapter NoneObjectiveAdapter;
        public DevelopmentObjectiveAdapter ArchivedObjectiveAdapter;
        /// <summary>
        /// The four collapsible sections start open, matching lists that are visible and arrows
        /// that Init turns to -90. Each Handle method keeps the flag and the arrow angle in step.
        /// </summary>
        private bool _doneObjectiveOpen = true;
        private bool _todoObjectiveOpen = true;
        private bool _archivedObjectiveOpen = true;
        private bool _deleteObjectiveOpen = true;
        /// <summary>
        /// Starts false, so the pending list counts as collapsed and the first see-more click asks
        /// the adapter to open it.
        /// </summary>
        private bool _pendingObjectiveOpen;

        /// <summary>
        /// Each BindView field stays null until Cheeseknife.Bind runs in Init, and is filled from
        /// the view with that id in the inflated layout.
        /// </summary>
        [BindView(Resource.Id.noneRecyclerView)]
        public RecyclerView NoneRecyclerView;

        [BindView(Resource.Id.todoRecyclerView)]
        public RecyclerView TodoRecyclerView;

        [BindView(Resource.Id.doneRecyclerView)]
        public RecyclerView DoneRecyclerView;

        [BindView(Resource.Id.pendingRecyclerView)]
        public RecyclerView PendingRecyclerView;

        [BindView(Resource.Id.deletedRecyclerView)]
        public RecyclerView DeletedRecyclerView;

        [BindView(Resource.Id.archivedRecyclerView)]
        public RecyclerView ArchivedRecyclerView;

        [BindView(Resource.Id.componentNoResultPage)]
        public ComponentNoResultPage ComponentNoResultPage;

        [BindView(Resource.Id.todoContainer)]
        private ConstraintLayout _todoContainer;

        [BindView(Resource.Id.resultContainer)]
        private ConstraintLayout _resultContainer;

        [BindView(Resource.Id.doneContainer)]
        private ConstraintLayout _doneContainer;

        [BindView(Resource.Id.archivedContainer)]
        private ConstraintLayout _archivedContainer;

        [BindView(Resource.Id.deleteContainer)]
        private ConstraintLayout _deleteContainer;

        /// <summary>
        /// Clicking this toggles the pending list; HideSeeMorePendingContainer and
        /// ShowSeeMorePendingContainer switch it on and off.
        /// </summary>
        [BindView(Resource.Id.seeMorePending)]
        public ConstraintLayout SeeMorePending;

        [BindView(Resource.Id.pendingObjectivesContainer)]
        private ConstraintLayout _pendingObjectivesContainer;

        [BindView(Resource.Id.todoExpandImage)]
        private ImageView _todoExpandImage;

        [BindView(Resource.Id.doneExpandImage)]
        private ImageView _doneExpandImage;

        [BindView(Resource.Id.archivedExpandImage)]
        private ImageView _archivedExpandImage;

        [BindView(Resource.Id.deleteExpandImage)]
        private ImageView _deleteExpandImage;

        [BindView(Resource.Id.separatorTodo)]
        private View _separatorTodo;

        [BindView(Resource.Id.separatorDone)]
        private View _separatorDone;

        [BindView(Resource.Id.separatorArchived)]
        private View _separatorArchived;

        [BindView(Resource.Id.separatorDeleted)]
        private View _separatorDeleted;

        [BindView(Resource.Id.waitingComponent)]
        private WaitingForApproval _waitingComponent;

        [BindView(Resource.Id.addObjectiveButton)]
        private Button _addObjectiveButton;

        [BindView(Resource.Id.seeMoreText)]
        private TextView _seeMoreText;


        [BindView(Resource.Id.todoTitle)]
        private TextView _todoTitle;

        [BindView(Resource.Id.doneTitle)]
        private TextView _doneTitle;

        [BindView(Resource.Id.archivedTitle)]
        private TextView _archivedTitle;

        [BindView(Resource.Id.deletedTitle)]
        private TextView _deletedTitle;

        #endregion Variables

        #region Events

        /// <summary>
        /// Every event carries no arguments and fires after the matching section has already been
        /// toggled.
        /// </summary>
        public event DeleteContainerClickedHandler DeleteContainerClicked;

        public event ArchivedContainerClickedHandler ArchivedContainerClicked;

        public event DoneContainerClickedHandler DoneContainerClicked;

        public event TodoContainerClickedHandler TodoContainerClicked;

        public event SeeMoreContainerClickedHandler SeeMoreContainerClicked;

        public event AddObjectiveButtonClickedHandler AddObjectiveButtonClicked;

        public delegate void DeleteContainerClickedHandler();

        public delegate void ArchivedContainerClickedHandler();

        public delegate void DoneContainerClickedHandler();

        public delegate void TodoContainerClickedHandler();

        public delegate void SeeMoreContainerClickedHandler();

        public delegate void AddObjectiveButtonClickedHandler();

        #endregion Events

        #region Constructor

        /// <summary>
        /// Every constructor, including the one taking a JNI handle, ends in Init, so the view tree
        /// and listeners exist whichever path creates the view.
        /// </summary>
        public ComponentDevelopmentObjective(Context context) : base(context)
        {
            Init();
        }

        public ComponentDevelopmentObjective(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentDevelopmentObjective(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentDevelopmentObjective(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            // Passing this as the root attaches the layout's views as children of this component.
            _view = Inflate(Context, Resource.Layout.component_development_objective, this);
            // Must run after Inflate and before any bound field is touched below, or those fields
            // are still null.
            Cheeseknife.Bind(this, _view);
            // Each list gets its own vertical LinearLayoutManager. Nested scrolling is turned off,
            // so a list hands scroll handling to its parent instead of scrolling by itself.
            NoneRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            NoneRecyclerView.NestedScrollingEnabled = false;
            PendingRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            PendingRecyclerView.NestedScrollingEnabled = false;
            TodoRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            TodoRecyclerView.NestedScrollingEnabled = false;
            DoneRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            DoneRecyclerView.NestedScrollingEnabled = false;
            ArchivedRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            ArchivedRecyclerView.NestedScrollingEnabled = false;
            DeletedRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            DeletedRecyclerView.NestedScrollingEnabled = false;
            // Turns each collapsible section's arrow to -90, the angle the Handle methods treat as
            // open, to match the flags' initial true. The pending section has no arrow.
            ViewHelper.RotateView(_todoExpandImage, 0f, -90f);
            ViewHelper.RotateView(_doneExpandImage, 0f, -90f);
            ViewHelper.RotateView(_deleteExpandImage, 0f, -90f);
            ViewHelper.RotateView(_archivedExpandImage, 0f, -90f);
            SetTranslationLabel();
            // Listeners are hooked last, once every bound view exists.
            InitListener();
        }

        /// <summary>
        /// The no-result page's button and the add button both lead to AddObjectiveButtonClicked.
        /// </summary>
        private void NoResultComponent_ButtonClicked()
        {
            AddObjectiveButtonClicked?.Invoke();
        }

        public void SetIsDirectTeamPage()
        {
            _waitingComponent.SetIsDirectTeamDevelopmentPage();
        }

        private void SetTranslationLabel()
        {
            // Labels are read by key from the shared translation table. This runs only from
            // constructors through Init, so nothing here sets these texts again.
            _addObjectiveButton.Text = Translation.Instance.Translations["ADD_GOAL_PERSONALIZED"];
            _doneTitle.Text = Translation.Instance.Translations["MENU_DONE"];
            _todoTitle.Text = Translation.Instance.Translations["MENU_TO_DO"];
            _deletedTitle.Text = Translation.Instance.Translations["MENU_DELETED"];
            _archivedTitle.Text = Translation.Instance.Translations["MENU_PAST_OBJECTIVE"];
            ComponentNoResultPage.SetTitle(Translation.Instance.Translations["ADD_GOAL_PERSONALIZED"]);
            ComponentNoResultPage.SetDescription(Translation.Instance.Translations["PROJECT_OBJECTIVE_NO_OBJECTIVE_DESCRIPTION"]);
            ComponentNoResultPage.SetButtonText(Translation.Instance.Translations["ADD_GOAL"]);
        }

        /// <summary>
        /// Passes the count straight to the waiting component.
        /// </summary>
        public void SetNotificationNumber(int nb)
        {
            _waitingComponent.SetNotificationNumber(nb);
        }

        /// <summary>
        /// The Show and Hide methods switch a whole section on or off, covering its header, list
        /// and separator where it has one. They leave the open flag and the arrow untouched.
        /// </summary>
        public void ShowDeletedContainer()
        {
            _deleteContainer.Visibility = ViewStates.Visible;
            DeletedRecyclerView.Visibility = ViewStates.Visible;
            _separatorDeleted.Visibility = ViewStates.Visible;
        }

        public void ShowArchivedContainer()
        {
            _archivedContainer.Visibility = ViewStates.Visible;
            ArchivedRecyclerView.Visibility = ViewStates.Visible;
            _separatorArchived.Visibility = ViewStates.Visible;
        }

        public void ShowDoneContainer()
        {
            _doneContainer.Visibility = ViewStates.Visible;
            DoneRecyclerView.Visibility = ViewStates.Visible;
            _separatorDone.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The pending section is switched as a single container.
        /// </summary>
        public void ShowWaitingContainer()
        {
            _pendingObjectivesContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The to-do section has no separator to switch.
        /// </summary>
        public void ShowTodoContainer()
        {
            _todoContainer.Visibility = ViewStates.Visible;
            TodoRecyclerView.Visibility = ViewStates.Visible;
        }

        public void HideDeletedContainer()
        {
            _deleteContainer.Visibility = ViewStates.Gone;
            DeletedRecyclerView.Visibility = ViewStates.Gone;
            _separatorDeleted.Visibility = ViewStates.Gone;
        }

        public void HideArchivedContainer()
        {
            _archivedContainer.Visibility = ViewStates.Gone;
            ArchivedRecyclerView.Visibility = ViewStates.Gone;
            _separatorArchived.Visibility = ViewStates.Gone;
        }

        public void HideDoneContainer()
        {
            _doneContainer.Visibility = ViewStates.Gone;
            DoneRecyclerView.Visibility = ViewStates.Gone;
            _separatorDone.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The none list has no header or open flag, only its own visibility.
        /// </summary>
        public void SetVisibilityNoneList(bool isVisible)
        {
            NoneRecyclerView.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetVisibilityAddObjective(bool isVisible)
        {
            _addObjectiveButton.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void HideWaitingContainer()
        {
            _pendingObjectivesContainer.Visibility = ViewStates.Gone;
        }

        public void HideTodoContainer()
        {
            _todoContainer.Visibility = ViewStates.Gone;
            TodoRecyclerView.Visibility = ViewStates.Gone;
        }

        #endregion Init

        #region Action

        /// <summary>
        /// Brings the deleted list to the requested state and does nothing when it is already
        /// there. Otherwise it rotates the arrow, shows or hides the list, then flips the flag.
        /// Example: with the flag true and visibility false, the arrow turns from -90 to 90, the
        /// list becomes Gone and the flag false; a second call with false changes nothing.
        /// </summary>
        public void HandleDeletedSectionVisibility(bool visibility)
        {
            if (visibility != _deleteObjectiveOpen)
            {
                if (_deleteObjectiveOpen)
                {
                    ViewHelper.RotateView(_deleteExpandImage, -90f, 90f, true);
                    DeletedRecyclerView.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_deleteExpandImage, 90f, -90f, true);
                    DeletedRecyclerView.Visibility = ViewStates.Visible;
                }
                _deleteObjectiveOpen = !_deleteObjectiveOpen;
            }
        }

        /// <summary>
        /// Same pattern as HandleDeletedSectionVisibility, applied to the archived arrow, list and
        /// flag.
        /// </summary>
        public void HandleArchivedSectionVisibility(bool visibility)
        {
            if (visibility != _archivedObjectiveOpen)
            {
                if (_archivedObjectiveOpen)
                {
                    ViewHelper.RotateView(_archivedExpandImage, -90f, 90f, true);
                    ArchivedRecyclerView.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_archivedExpandImage, 90f, -90f, true);
                    ArchivedRecyclerView.Visibility = ViewStates.Visible;
                }
                _archivedObjectiveOpen = !_archivedObjectiveOpen;
            }
        }

        /// <summary>
        /// Same pattern as HandleDeletedSectionVisibility, applied to the done arrow, list and
        /// flag.
        /// </summary>
        public void HandleDoneSectionVisibility(bool visibility)
        {
            if (visibility != _doneObjectiveOpen)
            {
                if (_doneObjectiveOpen)
                {
                    ViewHelper.RotateView(_doneExpandImage, -90f, 90f, true);
                    DoneRecyclerView.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_doneExpandImage, 90f, -90f, true);
                    DoneRecyclerView.Visibility = ViewStates.Visible;
                }
                _doneObjectiveOpen = !_doneObjectiveOpen;
            }
        }

        /// <summary>
        /// Unlike the other sections, pending does not hide its list. It asks the adapter to open
        /// or close and swaps the see-more text between the SEE_LESS_WAIT and SEE_MORE_WAIT labels.
        /// There is no early exit when the state already matches. With no adapter set, neither the
        /// flag nor the text changes.
        /// </summary>
        public void HandleWaitingSectionVisibility(bool visibility)
        {
            if (PendingObjectiveAdapter != null)
            {
                PendingObjectiveAdapter.SetIsOpen(visibility);
                _pendingObjectiveOpen = visibility;
                _seeMoreText.Text = visibility ? Translation.Instance.Translations["SEE_LESS_WAIT"] : Translation.Instance.Translations["SEE_MORE_WAIT"];
            }
        }

        /// <summary>
        /// Same pattern as HandleDeletedSectionVisibility, applied to the to-do arrow, list and
        /// flag.
        /// </summary>
        public void HandleTodoSectionVisibility(bool visibility)
        {
            if (visibility != _todoObjectiveOpen)
            {
                if (_todoObjectiveOpen)
                {
                    ViewHelper.RotateView(_todoExpandImage, -90f, 90f, true);
                    TodoRecyclerView.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_todoExpandImage, 90f, -90f, true);
                    TodoRecyclerView.Visibility = ViewStates.Visible;
                }
                _todoObjectiveOpen = !_todoObjectiveOpen;
            }
        }

        /// <summary>
        /// Each Handle call finds the flag of what is on screen, so a list collapsed by hand opens
        /// again with its arrow turned back, and leaves its flag open. The pending flag is reset
        /// first, as its Handle call changes nothing when no adapter is set.
        /// </summary>
        public void ResetSection()
        {
            _pendingObjectiveOpen = false;
            HandleDoneSectionVisibility(true);
            HandleWaitingSectionVisibility(false);
            HandleTodoSectionVisibility(true);
            HandleDeletedSectionVisibility(true);
            HandleArchivedSectionVisibility(true);
        }

        #endregion Action

        #region CallBackListener

        private void WaitingComponent_RemindClicked()
        {
        }

        /// <summary>
        /// Passing the negated flag always differs from the flag, so every header click toggles the
        /// section; the event fires afterwards.
        /// </summary>
        private void DeleteContainer_Click(object sender, EventArgs e)
        {
            HandleDeletedSectionVisibility(!_deleteObjectiveOpen);
            DeleteContainerClicked?.Invoke();
        }

        private void ArchivedContainer_Click(object sender, EventArgs e)
        {
            HandleArchivedSectionVisibility(!_archivedObjectiveOpen);
            ArchivedContainerClicked?.Invoke();
        }

        private void DoneContainer_Click(object sender, EventArgs e)
        {
            HandleDoneSectionVisibility(!_doneObjectiveOpen);
            DoneContainerClicked?.Invoke();
        }

        private void TodoContainer_Click(object sender, EventArgs e)
        {
            HandleTodoSectionVisibility(!_todoObjectiveOpen);
            TodoContainerClicked?.Invoke();
        }

        private void SeeMorePending_Click(object sender, EventArgs e)
        {
            // With no adapter set the toggle does nothing, yet SeeMoreContainerClicked still
            // fires.
            HandleWaitingSectionVisibility(!_pendingObjectiveOpen);
            SeeMoreContainerClicked?.Invoke();
        }

        private void AddObjectiveButton_Click(object sender, EventArgs e)
        {
            AddObjectiveButtonClicked?.Invoke();
        }

        /// <summary>
        /// Init runs once per constructor and only from constructors, so each handler is added once
        /// per instance.
        /// </summary>
        private void InitListener()
        {
            _addObjectiveButton.Click += AddObjectiveButton_Click;
            SeeMorePending.Click += SeeMorePending_Click;
            _todoContainer.Click += TodoContainer_Click;
            _doneContainer.Click += DoneContainer_Click;
            _archivedContainer.Click += ArchivedContainer_Click;
            _deleteContainer.Click += DeleteContainer_Click;
            _waitingComponent.RemindClicked += WaitingComponent_RemindClicked;
            ComponentNoResultPage.ButtonClicked += NoResultComponent_ButtonClicked;
        }

        #endregion CallBackListener

        internal void HideSeeMorePendingContainer()
        {
            // Hides only the see-more row; the pending list and its adapter state are left as they
            // are.
            SeeMorePending.Visibility = ViewStates.Gone;
        }

        internal void ShowSeeMorePendingContainer()
        {
            SeeMorePending.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// When noObjective is true, hides the result container, shows the no-result page and sets
        /// its empty-state image. When false, it shows the results and hides the page, leaving the
        /// image as it was.
        /// </summary>
        internal void SetNoObjective(bool noObjective)
        {
            if (noObjective)
            {
                _resultContainer.Visibility = ViewStates.Gone;
                ComponentNoResultPage.Visibility = ViewStates.Visible;
                ComponentNoResultPage.SetImage(Resource.Drawable.icon_no_answer_empty);
            }
            else
            {
                _resultContainer.Visibility = ViewStates.Visible;
                ComponentNoResultPage.Visibility = ViewStates.Gone;
            }
        }
    }
}
