/*
 * Shows one assignment's detail screen with two tabs, objectives and assessments, and sends the
 * user's actions on them to AssignmentDetailViewModel. OnCreateView styles the header for the
 * personal view or for a manager view (DirectTeam or AssignmentTeam), picks the opening tab from
 * the arguments, and creates all dialogs and timers once. SubscribeToViewEvents then wires the
 * views, dialogs, components and timers to handlers. Those handlers read dialog fields and await
 * ViewModel calls, and the results come back through OnViewModelPropertyChanged, which rebuilds
 * section adapters, dismisses dialogs when success flags turn true and fills the header. Two
 * one-shot 700 ms timers delay project and manager searches while the user types, and a sticky
 * copy of the tab bar appears once scrolling passes the tab row's offset.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using CheeseBind;
using System;
using System.Timers;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using ValvoZo.Droid.UI.Adapter.Assignment;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.ViewModel;
using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.UI.Activity;
using Android.Support.V7.App;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Droid.UI.Components;
using Com.Github.Siyamed.Shapeimageview;
using System.Linq;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.UI.Fragments.MyAccount.Objective;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Components.Assignments;
using ValvoZo.Shared.Entities.Model.Assignment;
using Android.Support.Constraints;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Assignment
{
    using Objective = ValvoZo.Shared.Entities.Model.Objective.Objective;

    /// <summary>
    /// A fragment bound to AssignmentDetailViewModel. Its views are filled by Cheeseknife.Bind in
    /// OnCreateView, so every BindView field below stays null until that call has run.
    /// </summary>
    public class AssignmentDetailFragment : BaseFragment<AssignmentDetailViewModel>
    {
        /// <summary>
        /// Header containers bound from the layout. SetIsNormalPage or SetIsManagerPage colors
        /// their backgrounds, and the on-screen position of _tabsContainer together with the height
        /// of _topContainer gives the sticky-tab threshold in InitStickyTab.
        /// </summary>
        [BindView(Resource.Id.top_container)]
        ConstraintLayout _topContainer;
        [BindView(Resource.Id.back_button_container)]
        ConstraintLayout _backButtonContainer;
        [BindView(Resource.Id.more_button_container)]
        ConstraintLayout _moreButtonContainer;
        [BindView(Resource.Id.project_code_container)]
        ConstraintLayout _projectCodeContainer;
        [BindView(Resource.Id.tabs_container)]
        ConstraintLayout _tabsContainer;
        [BindView(Resource.Id.header_container)]
        ConstraintLayout _headerContainer;

        //Header
        [BindView(Resource.Id.back_button)]
        ImageView _backButton;
        /// <summary>
        /// Footer images mark the selected tab on the personal view, while the bottom-line views
        /// further down mark it on manager views; UpdateButton decides which pair to toggle from
        /// the account view.
        /// </summary>
        [BindView(Resource.Id.objective_tab_footer)]
        ImageView _objectiveTabFooter;
        [BindView(Resource.Id.assessment_tab_footer)]
        ImageView _assessmentTabFooter;
        [BindView(Resource.Id.more_button)]
        ImageView _moreButton;
        /// <summary>
        /// Filled from the "previouspagename" argument that NewInstance stores.
        /// </summary>
        [BindView(Resource.Id.prev_page_name)]
        TextView _prevPageName;
        /// <summary>
        /// Filled on the personal view only, from StringExtensions.ConvertToBigramme applied to the
        /// project name.
        /// </summary>
        [BindView(Resource.Id.project_bigramme)]
        TextView _projectBigramme;
        /// <summary>
        /// The title holds the member's full name on manager views and the project name on the
        /// personal view; the subtitle holds role and grade on both.
        /// </summary>
        [BindView(Resource.Id.title)]
        TextView _title;
        [BindView(Resource.Id.sub_title)]
        TextView _subTitle;
        [BindView(Resource.Id.start_date_label)]
        TextView _startDateLabel;
        [BindView(Resource.Id.start_date)]
        TextView _startDate;
        [BindView(Resource.Id.end_date_label)]
        TextView _endDateLabel;
        [BindView(Resource.Id.end_date)]
        TextView _endDate;
        [BindView(Resource.Id.project_code_label)]
        TextView _projectCodeLabel;
        [BindView(Resource.Id.project_code)]
        TextView _projectCode;
        /// <summary>
        /// Tab labels. SetMemberInformations writes counts into them, and UpdateButton makes the
        /// selected one bold at full opacity and the other regular at 0.4 alpha.
        /// </summary>
        [BindView(Resource.Id.objective_tab)]
        TextView _objectiveTabTV;
        [BindView(Resource.Id.assessment_tab)]
        TextView _assessmentTabTV;
        [BindView(Resource.Id.top_container_bottom_line)]
        View _topContainerBottomLine;
        [BindView(Resource.Id.top_tab_line)]
        View _topTabLine;
        [BindView(Resource.Id.top_tab_bottom_line)]
        View _topTabBottomLine;
        /// <summary>
        /// Underlines used as tab markers on manager views; SetIsManagerPage makes both visible and
        /// UpdateButton then hides the unselected one.
        /// </summary>
        [BindView(Resource.Id.objective_tab_bottom_line)]
        View _objectiveTabBottomLine;
        [BindView(Resource.Id.assessment_tab_bottom_line)]
        View _assessmentTabBottomLine;
        [BindView(Resource.Id.objective_tab_container)]
        RelativeLayout _objectiveTabContainer;
        [BindView(Resource.Id.assessment_tab_container)]
        RelativeLayout _assessmentTabContainer;


        //View
        [BindView(Resource.Id.scroll_view)]
        NestedScrollView _scrollView;

        //Manager
        [BindView(Resource.Id.user_image)]
        RoundedImageView _userImage;
        /// <summary>
        /// Background behind the bigramme text; only SetIsNormalPage makes it visible.
        /// </summary>
        [BindView(Resource.Id.project_bigramme_background)]
        RoundedImageView _projectBigrammeBackground;

        //Component Objective
        [BindView(Resource.Id.component_assignment_objective)]
        ComponentAssignmentObjective _componentAssignmentObjective;
        //Component Assessment
        [BindView(Resource.Id.component_assignment_assessment)]
        ComponentAssignmentAssessment _componentAssignmentAssessment;
        /// <summary>
        /// A copy of the tab bar that ScrollView_ScrollChange shows once the real tabs scroll past
        /// the threshold. Its MenuClicked index is mapped to a tab in
        /// ComponentStickyTab_TabClicked, with 0 meaning objectives.
        /// </summary>
        [BindView(Resource.Id.component_sticky_tab)]
        ComponentAccountHeaderStickyTab _componentStickyTab;

        /// <summary>
        /// Debounce timers for the edit-assignment dialog's project and manager searches. Each text
        /// change passes one to TimerUtils.Reset, and because OnCreateView sets AutoReset to false,
        /// each start raises Elapsed once, 700 ms later.
        /// </summary>
        private Timer _timerProject = new Timer();
        private Timer _timerUser = new Timer();

        /// <summary>
        /// Scroll offset past which the sticky tab appears. It is null until InitStickyTab computes
        /// it, and it is recomputed whenever it is null, zero or negative.
        /// </summary>
        private int? _stickyTabContainerHeight;


        /// <summary>
        /// Loaded in OnCreateView before the first UpdateButton call, which applies them to the tab
        /// labels.
        /// </summary>
        private Android.Graphics.Typeface _selectedTypeface;
        private Android.Graphics.Typeface _unSelectedTypeface;
        /// <summary>
        /// Set by the page styling: white for both on the personal view, greyishBrown and
        /// purpleGray on manager views.
        /// </summary>
        private Android.Graphics.Color _selectedTextColor;
        private Android.Graphics.Color _unSelectedTextColor;
        /// <summary>
        /// Palette resolved once in OnCreateView through ContextCompat.GetColor. It must be filled
        /// before SetIsNormalPage or SetIsManagerPage runs, because both methods read these fields.
        /// </summary>
        private Android.Graphics.Color _waterBlueTwo;
        private Android.Graphics.Color _lightBlue;
        private Android.Graphics.Color _white;
        private Android.Graphics.Color _purpleGray;
        private Android.Graphics.Color _greyishBrown;
        private Android.Graphics.Color _whiteThree;
        private Android.Graphics.Color _newOceanBlue;
        private Android.Graphics.Color _paleGray;

        /// <summary>
        /// Dialogs created once in OnCreateView and reused. Click handlers show them, submit
        /// handlers read their fields, and OnViewModelPropertyChanged dismisses them when the
        /// matching success flag turns true. The add and edit objective dialogs share a type and
        /// differ by the constructor flag. The two give-assessment dialogs are separate instances
        /// of one type.
        /// </summary>
        private AddObjectiveDialog _addObjectiveDialog;
        private ConfirmDoneObjectiveDialog _confirmDoneObjectiveDialog;
        private ConfirmDoneObjectiveWithReasonDialog _confirmDoneObjectiveWithReasonDialog;
        private AddObjectiveDialog _editObjectiveDialog;
        private DeclineObjectiveDialog _declineObjectiveDialog;
        private RequestAssessmentDialog _requestAssessmentDialog;
        private DeclineAssessmentDialog _declineAssessmentDialog;
        private GiveAssessmentDialog _giveAssessmentDialog;
        private GiveAssessmentDialog _giveSpontaneousAssessmentDialog;
        private AddAssignmentDialog _editAssignmentDialog;

        /// <summary>
        /// Set in OnCreateView from AccountView. SetMemberInformations shows the more button only
        /// when both flags are false.
        /// </summary>
        private bool _isDirectTeamPage = false;
        private bool _isAssignmentTeamPage = false;
        /// <summary>
        /// Starts true and is only ever cleared, in the SectionsStatusObjectives branch, when any
        /// objective section is displayed. It decides whether the no-objective container is shown.
        /// </summary>
        private bool _noObjective = true;
        /// <summary>
        /// Selects which tab's widgets UpdateButton highlights. ViewModel.AssignmentEnum, not this
        /// enum, decides which component is visible.
        /// </summary>
        internal enum AssignmentDetailEnum
        {
            Objective,
            Assessment
        }
        protected override int LayoutId => Resource.Layout.fragment_assignment_detail;
        /// <summary>
        /// Binds the views, resolves colors, styles the page for the account view, picks the
        /// opening tab, and creates the dialogs and timers. The order matters: colors are loaded
        /// before the page-styling calls read them, typefaces before UpdateButton uses them, and
        /// every dialog must exist before SubscribeToViewEvents attaches handlers to it.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Fills every BindView field from the inflated view; any field access before this line
            // would find null.
            Cheeseknife.Bind(this, view);

            // Falls back to an empty string when the key is absent.
            _prevPageName.Text = Arguments.GetString("previouspagename", "");

            _waterBlueTwo = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.waterBlueTwo));
            _lightBlue = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.lightBlue));
            _greyishBrown = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.greyishBrown));
            _purpleGray = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.purpleGray));
            _whiteThree = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.whiteThree));
            _white = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Android.Resource.Color.White));
            _newOceanBlue = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.newOceanBlue));
            _paleGray = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.paleGray));

            // AssignmentTeam and DirectTeam both get the manager styling, but they flag different
            // components: DirectTeam flags both the objective and the assessment component,
            // AssignmentTeam only the assessment one. Every other view, MyAccount for example,
            // gets the personal styling.
            switch (ViewModel.AccountView)
            {
                case AccountViewTypeEnum.AssignmentTeam:
                    _componentAssignmentAssessment.SetIsAssignmentTeamPage();
                    SetIsManagerPage();
                    _isAssignmentTeamPage = true;
                    break;
                case AccountViewTypeEnum.DirectTeam:
                    SetIsManagerPage();
                    _componentAssignmentObjective.SetIsDirectTeamPage();
                    _componentAssignmentAssessment.SetIsDirectTeamPage();
                    _isDirectTeamPage = true;
                    break;
                default:
                    SetIsNormalPage();
                    break;
            }
            _selectedTypeface = Resources.GetFont(Resource.Font.metropolis_bold);
            _unSelectedTypeface = Resources.GetFont(Resource.Font.metropolis_regular);

            // Null Arguments or a false flag both open the objectives tab. The ViewModel tab is
            // set and the matching component made visible first, and then UpdateButton styles the
            // labels.
            if (Arguments?.GetBoolean("redirectonassessment") == true)
            {
                ViewModel.AssignmentEnum = AssignmentEnum.Assessments;
                _componentAssignmentAssessment.Visibility = ViewStates.Visible;
                UpdateButton(AssignmentDetailEnum.Assessment);
            }
            else
            {
                ViewModel.AssignmentEnum = AssignmentEnum.Objectives;
                _componentAssignmentObjective.Visibility = ViewStates.Visible;
                UpdateButton(AssignmentDetailEnum.Objective);
            }

            // Every dialog is built on the hosting Activity. The second argument of
            // AddObjectiveDialog separates the edit instance (true) from the add instance (false).
            _editAssignmentDialog = new AddAssignmentDialog(Activity);
            _addObjectiveDialog = new AddObjectiveDialog(Activity, false);
            _editObjectiveDialog = new AddObjectiveDialog(Activity, true);
            _confirmDoneObjectiveDialog = new ConfirmDoneObjectiveDialog(Activity);
            _confirmDoneObjectiveWithReasonDialog = new ConfirmDoneObjectiveWithReasonDialog(Activity);
            _declineObjectiveDialog = new DeclineObjectiveDialog(Activity);
            _declineAssessmentDialog = new DeclineAssessmentDialog(Activity);
            _giveAssessmentDialog = new GiveAssessmentDialog(Activity);
            _giveSpontaneousAssessmentDialog = new GiveAssessmentDialog(Activity);
            _requestAssessmentDialog = new RequestAssessmentDialog(Activity);

            // 700 ms one-shot intervals. TimerProjectEvent and TimerUserEvent run when they
            // elapse.
            _timerProject.Interval = 700;
            _timerUser.Interval = 700;
            _timerProject.AutoReset = false;
            _timerUser.AutoReset = false;

            SetTranslation();

            // Opens the screen scrolled to the top.
            _scrollView.SmoothScrollTo(0, 0);

            return view;
        }

        /// <summary>
        /// Personal-view styling: waterBlueTwo backgrounds, white text, lightBlue tab lines, footer
        /// images as tab markers, and the bigramme and project code made visible. The sticky tab is
        /// set to AssignmentPage here, and SetMemberInformations sets its page again when the
        /// assignment arrives.
        /// </summary>
        private void SetIsNormalPage()
        {
            _topContainer.SetBackgroundColor(_waterBlueTwo);
            _headerContainer.SetBackgroundColor(_waterBlueTwo);
            _tabsContainer.SetBackgroundColor(_waterBlueTwo);

            _topTabLine.SetBackgroundColor(_lightBlue);
            _topTabBottomLine.SetBackgroundColor(_lightBlue);

            _prevPageName.SetTextColor(_white);
            _title.SetTextColor(_white);
            _subTitle.SetTextColor(_white);
            _startDateLabel.SetTextColor(_white);
            _startDate.SetTextColor(_white);
            _endDateLabel.SetTextColor(_white);
            _endDate.SetTextColor(_white);
            _projectCodeLabel.SetTextColor(_white);
            _projectCode.SetTextColor(_white);
            _objectiveTabTV.SetTextColor(_white);
            _assessmentTabTV.SetTextColor(_white);

            _topTabBottomLine.Visibility = ViewStates.Visible;
            _objectiveTabFooter.Visibility = ViewStates.Visible;
            _assessmentTabFooter.Visibility = ViewStates.Visible;

            _projectBigrammeBackground.Visibility = ViewStates.Visible;
            _projectBigramme.Visibility = ViewStates.Visible;
            _projectCodeContainer.Visibility = ViewStates.Visible;


            // Selected and unselected colors are both white on this page, so only the typeface and
            // alpha set by UpdateButton tell the two tabs apart.
            _selectedTextColor = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Activity, Android.Resource.Color.White));
            _unSelectedTextColor = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Activity, Android.Resource.Color.White));

            // Tints the more and back buttons white to match the header text.
            _moreButton.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            _backButton.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Android.Resource.Color.White)));

            _componentStickyTab.SetPage(ComponentAccountHeaderStickyTab.Page.AssignmentPage);
        }

        /// <summary>
        /// Manager-view styling for DirectTeam and AssignmentTeam: white and whiteThree
        /// backgrounds, greyishBrown values with purpleGray labels, newOceanBlue tab labels,
        /// paleGray lines and the bottom-line views as tab markers. The member's photo view is made
        /// visible.
        /// </summary>
        private void SetIsManagerPage()
        {
            _topContainer.SetBackgroundColor(_white);
            _headerContainer.SetBackgroundColor(_whiteThree);
            _tabsContainer.SetBackgroundColor(_white);


            _topTabLine.SetBackgroundColor(_paleGray);
            _topContainerBottomLine.SetBackgroundColor(_paleGray);

            _backButton.SetColorFilter(_greyishBrown);
            _prevPageName.SetTextColor(_greyishBrown);
            _title.SetTextColor(_greyishBrown);
            _subTitle.SetTextColor(_greyishBrown);
            _startDateLabel.SetTextColor(_purpleGray);
            _startDate.SetTextColor(_greyishBrown);
            _endDateLabel.SetTextColor(_purpleGray);
            _endDate.SetTextColor(_greyishBrown);
            _projectCodeLabel.SetTextColor(_purpleGray);
            _projectCode.SetTextColor(_greyishBrown);
            _assessmentTabTV.SetTextColor(_newOceanBlue);
            _objectiveTabTV.SetTextColor(_newOceanBlue);

            _objectiveTabBottomLine.Visibility = ViewStates.Visible;
            _assessmentTabBottomLine.Visibility = ViewStates.Visible;

            _userImage.Visibility = ViewStates.Visible;
            // Invisible rather than Gone, so the button keeps its layout space.
            // SetMemberInformations does not reveal it on these pages because _isDirectTeamPage or
            // _isAssignmentTeamPage is true.
            _moreButtonContainer.Visibility = ViewStates.Invisible;


            _selectedTextColor = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Activity, Resource.Color.greyishBrown));
            _unSelectedTextColor = new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Activity, Resource.Color.purpleGray));

            _moreButton.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.greyishBrown)));
            _backButton.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.greyishBrown)));


            // AssignmentManagerPage here; SetMemberInformations later passes AssignmentTeamPage
            // for these same views.
            _componentStickyTab.SetPage(ComponentAccountHeaderStickyTab.Page.AssignmentManagerPage);
        }
        /// <summary>
        /// Handles one ViewModel property name per call, after the base class. Loading flags and
        /// search results go to the edit-assignment dialog, section notifications rebuild the
        /// adapters, and success flags close their dialog and hide empty objective sections. Any
        /// name not matched here is ignored.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);


            // Loading state is passed on only while the edit-assignment dialog is showing.
            if (propertyName == nameof(AssignmentDetailViewModel.IsLoadingAssignmentManager))
            {
                if (_editAssignmentDialog.IsShowing)
                {
                    _editAssignmentDialog.SetIsLoadingAssignmentManager(ViewModel.IsLoadingAssignmentManager);

                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.IsLoadingSearchProject))
            {
                if (_editAssignmentDialog.IsShowing)
                {
                    _editAssignmentDialog.SetIsLoadingProject(ViewModel.IsLoadingSearchProject);
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.RequestAssessmentButton))
            {
                // ShowRequestButton triggers nothing here. Both request states pass the same
                // arguments, ViewModel.AssessmentRequest and AccountView, to SetAssessmentRequest.
                switch (ViewModel.RequestAssessmentButton)
                {
                    case RequestAssessmentButtonEnum.ShowRequestButton:

                        break;
                    case RequestAssessmentButtonEnum.ShowGiveButton:
                        _componentAssignmentAssessment.ShowGiveSpontaneousButton();
                        break;
                    case RequestAssessmentButtonEnum.ShowAssessmentRequest:
                        _componentAssignmentAssessment.SetAssessmentRequest(ViewModel.AssessmentRequest, ViewModel.AccountView);

                        break;
                    case RequestAssessmentButtonEnum.ShowAssessmentRequestWithButtons:
                        _componentAssignmentAssessment.SetAssessmentRequest(ViewModel.AssessmentRequest, ViewModel.AccountView);

                        break;
                    default:
                        break;
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.Assignment))
            {
                // The add-objective dialog receives the assignment end date before the header is
                // filled.
                _addObjectiveDialog.SetAssignmentEndDate(ViewModel.Assignment.EndDate);

                SetMemberInformations(ViewModel.Assignment);
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.SectionsStatusAssessments))
            {
                // Builds one new adapter per displayed assessment section, over the ViewModel's
                // received or declined list; other statuses are skipped. The bool passed to the
                // adapter is true only on the AssignmentTeam view. The -= before += keeps a single
                // click subscription on the adapter.
                foreach (AssessmentStatusEnum assessmentStatus in ViewModel.SectionsDisplayedAssessments)
                {
                    switch (assessmentStatus)
                    {
                        case AssessmentStatusEnum.ASSESS_STA_RECEIVED:
                            _componentAssignmentAssessment.ShowReceivedContainer();
                            _componentAssignmentAssessment.ReceivedAdapter = new ProjectAssessmentAdapter(new CustomObservableCollection<AssessmentAssignment>(ViewModel.AssessmentsReceived), ViewModel.AccountView == AccountViewTypeEnum.AssignmentTeam);
                            _componentAssignmentAssessment.ReceivedAdapter.AssessmentClicked -= ReceivedAdapter_AssessmentClicked;
                            _componentAssignmentAssessment.ReceivedAdapter.AssessmentClicked += ReceivedAdapter_AssessmentClicked;
                            _componentAssignmentAssessment.ReceivedRecyclerView.SetAdapter(_componentAssignmentAssessment.ReceivedAdapter);
                            break;
                        case AssessmentStatusEnum.ASSESS_STA_DECLINED:
                            _componentAssignmentAssessment.ShowDeclinedContainer();
                            _componentAssignmentAssessment.DeclinedAdapter = new ProjectAssessmentAdapter(new CustomObservableCollection<AssessmentAssignment>(ViewModel.AssessmentsDeclined), ViewModel.AccountView == AccountViewTypeEnum.AssignmentTeam);
                            // Declined rows open the same assessment detail screen as received
                            // rows.
                            _componentAssignmentAssessment.DeclinedAdapter.AssessmentClicked -= ReceivedAdapter_AssessmentClicked;
                            _componentAssignmentAssessment.DeclinedAdapter.AssessmentClicked += ReceivedAdapter_AssessmentClicked;
                            _componentAssignmentAssessment.DeclinedRecyclerView.SetAdapter(_componentAssignmentAssessment.DeclinedAdapter);
                            break;
                        default:
                            break;
                    }
                }
                // Removing before adding keeps exactly one handler when this notification repeats,
                // so each collection change calls CheckSectionStatus only once.
                ViewModel.SectionsStatusAssessments.CollectionChanged -= SectionStatus_CollectionChanged;
                ViewModel.SectionsStatusAssessments.CollectionChanged += SectionStatus_CollectionChanged;

                // Section visibility is applied now only when the assessments tab is current.
                if (ViewModel.AssignmentEnum == AssignmentEnum.Assessments)
                    CheckSectionStatus();
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.SectionsStatusObjectives))
            {
                // Syncs the visible component with the current tab first, so an objectives
                // notification while the assessments tab is shown keeps the objective component
                // hidden.
                UpdateCurrentTab();

                // Each displayed status shows its container, clears _noObjective and gets a new
                // adapter over the matching ViewModel list. Pending rows get click, accept,
                // decline and edit handlers, to-do rows get click and done, and done and deleted
                // rows only get click.
                foreach (ObjectiveStatus objectiveStatus in ViewModel.SectionsDisplayedObjectives)
                {
                    switch (objectiveStatus)
                    {
                        case ObjectiveStatus.WaitingApproval:
                            _componentAssignmentObjective.ShowPendingContainer();
                            _noObjective = false;
                            _componentAssignmentObjective.PendingObjectiveAdapter = new DevelopmentObjectiveAdapter(new CustomObservableCollection<Objective>(ViewModel.ObjectivesPending), ViewModel.AccountView, true);
                            _componentAssignmentObjective.PendingObjectiveAdapter.ObjectiveClicked += ComponentAssObj_ObjectiveAdapterClicked;
                            _componentAssignmentObjective.PendingObjectiveAdapter.AcceptObjectiveClicked += ComponentAssObj_ObjectiveAdapterAcceptClicked;
                            _componentAssignmentObjective.PendingObjectiveAdapter.DeclineObjectiveClicked += ComponentAssObj_ObjectiveAdapterDeclineClicked;
                            _componentAssignmentObjective.PendingObjectiveAdapter.EditObjectiveClicked += ComponentAssObj_ObjectiveAdapterEditClicked;
                            _componentAssignmentObjective.PendingRecyclerView.SetAdapter(_componentAssignmentObjective.PendingObjectiveAdapter);
                            // The badge shows the pending count. With 0 or 1 pending objectives
                            // the see-more container is hidden; with 2 or more it is shown, so 3
                            // pending shows it.
                            _componentAssignmentObjective.SetNotificationNumber(ViewModel.ObjectivesPending.Count);

                            if (ViewModel.ObjectivesPending.Count < 2)
                            {
                                _componentAssignmentObjective.HideSeeMorePendingContainer();
                            }
                            else
                            {
                                _componentAssignmentObjective.ShowSeeMorePendingContainer();
                            }

                            break;
                        case ObjectiveStatus.Approved:
                            _componentAssignmentObjective.ShowTodoContainer();
                            _noObjective = false;

                            _componentAssignmentObjective.TodoObjectiveAdapter = new DevelopmentObjectiveAdapter(new CustomObservableCollection<Objective>(ViewModel.ObjectivesTodo), ViewModel.AccountView, true);
                            _componentAssignmentObjective.TodoObjectiveAdapter.DoneObjectiveClicked += ComponentAssObj_TodoObjectiveAdapterDoneClicked;
                            _componentAssignmentObjective.TodoObjectiveAdapter.ObjectiveClicked += ComponentAssObj_ObjectiveAdapterClicked;
                            _componentAssignmentObjective.TodoRecyclerView.SetAdapter(_componentAssignmentObjective.TodoObjectiveAdapter);

                            break;
                        case ObjectiveStatus.Achieved:
                            _componentAssignmentObjective.ShowDoneContainer();
                            _noObjective = false;

                            _componentAssignmentObjective.DoneObjectiveAdapter = new DevelopmentObjectiveAdapter(new CustomObservableCollection<Objective>(ViewModel.ObjectivesDone), ViewModel.AccountView, true);
                            _componentAssignmentObjective.DoneObjectiveAdapter.ObjectiveClicked += ComponentAssObj_ObjectiveAdapterClicked;
                            _componentAssignmentObjective.DoneRecyclerView.SetAdapter(_componentAssignmentObjective.DoneObjectiveAdapter);
                            break;

                        case ObjectiveStatus.Deleted:
                            _componentAssignmentObjective.ShowDeletedContainer();
                            _noObjective = false;

                            _componentAssignmentObjective.DeletedObjectiveAdapter = new DevelopmentObjectiveAdapter(new CustomObservableCollection<Objective>(ViewModel.ObjectivesDeleted), ViewModel.AccountView, true);
                            _componentAssignmentObjective.DeletedObjectiveAdapter.ObjectiveClicked += ComponentAssObj_ObjectiveAdapterClicked;
                            _componentAssignmentObjective.DeletedRecyclerView.SetAdapter(_componentAssignmentObjective.DeletedObjectiveAdapter);
                            break;
                    }
                }


                // Shown when no displayed status matched. Because _noObjective is never set back
                // to true, a later notification can hide this container but not show it.
                if (_noObjective)
                {
                    _componentAssignmentObjective.ShowNoObjectiveContainer();
                }

                // The add button is offered on every view except DirectTeam.
                if (ViewModel.AccountView != AccountViewTypeEnum.DirectTeam)
                {
                    _componentAssignmentObjective.ShowAddObjectiveButton();
                }
                if (!_noObjective)
                {
                    _componentAssignmentObjective.HideNoObjectiveContainer();
                }
                // Shares SectionStatus_CollectionChanged with the assessment list; that handler
                // checks the current tab to choose which list to apply.
                ViewModel.SectionsStatusObjectives.CollectionChanged -= SectionStatus_CollectionChanged;
                ViewModel.SectionsStatusObjectives.CollectionChanged += SectionStatus_CollectionChanged;

                if (ViewModel.AssignmentEnum == AssignmentEnum.Objectives)
                    CheckSectionStatus();
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.RequestAssessmentSuccess))
            {
                // The request dialog closes only on a true flag; a false value leaves it open.
                if (ViewModel.RequestAssessmentSuccess)
                {
                    _requestAssessmentDialog.Dismiss();
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.AnswerAssessmentSuccess))
            {
                // A successful answer also hides the requested-assessment container, as a
                // successful decline does below.
                if (ViewModel.AnswerAssessmentSuccess)
                {
                    _giveAssessmentDialog.Dismiss();
                    _componentAssignmentAssessment.HideAssessmentRequestedContainer();
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.DeclineAssessmentSuccess))
            {
                if (ViewModel.DeclineAssessmentSuccess)
                {
                    _declineAssessmentDialog.Dismiss();
                    _componentAssignmentAssessment.HideAssessmentRequestedContainer();
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.AddAssessmentSuccess))
            {
                if (ViewModel.AddAssessmentSuccess)
                {
                    _giveSpontaneousAssessmentDialog.Dismiss();
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.DeclineSuccess))
            {
                // A successful objective action closes its dialog, and then UpdateObjectives hides
                // every objective section whose list is now null or empty.
                if (ViewModel.DeclineSuccess)
                {
                    _declineObjectiveDialog.Dismiss();
                    UpdateObjectives();
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.UpdateSuccess))
            {
                if (ViewModel.UpdateSuccess)
                {
                    // The edit dialog is cleared as well as dismissed, since this same instance is
                    // shown again for the next edit.
                    _editObjectiveDialog.Clear();
                    _editObjectiveDialog.Dismiss();
                    UpdateObjectives();
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.AddSuccess))
            {
                if (ViewModel.AddSuccess)
                {
                    _addObjectiveDialog.Clear();
                    _addObjectiveDialog.Dismiss();
                    UpdateObjectives();
                }

            }
            else if (propertyName == nameof(AssignmentDetailViewModel.AcceptSuccess))
            {
                // Unlike the other objective branches, this runs whatever the flag's value. No
                // dialog is closed because accepting opens none.
                UpdateObjectives();
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.DoneSuccess))
            {
                // The done flow uses one of two dialogs depending on the view, so each is
                // dismissed only if it is the one showing.
                if (ViewModel.DoneSuccess)
                {
                    if (_confirmDoneObjectiveWithReasonDialog.IsShowing)
                    {
                        _confirmDoneObjectiveWithReasonDialog.Dismiss();
                    }
                    if (_confirmDoneObjectiveDialog.IsShowing)
                    {
                        _confirmDoneObjectiveDialog.Dismiss();
                    }
                    UpdateObjectives();
                }
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.Users))
            {
                // Search results that fill the edit-assignment dialog's suggestion lists.
                _editAssignmentDialog.SetUsersList(ViewModel.Users);
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.Projects))
            {
                _editAssignmentDialog.SetProjectsList(ViewModel.Projects);
            }
            else if (propertyName == nameof(AssignmentDetailViewModel.PutAssignmentSuccess))
            {
                if (ViewModel.PutAssignmentSuccess)
                {
                    _editAssignmentDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// Records the clicked assessment in the ViewModel, then replaces the home container with a
        /// new AssessmentDetailFragment. The transaction is added to the back stack, so pressing
        /// back returns to this screen.
        /// </summary>
        private void ReceivedAdapter_AssessmentClicked(AssessmentAssignment assessment)
        {
            ViewModel.AssessmentClicked(assessment);

            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.home_fragment_container, new AssessmentDetailFragment(), "AssessmentDetailFragment");
            fragmentTransaction.AddToBackStack("AssessmentDetailFragment");
            fragmentTransaction.Commit();
        }

        /// <summary>
        /// Only hides: every objective section whose ViewModel list is null or empty is hidden, and
        /// non-empty sections are left as they are. Showing sections is done in the
        /// SectionsStatusObjectives branch. For example, if ObjectivesPending has 0 items after a
        /// decline, the pending container hides.
        /// </summary>
        public void UpdateObjectives()
        {
            if (ViewModel.ObjectivesPending == null || ViewModel.ObjectivesPending.Count == 0)
                _componentAssignmentObjective.HidePendingContainer();
            if (ViewModel.ObjectivesTodo == null || ViewModel.ObjectivesTodo.Count == 0)
                _componentAssignmentObjective.HideTodoContainer();
            if (ViewModel.ObjectivesDeleted == null || ViewModel.ObjectivesDeleted.Count == 0)
                _componentAssignmentObjective.HideDeletedContainer();
            if (ViewModel.ObjectivesDone == null || ViewModel.ObjectivesDone.Count == 0)
                _componentAssignmentObjective.HideDoneContainer();
        }

        private void AssessmentContainer_Click(object sender, EventArgs e)
        {
            SelectAssessmentTab();
        }

        private void ObjectiveContainer_Click(object sender, EventArgs e)
        {
            SelectObjectiveTab();
        }

        /// <summary>
        /// Scrolls to the top, switches the ViewModel tab, restyles the labels and swaps the
        /// visible component. SelectAssessmentTab does the same for the other tab.
        /// </summary>
        private void SelectObjectiveTab()
        {
            _scrollView.SmoothScrollTo(0, 0);
            ViewModel.AssignmentEnum = AssignmentEnum.Objectives;

            UpdateButton(AssignmentDetailEnum.Objective);
            UpdateCurrentTab();
        }

        private void SelectAssessmentTab()
        {
            _scrollView.SmoothScrollTo(0, 0);
            ViewModel.AssignmentEnum = AssignmentEnum.Assessments;

            UpdateButton(AssignmentDetailEnum.Assessment);
            UpdateCurrentTab();
        }

        private void AssessmentClicked(AssessmentAssignment assessment)
        {

        }

        /// <summary>
        /// Pops the back stack at once, leaving this screen.
        /// </summary>
        private void BackContainer_Click(object sender, EventArgs e)
        {
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        /// <summary>
        /// Maps the chosen tab to a selected and an other set of underline, label and footer image.
        /// For Objective the objective widgets form the selected set, and for Assessment the two
        /// sets swap. Markers use Invisible, so the unselected one keeps its space. The selected
        /// label is bold at alpha 1, the other regular at 0.4.
        /// </summary>
        private void UpdateButton(AssignmentDetailEnum assignmentDetailEnum)
        {
            TextView textView1 = null;
            TextView textView2 = null;
            View view1 = null;
            View view2 = null;
            ImageView imageView1 = null;
            ImageView imageView2 = null;

            switch (assignmentDetailEnum)
            {
                case AssignmentDetailEnum.Objective:
                    view1 = _objectiveTabBottomLine;
                    view2 = _assessmentTabBottomLine;
                    textView1 = _objectiveTabTV;
                    textView2 = _assessmentTabTV;
                    imageView1 = _objectiveTabFooter;
                    imageView2 = _assessmentTabFooter;
                    break;
                case AssignmentDetailEnum.Assessment:
                    view1 = _assessmentTabBottomLine;
                    view2 = _objectiveTabBottomLine;
                    textView1 = _assessmentTabTV;
                    textView2 = _objectiveTabTV;
                    imageView1 = _assessmentTabFooter;
                    imageView2 = _objectiveTabFooter;
                    break;
            }

            // Only one marker kind is touched per view type; the other kind keeps the visibility
            // set by the page-styling method.
            if (ViewModel.AccountView == AccountViewTypeEnum.AssignmentTeam || ViewModel.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                view1.Visibility = ViewStates.Visible;
                view2.Visibility = ViewStates.Invisible;
            }
            else
            {
                imageView1.Visibility = ViewStates.Visible;
                imageView2.Visibility = ViewStates.Invisible;
            }

            textView1.Typeface = _selectedTypeface;
            textView1.Alpha = 1f;
            textView2.Alpha = 0.4f;
            textView2.Typeface = _unSelectedTypeface;
        }

        /// <summary>
        /// Makes exactly one tab component visible and sets the other to Gone, so it takes no
        /// layout space.
        /// </summary>
        private void UpdateCurrentTab()
        {
            switch (ViewModel.AssignmentEnum)
            {
                case AssignmentEnum.Objectives:
                    _componentAssignmentAssessment.Visibility = ViewStates.Gone;
                    _componentAssignmentObjective.Visibility = ViewStates.Visible;
                    break;
                case AssignmentEnum.Assessments:
                    _componentAssignmentObjective.Visibility = ViewStates.Gone;
                    _componentAssignmentAssessment.Visibility = ViewStates.Visible;
                    break;
            }
        }

        /// <summary>
        /// Raised by either status collection; the current tab decides which list is applied.
        /// </summary>
        private void SectionStatus_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            CheckSectionStatus();
        }

        /// <summary>
        /// Applies the status flags of the tab on screen to its sections; the other tab's list is
        /// left alone.
        /// </summary>
        private void CheckSectionStatus()
        {
            switch (ViewModel.AssignmentEnum)
            {
                case AssignmentEnum.Objectives:
                    HandleListVisibility(ViewModel.SectionsDisplayedObjectives, ViewModel.SectionsStatusObjectives);
                    break;
                case AssignmentEnum.Assessments:
                    HandleListVisibility(ViewModel.SectionsDisplayedAssessments, ViewModel.SectionsStatusAssessments);
                    break;
            }
        }

        /// <summary>
        /// Fills the header from the assignment, and a null assignment returns with nothing
        /// changed. Manager views show the member's photo through GlideUtils and the full name,
        /// while the personal view shows the project name, bigramme and project code. Both views
        /// share the subtitle and the formatted dates.
        /// </summary>
        private void SetMemberInformations(Shared.Entities.Model.Assignment.Assignment assignment)
        {
            if (assignment == null)
                return;

            if (ViewModel.AccountView == AccountViewTypeEnum.AssignmentTeam || ViewModel.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                GlideUtils.LoadUserImageWithGlide(Activity, assignment.User.Image, _userImage);
                // First and last name joined with one space.
                _title.Text = assignment.User.FirstName + " " + assignment.User.LastName;

                // The current role, a comma and space, the GRADE translation, a space, then the
                // user's grade.
                _subTitle.Text = assignment.CurrentRole + ", " + Translation.Instance.Translations["GRADE"] + " " + assignment.User.Grade;
            }
            else
            {
                _title.Text = ViewModel.Assignment.Project.Name;
                _projectBigramme.Text = StringExtensions.ConvertToBigramme(ViewModel.Assignment.Project.Name);
                _projectCodeLabel.Text = Translation.Instance.Translations["PROJECT_CODE"];
                _projectCode.Text = ViewModel.Assignment.Project.Id;

                _subTitle.Text = assignment.CurrentRole + ", " + Translation.Instance.Translations["GRADE"] + " " + assignment.User.Grade;
            }
            _startDate.Text = DateUtils.Format(assignment.StartDate);
            _endDate.Text = DateUtils.Format(assignment.EndDate);

            // The header label carries a count only when the list is non-null. With 3 objectives
            // it reads 3, a space, then the OBJECTIVES translation with its first character
            // upper-cased; a null list gives the label alone.
            if (assignment.Objectives != null)
                _objectiveTabTV.Text = $"{assignment.Objectives.Count} {StringUtils.FirstCharToUpper(Translation.Instance.Translations["OBJECTIVES"])}";
            else
                _objectiveTabTV.Text = $"{StringUtils.FirstCharToUpper(Translation.Instance.Translations["OBJECTIVES"])}";

            if (assignment.Assessments != null)
                _assessmentTabTV.Text = $"{assignment.Assessments.Count} {StringUtils.FirstCharToUpper(Translation.Instance.Translations["ASSESSMENTS"])}";
            else
                _assessmentTabTV.Text = $"{StringUtils.FirstCharToUpper(Translation.Instance.Translations["ASSESSMENTS"])}";

            // The sticky tab's labels use ?? 0, so a null list shows 0 here while the header label
            // shows no number. Index 0 is objectives and index 1 assessments, the order
            // ComponentStickyTab_TabClicked expects. Manager views use AssignmentTeamPage and all
            // others AssignmentPage.
            _componentStickyTab.SetMenuList(new System.Collections.Generic.List<string>
            {
                 $"{assignment.Objectives?.Count ?? 0} {StringUtils.FirstCharToUpper(Translation.Instance.Translations["OBJECTIVES"])}",
                 $"{assignment.Assessments?.Count ?? 0} {StringUtils.FirstCharToUpper(Translation.Instance.Translations["ASSESSMENTS"])}",
            }, ViewModel.AccountView == AccountViewTypeEnum.AssignmentTeam || ViewModel.AccountView == AccountViewTypeEnum.DirectTeam ? ComponentAccountHeaderStickyTab.Page.AssignmentTeamPage : ComponentAccountHeaderStickyTab.Page.AssignmentPage);

            _componentAssignmentAssessment.SetAssignment(assignment);

            // The more button, which opens the edit-assignment dialog, is made visible here only
            // on the personal view.
            if (!_isDirectTeamPage && !_isAssignmentTeamPage)
                _moreButtonContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Labels whose text does not depend on the assignment, set once from the shared
        /// Translation instance.
        /// </summary>
        private void SetTranslation()
        {
            _startDateLabel.Text = Translation.Instance.Translations["START_DATE"];
            _endDateLabel.Text = Translation.Instance.Translations["END_DATE"];
        }

        /// <summary>
        /// SectionsDisplayed and SectionsStatus are parallel lists: entry i of the status list is
        /// passed for section i, so the status list needs at least as many items as the displayed
        /// list. Displayed [WaitingApproval, Achieved] with statuses [true, false] calls the
        /// pending handler with true and the done handler with false.
        /// </summary>
        private void HandleListVisibility(System.Collections.Generic.List<ObjectiveStatus> SectionsDisplayed, CustomObservableCollection<bool> SectionsStatus)
        {
            for (var i = 0; i < SectionsDisplayed.Count; i++)
            {
                switch (SectionsDisplayed[i])
                {
                    case ObjectiveStatus.WaitingApproval:
                        _componentAssignmentObjective.HandlePendingSectionVisibility(SectionsStatus[i]);
                        break;
                    case ObjectiveStatus.Approved:
                        _componentAssignmentObjective.HandleTodoSectionVisibility(SectionsStatus[i]);
                        break;
                    case ObjectiveStatus.Achieved:
                        _componentAssignmentObjective.HandleDoneSectionVisibility(SectionsStatus[i]);
                        break;
                    case ObjectiveStatus.Deleted:
                        _componentAssignmentObjective.HandleDeletedSectionVisibility(SectionsStatus[i]);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same pairing for assessment sections; only received and declined are acted on, and other
        /// statuses are skipped.
        /// </summary>
        private void HandleListVisibility(System.Collections.Generic.List<AssessmentStatusEnum> SectionsDisplayed, CustomObservableCollection<bool> SectionsStatus)
        {
            for (var i = 0; i < SectionsDisplayed.Count; i++)
            {
                switch (SectionsDisplayed[i])
                {
                    case AssessmentStatusEnum.ASSESS_STA_RECEIVED:
                        _componentAssignmentAssessment.HandleReceivedSectionVisibility(SectionsStatus[i]);
                        break;
                    case AssessmentStatusEnum.ASSESS_STA_DECLINED:
                        _componentAssignmentAssessment.HandleDeclinedSectionVisibility(SectionsStatus[i]);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The create button is disabled before the await, as in every submit handler here. The
        /// objective id, title, description and picked due date are sent to ViewModel.Update, and
        /// the result arrives as UpdateSuccess.
        /// </summary>
        private async void SaveEditButton_Click()
        {
            _editObjectiveDialog.DisableCreateButton();
            Objective objective = _editObjectiveDialog.Objective;
            string title = _editObjectiveDialog.NamEditText.Text;
            string description = _editObjectiveDialog.DescriptionEditText.Text;
            DateTime dueDate = _editObjectiveDialog.DueDateFromPicker;
            await ViewModel.Update(objective.Id, dueDate, description, title);
        }

        /// <summary>
        /// The AssignmentTeam done path: the objective is marked done with an empty reason.
        /// </summary>
        private async void ConfirmDoneObjectiveClicked()
        {
            _confirmDoneObjectiveDialog.DisableConfirmButton();
            Objective objective = _confirmDoneObjectiveDialog.Objective;

            await ViewModel.Done(objective.Id, "");
        }

        /// <summary>
        /// The done path for the other views: the typed reason is sent with the objective id.
        /// </summary>
        private async void ConfirmDoneObjectiveWithReasonClicked()
        {
            _confirmDoneObjectiveWithReasonDialog.ComponentBasicDialog.DisableValidateButton();
            string reason = _confirmDoneObjectiveWithReasonDialog.ComponentBasicDialog.ReasonEditText.Text;
            var objective = _confirmDoneObjectiveWithReasonDialog.Objective;

            await ViewModel.Done(objective.Id, reason);
        }

        /// <summary>
        /// Sends the typed reason with the objective that
        /// ComponentAssObj_ObjectiveAdapterDeclineClicked stored; DeclineSuccess closes the dialog.
        /// </summary>
        private async void DeclineObjective_Click()
        {
            _declineObjectiveDialog.ComponentBasicDialog.DisableValidateButton();
            string reason = _declineObjectiveDialog.ComponentBasicDialog.ReasonEditText.Text;
            var objective = _declineObjectiveDialog.Objective;

            await ViewModel.Decline(objective.Id, reason);
        }

        /// <summary>
        /// Shows the decline dialog, runs ViewHelper.Init on it, and then stores the objective that
        /// DeclineObjective_Click later reads.
        /// </summary>
        private void ComponentAssObj_ObjectiveAdapterDeclineClicked(Objective objective)
        {
            _declineObjectiveDialog.Show();
            ViewHelper.Init(_declineObjectiveDialog);
            _declineObjectiveDialog.Objective = objective;
        }

        /// <summary>
        /// Accepting opens no dialog: the ViewModel call runs at once and AcceptSuccess then
        /// triggers UpdateObjectives.
        /// </summary>
        private async void ComponentAssObj_ObjectiveAdapterAcceptClicked(Objective objective)
        {
            await ViewModel.Accept(objective.Id);
        }

        /// <summary>
        /// Tells the ViewModel which objective was clicked, then replaces the home container with
        /// an ObjectiveDetailFragment titled with the ASSIGNMENTS_TITLE translation and adds it to
        /// the back stack.
        /// </summary>
        private void ComponentAssObj_ObjectiveAdapterClicked(long idObjective)
        {
            ViewModel.ClickObjective(idObjective);
            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.home_fragment_container, ObjectiveDetailFragment.NewInstance(Translation.Instance.Translations["ASSIGNMENTS_TITLE"], false, false), "ObjectiveDetailFragment");
            fragmentTransaction.AddToBackStack("ObjectiveDetailFragment");
            fragmentTransaction.Commit();
        }

        /// <summary>
        /// AssignmentTeam uses the plain confirm dialog and re-enables its confirm button, which
        /// ConfirmDoneObjectiveClicked disabled on an earlier use of the same instance. Every other
        /// view uses the dialog that asks for a reason.
        /// </summary>
        private void ComponentAssObj_TodoObjectiveAdapterDoneClicked(Objective objective)
        {
            if (ViewModel.AccountView == AccountViewTypeEnum.AssignmentTeam)
            {
                _confirmDoneObjectiveDialog.Show();
                ViewHelper.Init(_confirmDoneObjectiveDialog);
                _confirmDoneObjectiveDialog.SetObjective(objective);
                _confirmDoneObjectiveDialog.EnableConfirmButton();

            }
            else
            {
                _confirmDoneObjectiveWithReasonDialog.Show();
                ViewHelper.Init(_confirmDoneObjectiveWithReasonDialog);
                _confirmDoneObjectiveWithReasonDialog.Objective = objective;
            }
        }

        /// <summary>
        /// Asks ObjectiveRuleManagement how editable the objective is, passing whether the view is
        /// AssignmentTeam and MyAccount as the view type. Partially editable objectives show only
        /// the due date, and otherwise only the category is hidden. When the objective is non-null,
        /// its title, description and due date are then copied into the form.
        /// </summary>
        private void ComponentAssObj_ObjectiveAdapterEditClicked(Objective objective)
        {

            ObjectiveManagement objectiveManagement = ObjectiveRuleManagement.GetObjectiveRuleManagement(objective, ViewModel.AccountView == AccountViewTypeEnum.AssignmentTeam, AccountViewTypeEnum.MyAccount);

            _editObjectiveDialog.Show();
            ViewHelper.Init(_editObjectiveDialog);
            _editObjectiveDialog.Objective = objective;

            if (objectiveManagement.IsPartiallyEditable)
            {
                _editObjectiveDialog.ShowOnlyDueDate();
            }
            else
            {
                _editObjectiveDialog.HideCategory();
            }

            if (objective != null)
            {
                _editObjectiveDialog.DescriptionEditText.Text = objective.Description;
                _editObjectiveDialog.NamEditText.Text = objective.Title;
                _editObjectiveDialog.SetCurrentDueDate(objective.DueDate);
            }
        }

        /// <summary>
        /// Section header clicks turn a status into its index in SectionsDisplayedObjectives
        /// through UpdateSection.
        /// </summary>
        private void ComponentDevObj_SeeMoreContainerClicked()
        {
            UpdateSection(ObjectiveStatus.WaitingApproval);
        }

        private void ComponentDevObj_TodoContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Approved);
        }

        private void ComponentDevObj_DoneContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Achieved);
        }

        private void ComponentDevObj_DeleteContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Deleted);
        }

        /// <summary>
        /// Opens the reused add dialog with the category hidden; DialogAddObjectiveAddButton_Click
        /// submits it.
        /// </summary>
        private void ComponentDevObj_AddObjectiveButtonClicked()
        {
            _addObjectiveDialog.Show();
            ViewHelper.Init(_addObjectiveDialog);
            _addObjectiveDialog.HideCategory();
        }

        /// <summary>
        /// Sends the typed title, description and picked due date to ViewModel.Add; AddSuccess
        /// clears and closes the dialog.
        /// </summary>
        private async void DialogAddObjectiveAddButton_Click()
        {
            _addObjectiveDialog.DisableCreateButton();
            string title = _addObjectiveDialog.NamEditText.Text;
            string description = _addObjectiveDialog.DescriptionEditText.Text;
            DateTime dateTime = _addObjectiveDialog.DueDateFromPicker;
            await ViewModel.Add(dateTime, description, title);
        }

        /// <summary>
        /// Sends the typed reason; DeclineAssessmentSuccess closes the dialog and hides the
        /// requested container.
        /// </summary>
        private async void DialogDeclineAss_DeclineClicked()
        {
            _declineAssessmentDialog.ComponentBasicDialog.DisableValidateButton();
            string reason = _declineAssessmentDialog.ComponentBasicDialog.ReasonEditText.Text;

            await ViewModel.DeclineAssessment(reason);
        }

        /// <summary>
        /// Sends the typed answer to the pending request; AnswerAssessmentSuccess closes the
        /// dialog.
        /// </summary>
        private async void DialogGiveAss_GiveClicked()
        {
            _giveAssessmentDialog.ComponentBasicDialog.DisableValidateButton();
            string reason = _giveAssessmentDialog.ComponentBasicDialog.ReasonEditText.Text;

            await ViewModel.AnswerAssessment(reason);
        }

        /// <summary>
        /// Sends the typed text as a new request; RequestAssessmentSuccess closes the dialog.
        /// </summary>
        private async void DialogRequestAss_RequestClicked()
        {
            _requestAssessmentDialog.DisableRequestButton();
            string response = _requestAssessmentDialog.ResponseEditText.Text;

            await ViewModel.RequestAssessment(response);
        }

        /// <summary>
        /// Posts an assessment that answers no request; AddAssessmentSuccess closes this separate
        /// dialog instance.
        /// </summary>
        private async void DialogGiveSpontaneousAss_GiveClicked()
        {
            _giveSpontaneousAssessmentDialog.ComponentBasicDialog.DisableValidateButton();
            string assessmentContent = _giveSpontaneousAssessmentDialog.ComponentBasicDialog.ReasonEditText.Text;

            await ViewModel.PostAssessment(assessmentContent);
        }

        /// <summary>
        /// These handlers only open a dialog; the matching submit handler makes the ViewModel call.
        /// </summary>
        private void CompAss_DeclineClicked()
        {
            _declineAssessmentDialog.Show();
            ViewHelper.Init(_declineAssessmentDialog);
        }

        private void CompAss_GiveClicked()
        {
            _giveAssessmentDialog.Show();
            ViewHelper.Init(_giveAssessmentDialog);
        }

        private void CompAss_GiveSpontaneousClicked()
        {
            _giveSpontaneousAssessmentDialog.Show();
            ViewHelper.Init(_giveSpontaneousAssessmentDialog);
        }

        /// <summary>
        /// The request dialog is filled from ViewModel.Assignment after it is shown.
        /// </summary>
        private void CompAss_RequestClicked()
        {
            _requestAssessmentDialog.Show();
            ViewHelper.Init(_requestAssessmentDialog);
            _requestAssessmentDialog.SetInformations(ViewModel.Assignment);
        }

        private void CompAss_ReceivedContainerClicked()
        {

            UpdateSection(AssessmentStatusEnum.ASSESS_STA_RECEIVED);

        }

        private void CompAss_DeclinedContainerClicked()
        {
            UpdateSection(AssessmentStatusEnum.ASSESS_STA_DECLINED);
        }

        /// <summary>
        /// Finds the first index of the status in SectionsDisplayedObjectives and passes it to
        /// ViewModel.UpdateSection; a status that is not displayed does nothing. With displayed
        /// [WaitingApproval, Approved, Achieved], a done-container click passes 2.
        /// </summary>
        private void UpdateSection(ObjectiveStatus objectiveStatus)
        {
            for (int i = 0; i < ViewModel.SectionsDisplayedObjectives.Count; i++)
            {
                if (ViewModel.SectionsDisplayedObjectives[i] == objectiveStatus)
                {
                    ViewModel.UpdateSection(i);
                    break;
                }
            }
        }

        /// <summary>
        /// The same search over SectionsDisplayedAssessments. The index passed is a position in the
        /// assessment list, even though both overloads call the same ViewModel.UpdateSection.
        /// </summary>
        private void UpdateSection(AssessmentStatusEnum assessmentStatus)
        {
            for (int i = 0; i < ViewModel.SectionsDisplayedAssessments.Count; i++)
            {
                if (ViewModel.SectionsDisplayedAssessments[i] == assessmentStatus)
                {
                    ViewModel.UpdateSection(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Stores both values under the keys OnCreateView reads. If a key differs on either side,
        /// OnCreateView falls back to an empty page name or the objectives tab.
        /// </summary>
        public static AssignmentDetailFragment NewInstance(string previousPageName, bool redirectOnAssessment)
        {
            var fragment = new AssignmentDetailFragment();
            var bundle = new Bundle();
            bundle.PutString("previouspagename", previousPageName);
            bundle.PutBoolean("redirectonassessment", redirectOnAssessment);
            fragment.Arguments = bundle;

            return fragment;
        }

        /// <summary>
        /// Attaches every view, dialog, component and timer handler, and relies on OnCreateView
        /// having created the dialogs. Each += here has a matching -= in UnsubscribeFromViewEvents.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backButtonContainer.Click += BackContainer_Click;
            _objectiveTabContainer.Click += ObjectiveContainer_Click;
            _assessmentTabContainer.Click += AssessmentContainer_Click;
            _moreButtonContainer.Click += MoreContainer_Click;
            _scrollView.ScrollChange += ScrollView_ScrollChange;
            _componentStickyTab.MenuClicked += ComponentStickyTab_TabClicked;

            _timerUser.Elapsed += TimerUserEvent;
            _timerProject.Elapsed += TimerProjectEvent;

            _editObjectiveDialog.SaveEditButtonClicked += SaveEditButton_Click;
            _confirmDoneObjectiveWithReasonDialog.SendButtonClicked += ConfirmDoneObjectiveWithReasonClicked;
            _confirmDoneObjectiveDialog.ConfirmButtonClicked += ConfirmDoneObjectiveClicked;
            _declineObjectiveDialog.DeclineButtonClicked += DeclineObjective_Click;
            _componentAssignmentObjective.DeleteContainerClicked += ComponentDevObj_DeleteContainerClicked;
            _componentAssignmentObjective.DoneContainerClicked += ComponentDevObj_DoneContainerClicked;
            _componentAssignmentObjective.TodoContainerClicked += ComponentDevObj_TodoContainerClicked;
            _componentAssignmentObjective.SeeMoreContainerClicked += ComponentDevObj_SeeMoreContainerClicked;
            _componentAssignmentObjective.AddObjectiveButtonClicked += ComponentDevObj_AddObjectiveButtonClicked;

            _componentAssignmentAssessment.RequestClicked += CompAss_RequestClicked;
            _componentAssignmentAssessment.GiveClicked += CompAss_GiveClicked;
            _componentAssignmentAssessment.GiveSpontaneous += CompAss_GiveSpontaneousClicked;
            _componentAssignmentAssessment.DeclineClicked += CompAss_DeclineClicked;
            _componentAssignmentAssessment.ReceivedContainerClicked += CompAss_ReceivedContainerClicked;
            _componentAssignmentAssessment.DeclinedContainerClicked += CompAss_DeclinedContainerClicked;

            _editAssignmentDialog.SuggestionProjectTextChange += SuggestionsProjectTextChange;
            _editAssignmentDialog.SuggestionProjectClicked += SuggestionProjectClick;

            _editAssignmentDialog.SuggestionAssignmentManagerClicked += SuggestionAssignmentManagerClick;
            _editAssignmentDialog.SuggestionAssignmentManagerTextChange += SuggestionsAssignmentManagerTextChange;

            _editAssignmentDialog.CreateButtonClicked += EditAssignmentButtonClick;
            _addObjectiveDialog.CreateButtonClicked += DialogAddObjectiveAddButton_Click;

            _giveAssessmentDialog.GiveButtonClicked += DialogGiveAss_GiveClicked;
            _giveSpontaneousAssessmentDialog.GiveButtonClicked += DialogGiveSpontaneousAss_GiveClicked;
            _declineAssessmentDialog.DeclineButtonClicked += DialogDeclineAss_DeclineClicked;
            _requestAssessmentDialog.RequestClicked += DialogRequestAss_RequestClicked;
            // LayoutChange lets InitStickyTab measure after layout; InitStickyTab removes this
            // handler once it has computed a threshold.
            _componentStickyTab.LayoutChange += StickyTabComponent_LayoutChange;
        }

        /// <summary>
        /// Detaches exactly the handlers SubscribeToViewEvents attached, after the base class.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backButtonContainer.Click -= BackContainer_Click;
            _objectiveTabContainer.Click -= ObjectiveContainer_Click;
            _assessmentTabContainer.Click -= AssessmentContainer_Click;
            _moreButtonContainer.Click -= MoreContainer_Click;
            _scrollView.ScrollChange -= ScrollView_ScrollChange;
            _componentStickyTab.MenuClicked -= ComponentStickyTab_TabClicked;
            _timerUser.Elapsed -= TimerUserEvent;
            _timerProject.Elapsed -= TimerProjectEvent;

            _editObjectiveDialog.SaveEditButtonClicked -= SaveEditButton_Click;
            _confirmDoneObjectiveWithReasonDialog.SendButtonClicked -= ConfirmDoneObjectiveWithReasonClicked;
            _confirmDoneObjectiveDialog.ConfirmButtonClicked -= ConfirmDoneObjectiveClicked;
            _declineObjectiveDialog.DeclineButtonClicked -= DeclineObjective_Click;
            _componentAssignmentObjective.DeleteContainerClicked -= ComponentDevObj_DeleteContainerClicked;
            _componentAssignmentObjective.DoneContainerClicked -= ComponentDevObj_DoneContainerClicked;
            _componentAssignmentObjective.TodoContainerClicked -= ComponentDevObj_TodoContainerClicked;
            _componentAssignmentObjective.SeeMoreContainerClicked -= ComponentDevObj_SeeMoreContainerClicked;
            _componentAssignmentObjective.AddObjectiveButtonClicked -= ComponentDevObj_AddObjectiveButtonClicked;

            _editAssignmentDialog.SuggestionProjectTextChange -= SuggestionsProjectTextChange;
            _editAssignmentDialog.SuggestionProjectClicked -= SuggestionProjectClick;

            _editAssignmentDialog.SuggestionAssignmentManagerClicked -= SuggestionAssignmentManagerClick;
            _editAssignmentDialog.SuggestionAssignmentManagerTextChange -= SuggestionsAssignmentManagerTextChange;

            _editAssignmentDialog.CreateButtonClicked -= EditAssignmentButtonClick;
            _addObjectiveDialog.CreateButtonClicked -= DialogAddObjectiveAddButton_Click;

            _componentAssignmentAssessment.RequestClicked -= CompAss_RequestClicked;
            _componentAssignmentAssessment.GiveClicked -= CompAss_GiveClicked;
            _componentAssignmentAssessment.GiveSpontaneous -= CompAss_GiveSpontaneousClicked;
            _componentAssignmentAssessment.DeclineClicked -= CompAss_DeclineClicked;
            _componentAssignmentAssessment.ReceivedContainerClicked -= CompAss_ReceivedContainerClicked;
            _componentAssignmentAssessment.DeclinedContainerClicked -= CompAss_DeclinedContainerClicked;

            _giveAssessmentDialog.GiveButtonClicked -= DialogGiveAss_GiveClicked;
            _giveSpontaneousAssessmentDialog.GiveButtonClicked -= DialogGiveSpontaneousAss_GiveClicked;
            _declineAssessmentDialog.DeclineButtonClicked -= DialogDeclineAss_DeclineClicked;
            _requestAssessmentDialog.RequestClicked -= DialogRequestAss_RequestClicked;
            _componentStickyTab.LayoutChange -= StickyTabComponent_LayoutChange;
        }

        /// <summary>
        /// Opens the edit-assignment dialog filled with the current assignment;
        /// EditAssignmentButtonClick submits it.
        /// </summary>
        private void MoreContainer_Click(object sender, EventArgs e)
        {
            _editAssignmentDialog.Show();
            ViewHelper.Init(_editAssignmentDialog);
            _editAssignmentDialog.SetInformations(ViewModel.Assignment);
        }

        /// <summary>
        /// Runs when the project timer elapses and searches only if the search text has 3 or more
        /// characters, so "ab" is skipped and "abc" searches. A null dialog, component or edit text
        /// makes the ?. chain null and the comparison false, so nothing runs. Results return
        /// through the Projects notification.
        /// </summary>
        private async void TimerProjectEvent(Object sender, ElapsedEventArgs e)
        {
            if (_editAssignmentDialog?.ComponentProjectCode?.SearchEditText?.Text.Length >= 3)
            {
                await ViewModel.SearchProject(_editAssignmentDialog.ComponentProjectCode.SearchEditText.Text);

            }
        }

        /// <summary>
        /// The same 3-character rule for the assignment-manager search; results return through the
        /// Users notification.
        /// </summary>
        private async void TimerUserEvent(Object sender, ElapsedEventArgs e)
        {
            if (_editAssignmentDialog?.ComponentAssignmentManager?.SearchEditText?.Text.Length >= 3)
            {
                await ViewModel.SearchAssignmentManager(_editAssignmentDialog.ComponentAssignmentManager.SearchEditText.Text);
            }
        }

        /// <summary>
        /// Picking a project suggestion empties ViewModel.Projects, the list last passed to the
        /// dialog; position and suggestion are not read here.
        /// </summary>
        private void SuggestionProjectClick(int position, Suggestion suggestion)
        {

            ViewModel.Projects.Clear();
        }

        /// <summary>
        /// Picking a manager suggestion empties ViewModel.Users in the same way.
        /// </summary>
        private void SuggestionAssignmentManagerClick(int position, Suggestion suggestion)
        {

            ViewModel.Users.Clear();
        }

        /// <summary>
        /// Each text change passes the timer to TimerUtils.Reset. The search reads the edit text
        /// when the timer fires, not this argument.
        /// </summary>
        private void SuggestionsProjectTextChange(string searchText)
        {
            TimerUtils.Reset(_timerProject);
        }

        private void SuggestionsAssignmentManagerTextChange(string searchText)
        {
            TimerUtils.Reset(_timerUser);
        }

        /// <summary>
        /// Sends the selected project id, manager id, typed role and both picked dates;
        /// PutAssignmentSuccess closes the dialog.
        /// </summary>
        private async void EditAssignmentButtonClick()
        {
            _editAssignmentDialog.DisableCreateButton();

            await ViewModel.PutAssignment(_editAssignmentDialog.ProjectId, _editAssignmentDialog.AssignmentManagerId, _editAssignmentDialog.CurrentRoleEditText.Text, _editAssignmentDialog.StartDateDT, _editAssignmentDialog.EndDateDT);
        }

        /// <summary>
        /// Index 0 selects objectives and any other index selects assessments, matching the order
        /// of the labels given to SetMenuList.
        /// </summary>
        private void ComponentStickyTab_TabClicked(int num)
        {
            if (num == 0)
            {
                SelectObjectiveTab();
            }
            else
            {
                SelectAssessmentTab();
            }
        }

        /// <summary>
        /// Shows the sticky tab once the scroll passes _stickyTabContainerHeight and hides it below
        /// that point. A null height makes the lifted comparisons false, so the threshold is
        /// computed first when it is missing or not positive. With a threshold of 390, ScrollY 400
        /// shows it and ScrollY 380 hides it; at exactly 390 neither branch runs.
        /// </summary>
        private void ScrollView_ScrollChange(object sender, Android.Support.V4.Widget.NestedScrollView.ScrollChangeEventArgs e)
        {
            if (_stickyTabContainerHeight <= 0 || !_stickyTabContainerHeight.HasValue)
            {
                InitStickyTab();
            }
            // Change on Y
            if (e.ScrollY > _stickyTabContainerHeight && _componentStickyTab.Visibility != ViewStates.Visible && _stickyTabContainerHeight.HasValue)
            {
                _componentStickyTab.Visibility = ViewStates.Visible;
            }
            else if (e.ScrollY < _stickyTabContainerHeight && _componentStickyTab.Visibility == ViewStates.Visible)
            {
                // Before hiding, the sticky tab re-applies its currently selected index through
                // UpdatePosition.
                _componentStickyTab.UpdatePosition(_componentStickyTab.CurrentIndexPageSelected);
                _componentStickyTab.Visibility = ViewStates.Invisible;
            }
        }

        private void StickyTabComponent_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            InitStickyTab();
        }

        /// <summary>
        /// Computes the threshold as the tabs container's on-screen Y minus the top container
        /// height and the status bar height. For example, Y 600 with a 150 top container and a 60
        /// status bar gives 390. The value is recomputed while it is null, zero or negative.
        /// </summary>
        private void InitStickyTab()
        {
            if (_stickyTabContainerHeight <= 0 || !_stickyTabContainerHeight.HasValue)
            {
                // GetLocationOnScreen writes x at index 0 and y at index 1.
                int[] _locationOnScreenTabContainer = new int[2];
                _tabsContainer.GetLocationOnScreen(_locationOnScreenTabContainer);
                _stickyTabContainerHeight = _locationOnScreenTabContainer[1] - _topContainer.Height - ViewHelper.GetStatusBarHeight(Resources);

                //Evite des bug sur le calcul...
                _componentStickyTab.LayoutChange -= StickyTabComponent_LayoutChange;
            }

            // A negative threshold hides the sticky tab. Because any value of 0 or less is
            // recomputed on the next scroll, a threshold measured too early can still be replaced
            // later.
            if (_stickyTabContainerHeight < 0 || !_stickyTabContainerHeight.HasValue)
            {
                _componentStickyTab.Visibility = ViewStates.Invisible;
            }
        }
    }
}
