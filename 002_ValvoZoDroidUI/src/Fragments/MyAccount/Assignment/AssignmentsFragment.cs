/*
 * Lists a user's assignments in two collapsible sections, ongoing and finished, and offers a
 * dialog for creating a new assignment. OnCreateView binds the views and styles the header by
 * account view: grey with no add buttons for a direct-team member, blue with the add buttons
 * otherwise. When the view model raises SectionsStatus, an adapter is built for each displayed
 * section, and the empty-state panel appears if neither section is displayed. Later edits to the
 * SectionsStatus collection expand or collapse the lists. Typing in the dialog's search fields
 * goes through a one-shot 700 ms timer that searches projects or users, and the results return
 * through the Users and Projects property changes.
 */
using System;
using System.Timers;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Adapter.Assignment;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Assignment;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel;
using CheeseBind;
using Com.Bumptech.Glide;
using GalaSoft.MvvmLight.Helpers;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Assignment
{
    public class AssignmentsFragment : BaseFragment<AssignmentsViewModel>
    {
        #region Components
        [BindView(Resource.Id.assignments_header_back_button)]
        ImageView _backButton;

        [BindView(Resource.Id.assignments_list_expand_on_going_button)]
        ImageView _expandOnGoingListButton;

        [BindView(Resource.Id.assignments_list_expand_finished_button)]
        ImageView _expandFinishedListButton;

        [BindView(Resource.Id.assignments_no_result_header_image)]
        ImageView _headerImage;

        [BindView(Resource.Id.assignments_no_result_illustration_image)]
        ImageView _noAssignmentsIllustration;

        [BindView(Resource.Id.assignments_header_back_container)]
        ConstraintLayout _backContainer;

        [BindView(Resource.Id.assignments_list_on_going_header)]
        ConstraintLayout _onGoingHeader;

        [BindView(Resource.Id.assignments_list_finished_header)]
        ConstraintLayout _finishedHeader;

        [BindView(Resource.Id.assignments_header_container)]
        ConstraintLayout _headerBackground;

        [BindView(Resource.Id.assignments_add_assignment_container)]
        ConstraintLayout _addAssignmentContainer;

        [BindView(Resource.Id.assignments_no_result_container)]
        ConstraintLayout _noAssignmentsContainer;

        [BindView(Resource.Id.assignments_no_result_button_container)]
        ConstraintLayout _noAssignmentsButtonContainer;

        [BindView(Resource.Id.assignments_result_container)]
        ConstraintLayout _resultContainer;

        [BindView(Resource.Id.assignments_header_back_title)]
        TextView _backTitle;

        [BindView(Resource.Id.assignments_header_title)]
        TextView _headerTitle;

        [BindView(Resource.Id.assignments_no_result_button_text)]
        TextView _noAssignmentsButtonText;

        [BindView(Resource.Id.assignments_no_result_title)]
        TextView _noResultTitle;

        [BindView(Resource.Id.assignments_no_result_description)]
        TextView _noResultDescription;

        [BindView(Resource.Id.assignments_list_on_going_title)]
        TextView _onGoingHeaderTitle;

        [BindView(Resource.Id.assignments_list_finished_title)]
        TextView _finishedHeaderTitle;

        [BindView(Resource.Id.assignments_list_finished)]
        RecyclerView _finishedList;

        [BindView(Resource.Id.assignments_list_on_going)]
        RecyclerView _onGoingList;

        [BindView(Resource.Id.assignments_add_assignment_button)]
        Button _addAssignmentButton;
        #endregion

        #region Properties
        /// <summary>
        /// Both open flags start true because the lists start visible. They change only in the
        /// Handle*SectionVisibility methods and record the state the arrows and lists are currently
        /// in.
        /// </summary>
        bool _finishedProjectsListOpen = true;
        bool _onGoingProjectsListOpen = true;
        /// <summary>
        /// Both adapters stay null until the first SectionsStatus notification. The subscribe and
        /// unsubscribe methods check for null for this reason.
        /// </summary>
        AssignmentsAdapter _assignmentsAdapter;
        AssignmentsAdapter _finishedAssignmentsAdapter;
        AddAssignmentDialog _addAssignmentDialog;
        /// <summary>
        /// One timer per search field, so project and user searches are timed independently.
        /// </summary>
        Timer _timerProject = new Timer();
        Timer _timerUser = new Timer();
        #endregion

        #region Override Methods
        protected override int LayoutId => Resource.Layout.fragment_my_account_assignments;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;
            Cheeseknife.Bind(this, view);
            // Both arrows start at -90, the same angle the open branch of the
            // Handle*SectionVisibility methods rotates back to, which matches the open flags being
            // true.
            ViewHelper.RotateView(_expandOnGoingListButton, 0, -90, false);
            ViewHelper.RotateView(_expandFinishedListButton, 0, -90, false);

            _onGoingList.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            _finishedList.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            // Nested scrolling is turned off on both lists, so scrolling is left to the views that
            // contain them.
            _finishedList.NestedScrollingEnabled = false;
            _onGoingList.NestedScrollingEnabled = false;

            _headerTitle.Text = Translation.Instance.Translations["ASSIGNMENTS_TITLE"];
            // A direct-team view shows that member's full name as the back title. It hides both
            // add-assignment entry points, so the dialog can only be opened from the user's own
            // account.
            if (ViewModel.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                _backTitle.Text = ViewModel.CurrentUserDirectTeam.FirstName + " " + ViewModel.CurrentUserDirectTeam.LastName;
                _backTitle.SetTextColor(ColorHelper.GreyishBrown);
                _backButton.SetColorFilter(ColorHelper.GreyishBrown);
                _headerTitle.SetTextColor(ColorHelper.WaterBlueTwo);
                Glide.With(Context).Load(Resource.Drawable.gray_background).Into(_headerImage);
                Glide.With(Context).Load(Resource.Color.solitude).Into(new SimpleTarget<Drawable>(_headerBackground));
                _addAssignmentContainer.Visibility = ViewStates.Gone;
                _noAssignmentsButtonContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                _backTitle.Text = Translation.Instance.Translations["MOBILE_PROFILE"];
                _backTitle.SetTextColor(ColorHelper.White);
                _headerTitle.SetTextColor(ColorHelper.White);
                _backButton.SetColorFilter(ColorHelper.White);
                Glide.With(Context).Load(Resource.Drawable.blue_background).Into(new SimpleTarget<Drawable>(_headerBackground));
            }

            // With AutoReset false, each timer raises Elapsed once per start rather than every 700
            // ms.
            _timerProject.Interval = 700;
            _timerUser.Interval = 700;
            _timerProject.AutoReset = false;
            _timerUser.AutoReset = false;
            // The dialog is created here because SubscribeToViewEvents attaches handlers to it.
            _addAssignmentDialog = new AddAssignmentDialog(Activity);

            SetTranslationLabel();

            return view;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// The two lists are read by the same index, so status i belongs to section i. For example,
        /// with sections [Finished, OnGoing] and statuses [true, false], the finished list opens
        /// and the ongoing list closes. Statuses other than OnGoing and Finished are ignored.
        /// </summary>
        private void HandleListVisibility(System.Collections.Generic.List<AssignmentStatusEnum> SectionsDisplayed, Shared.Utils.CustomObservableCollection<bool> SectionsStatus)
        {
            for (int i = 0; i < SectionsDisplayed.Count; i++)
            {
                switch (SectionsDisplayed[i])
                {
                    case AssignmentStatusEnum.OnGoing:
                        HandleOnGoingSectionVisibility(SectionsStatus[i]);
                        break;
                    case AssignmentStatusEnum.Finished:
                        HandleFinishedSectionVisibility(SectionsStatus[i]);
                        break;
                }
            }
        }

        /// <summary>
        /// Any change to the status collection reapplies the whole section-to-status mapping rather
        /// than only the changed item.
        /// </summary>
        private void SectionStatus_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            HandleListVisibility(ViewModel.SectionsDisplayed, ViewModel.SectionsStatus);
        }

        private void SetTranslationLabel()
        {
            _addAssignmentButton.Text = Translation.Instance.Translations["ADD_ASSIGNMENT"];
            _noAssignmentsButtonText.Text = Translation.Instance.Translations["ADD_ASSIGNMENT"];
            _noResultTitle.Text = Translation.Instance.Translations["NO_ASSIGNMENTS_YET_LABEL"];
            _noResultDescription.Text = Translation.Instance.Translations["NO_ASSIGNMENTS_YET_TEXT"];
            _onGoingHeaderTitle.Text = Translation.Instance.Translations["ONGOING_TITLE"];
            _finishedHeaderTitle.Text = Translation.Instance.Translations["FINISHED_TITLE"];
        }
        #endregion

        #region Bindings
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            if (propertyName == nameof(ViewModel.IsLoadingAssignmentManager))
            {
                // The loading flags are forwarded only while the dialog is on screen. A change
                // that arrives while it is closed is not replayed when it opens.
                if (_addAssignmentDialog.IsShowing)
                {
                    _addAssignmentDialog.SetIsLoadingAssignmentManager(ViewModel.IsLoadingAssignmentManager);
                }
            }
            else if (propertyName == nameof(ViewModel.IsLoadingSearchProject))
            {
                if (_addAssignmentDialog.IsShowing)
                {
                    _addAssignmentDialog.SetIsLoadingProject(ViewModel.IsLoadingSearchProject);
                }
            }
            else if (propertyName == nameof(ViewModel.SectionsStatus))
            {
                // noResult stays true when SectionsDisplayed contains neither OnGoing nor
                // Finished, and that case shows the empty-state panel.
                var noResult = true;
                foreach (var section in ViewModel.SectionsDisplayed)
                {
                    switch (section)
                    {
                        case AssignmentStatusEnum.OnGoing:
                            ShowOnGoingContainer();
                            noResult = false;
                            // Every SectionsStatus notification replaces the adapter with a new
                            // one built from the current ongoing assignments and hooks its click
                            // event.
                            _assignmentsAdapter = new AssignmentsAdapter(
                                new Shared.Utils.CustomObservableCollection<ValvoZo.Shared.Entities.Model.Assignment.Assignment>(ViewModel.AssignmentsOnGoing));
                            _assignmentsAdapter.AssignmentsClicked += AssignmentsClicked;
                            _onGoingList.SetAdapter(_assignmentsAdapter);
                            break;
                        case AssignmentStatusEnum.Finished:
                            ShowFinishedContainer();
                            noResult = false;
                            // The finished section is built the same way from AssignmentsFinished.
                            _finishedAssignmentsAdapter = new AssignmentsAdapter(new Shared.Utils.CustomObservableCollection<ValvoZo.Shared.Entities.Model.Assignment.Assignment>(ViewModel.AssignmentsFinished));
                            _finishedAssignmentsAdapter.AssignmentsClicked += AssignmentsClicked;
                            _finishedList.SetAdapter(_finishedAssignmentsAdapter);
                            break;
                    }
                }

                HandleNoResultContainer(noResult);

                // The handler is removed before it is added, so repeated SectionsStatus
                // notifications leave exactly one subscription.
                ViewModel.SectionsStatus.CollectionChanged -= SectionStatus_CollectionChanged;
                ViewModel.SectionsStatus.CollectionChanged += SectionStatus_CollectionChanged;
            }
            else if (propertyName == nameof(ViewModel.Users))
            {
                _addAssignmentDialog.SetUsersList(ViewModel.Users);
            }
            else if (propertyName == nameof(ViewModel.Projects))
            {
                _addAssignmentDialog.SetProjectsList(ViewModel.Projects);
            }
            else if (propertyName == nameof(ViewModel.PostAssignmentSuccess))
            {
                // The dialog closes only when the post succeeded. A false value leaves it open
                // with the entered values.
                if (ViewModel.PostAssignmentSuccess) 
                {
                    _addAssignmentDialog.Dismiss();
                }
            }
        }

        private void ShowOnGoingContainer()
        {
            _onGoingHeader.Visibility = ViewStates.Visible;
            _onGoingList.Visibility = ViewStates.Visible;
        }

        private void ShowFinishedContainer()
        {
            _finishedHeader.Visibility = ViewStates.Visible;
            _finishedList.Visibility = ViewStates.Visible;
        }

        private void HandleNoResultContainer(bool noResult)
        {
            // The empty state and the result container are mutually exclusive: exactly one of them
            // is visible after each call.
            if (noResult)
            {
                Glide.With(Context).Load(Resource.Drawable.illu_engeneers).Into(_noAssignmentsIllustration);
                _noAssignmentsContainer.Visibility = ViewStates.Visible;
                _resultContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                _noAssignmentsContainer.Visibility = ViewStates.Gone;
                _resultContainer.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// The view model receives the assignment id before the detail fragment is created. The
        /// detail fragment replaces the main container and joins the back stack, so Back returns to
        /// this list.
        /// </summary>
        private void AssignmentsClicked(ValvoZo.Shared.Entities.Model.Assignment.Assignment assignment)
        {
            ViewModel.AssignmentClicked(assignment.Id);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(
                Resource.Id.main_fragment_container,
                AssignmentDetailFragment.NewInstance(Translation.Instance.Translations["ASSIGNMENTS_TITLE"], false),
                "AssignmentDetailFragment");
            transaction.AddToBackStack("AssignmentDetailFragment");
            transaction.Commit();
        }

        /// <summary>
        /// This method is async void because it is wired to the dialog event. The create button is
        /// disabled before the post is awaited, and the dialog is dismissed later, in the
        /// PostAssignmentSuccess branch.
        /// </summary>
        async void CreateAssignmentButtonClick()
        {
            _addAssignmentDialog.DisableCreateButton();

            await ViewModel.PostAssignment(
                        _addAssignmentDialog.ProjectId,
                        _addAssignmentDialog.AssignmentManagerId,
                        _addAssignmentDialog.CurrentRoleEditText.Text,
                        _addAssignmentDialog.StartDateDT,
                        _addAssignmentDialog.EndDateDT);
        }

        /// <summary>
        /// Picking a project suggestion clears the project list held by the view model.
        /// </summary>
        void SuggestionProjectClick(int position, Model.Suggestion suggestion)
        {
            ViewModel.Projects.Clear();
        }

        /// <summary>
        /// Picking a manager suggestion clears the user list in the same way.
        /// </summary>
        void SuggestionAssignmentManagerClick(int position, Model.Suggestion suggestion)
        {
            ViewModel.Users.Clear();
        }

        /// <summary>
        /// Each text change hands the project timer to TimerUtils.Reset. With AutoReset false, the
        /// search runs at most once per start of the timer.
        /// </summary>
        void SuggestionsProjectTextChange(string searchText)
        {
            TimerUtils.Reset(_timerProject);
        }

        void SuggestionsAssignmentManagerTextChange(string searchText)
        {
            TimerUtils.Reset(_timerUser);
        }

        /// <summary>
        /// This handler runs when the timer elapses, not on the keystroke itself. If the dialog,
        /// the component or the edit text is null, the lifted comparison null &gt;= 3 is false and
        /// nothing is searched. "ab" triggers no search, while "abc" searches.
        /// </summary>
        async void TimerProjectEvent(object sender, ElapsedEventArgs e)
        {
            if (_addAssignmentDialog?.ComponentProjectCode?.SearchEditText?.Text.Length >= 3)
            {
                await ViewModel.SearchProject(_addAssignmentDialog.ComponentProjectCode.SearchEditText.Text);
            }
        }

        /// <summary>
        /// This handler follows the same rule for the assignment-manager field: at least three
        /// characters, and no search if any link in the chain is null.
        /// </summary>
        async void TimerUserEvent(object sender, ElapsedEventArgs e)
        {
            if (_addAssignmentDialog?.ComponentAssignmentManager?.SearchEditText?.Text.Length >= 3)
            {
                await ViewModel.SearchAssignmentManager(_addAssignmentDialog.ComponentAssignmentManager.SearchEditText.Text);
            }
        }

        void AddAssignmentClick(object sender, EventArgs e)
        {
            // The dialog is shown before ViewHelper.Init receives it.
            _addAssignmentDialog.Show();
            ViewHelper.Init(_addAssignmentDialog);
        }

        void OnGoingHeaderClick(object sender, EventArgs e)
        {
            UpdateSection(AssignmentStatusEnum.OnGoing);
        }

        void FinisehdHeaderClick(object sender, EventArgs e)
        {
            UpdateSection(AssignmentStatusEnum.Finished);
        }

        /// <summary>
        /// This method looks up the position of the tapped section in SectionsDisplayed and passes
        /// that index to the view model. If the status is not displayed, nothing happens.
        /// </summary>
        void UpdateSection(AssignmentStatusEnum assignmentStatus)
        {
            for (int i = 0; i < ViewModel.SectionsDisplayed.Count; i++)
            {
                if (ViewModel.SectionsDisplayed[i] == assignmentStatus)
                {
                    ViewModel.UpdateSection(i);
                    break;
                }
            }
        }

        /// <summary>
        /// This method acts only when the requested state differs from the open flag. Closing an
        /// open list rotates the arrow from -90 to 90 and hides it. Opening a closed list rotates
        /// from 90 to -90 and shows it. Then the flag flips. A repeated request for the current
        /// state does nothing.
        /// </summary>
        public void HandleOnGoingSectionVisibility(bool visibility)
        {
            if (visibility != _onGoingProjectsListOpen)
            {
                if (_onGoingProjectsListOpen)
                {
                    ViewHelper.RotateView(_expandOnGoingListButton, -90, 90, true);
                    _onGoingList.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_expandOnGoingListButton, 90, -90, true);
                    _onGoingList.Visibility = ViewStates.Visible;
                }

                _onGoingProjectsListOpen = !_onGoingProjectsListOpen;
            }
        }

        /// <summary>
        /// This is the same toggle for the finished list, tracked by its own flag.
        /// </summary>
        public void HandleFinishedSectionVisibility(bool visibility)
        {
            if (visibility != _finishedProjectsListOpen)
            {
                if (_finishedProjectsListOpen)
                {
                    ViewHelper.RotateView(_expandFinishedListButton, -90, 90, true);
                    _finishedList.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_expandFinishedListButton, 90, -90, true);
                    _finishedList.Visibility = ViewStates.Visible;
                }

                _finishedProjectsListOpen = !_finishedProjectsListOpen;
            }
        }

        void BackButtonClick(object sender, EventArgs e)
        {
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }
        #endregion

        /// <summary>
        /// The adapters may not exist yet on the first subscription. In that case their click
        /// handler is attached later, when SectionsStatus builds them.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backContainer.Click += BackButtonClick;
            _onGoingHeader.Click += OnGoingHeaderClick;
            _finishedHeader.Click += FinisehdHeaderClick;
            _addAssignmentButton.Click += AddAssignmentClick;
            _noAssignmentsButtonContainer.Click += AddAssignmentClick;

            _addAssignmentDialog.SuggestionProjectTextChange += SuggestionsProjectTextChange;
            _addAssignmentDialog.SuggestionProjectClicked += SuggestionProjectClick;
            _addAssignmentDialog.SuggestionAssignmentManagerClicked += SuggestionAssignmentManagerClick;
            _addAssignmentDialog.SuggestionAssignmentManagerTextChange += SuggestionsAssignmentManagerTextChange;
            _addAssignmentDialog.CreateButtonClicked += CreateAssignmentButtonClick;

            _timerUser.Elapsed += TimerUserEvent;
            _timerProject.Elapsed += TimerProjectEvent;
            if (_finishedAssignmentsAdapter != null)
            {
                _finishedAssignmentsAdapter.AssignmentsClicked += AssignmentsClicked;
            }
            if (_assignmentsAdapter != null)
            {
                _assignmentsAdapter.AssignmentsClicked += AssignmentsClicked;
            }
        }

        /// <summary>
        /// This method mirrors SubscribeToViewEvents handler for handler, including the null
        /// checks, so every handler attached there is removed here.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backContainer.Click -= BackButtonClick;
            _onGoingHeader.Click -= OnGoingHeaderClick;
            _finishedHeader.Click -= FinisehdHeaderClick;
            _addAssignmentButton.Click -= AddAssignmentClick;
            _noAssignmentsButtonContainer.Click -= AddAssignmentClick;

            _addAssignmentDialog.SuggestionProjectTextChange -= SuggestionsProjectTextChange;
            _addAssignmentDialog.SuggestionProjectClicked -= SuggestionProjectClick;
            _addAssignmentDialog.SuggestionAssignmentManagerClicked -= SuggestionAssignmentManagerClick;
            _addAssignmentDialog.SuggestionAssignmentManagerTextChange -= SuggestionsAssignmentManagerTextChange;
            _addAssignmentDialog.CreateButtonClicked -= CreateAssignmentButtonClick;

            _timerUser.Elapsed -= TimerUserEvent;
            _timerProject.Elapsed -= TimerProjectEvent;
            if (_finishedAssignmentsAdapter != null)
            {
                _finishedAssignmentsAdapter.AssignmentsClicked -= AssignmentsClicked;
            }
            if (_assignmentsAdapter != null)
            {
                _assignmentsAdapter.AssignmentsClicked -= AssignmentsClicked;
            }
        }
    }
}
