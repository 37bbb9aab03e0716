/*
 * Shows one project's header (name, code, bigramme) and its members, or an empty-state panel, and
 * lets the user open a member's assignment detail. A settings button opens an
 * EditAssignmentDialog. Typing in the dialog's project search restarts a single-shot 700 ms timer,
 * and only when that timer fires is a search of three or more characters sent to the view model.
 * The results, loading state and save outcome flow back through OnViewModelPropertyChanged into
 * the dialog, and a successful save dismisses it.
 */
using System;
using System.Timers;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.AssignmentTeam;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.UI.Fragments.MyAccount.Assignment;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Shared.ViewModel;
using Com.Bumptech.Glide;
using GalaSoft.MvvmLight.Command;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.AssignmentTeam
{
    public class AssignmentTeamListOfPeopleFragment : BaseFragment<ProjectDetailViewModel>
    {
        private TextView _title;
        private ConstraintLayout _backContainer;
        private ConstraintLayout _settingsContainer;
        private ConstraintLayout _background;
        private ImageView _projectLogo;
        private TextView _projectName;
        private TextView _projectCode;
        private TextView _bigramme;
        private ConstraintLayout _noMemberContainer;
        private TextView _noMemberTitle;
        private TextView _noMemberDescription;
        private ConstraintLayout _memberContainer;
        private RecyclerView _memberRecyclerView;
        private AssignmentTeamPeopleAdapter _peopleAdapter;

        private EditAssignmentDialog _editAssignmentDialog;

        /// <summary>
        /// This single-shot debounce timer is configured in OnCreateView and wired to
        /// TimerProjectEvent in SubscribeToViewEvents.
        /// </summary>
        private Timer _timerProject = new Timer();

        protected override int LayoutId => Resource.Layout.AssignmentTeamListOfPeopleLayout;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            _title = view.FindViewById<TextView>(Resource.Id.profileTitle);
            _backContainer = view.FindViewById<ConstraintLayout>(Resource.Id.backBtnContainer);
            _settingsContainer = view.FindViewById<ConstraintLayout>(Resource.Id.settingsBtnContainer);
            _projectLogo = view.FindViewById<ImageView>(Resource.Id.projectLogo);
            _projectName = view.FindViewById<TextView>(Resource.Id.projectName);
            _projectCode = view.FindViewById<TextView>(Resource.Id.projectCode);
            _bigramme = view.FindViewById<TextView>(Resource.Id.bigramme);
            _noMemberContainer = view.FindViewById<ConstraintLayout>(Resource.Id.noMemberContainer);
            _noMemberTitle = view.FindViewById<TextView>(Resource.Id.noMemberTitle);
            _noMemberDescription = view.FindViewById<TextView>(Resource.Id.noMemberDescription);
            _memberContainer = view.FindViewById<ConstraintLayout>(Resource.Id.memberContainer);
            _background = view.FindViewById<ConstraintLayout>(Resource.Id.background);
            _memberRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.memberRecyclerView);

            // The header picture is loaded through a custom SimpleTarget wrapping the layout,
            // because the destination is a ConstraintLayout rather than an ImageView.
            Glide.With(Context).Load(Resource.Drawable.HeaderPicMobile).Into(new Components.SimpleTarget<Android.Graphics.Drawables.Drawable>(_background));

            _memberRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _memberRecyclerView.NestedScrollingEnabled = false;

            _noMemberDescription.Gravity = GravityFlags.CenterHorizontal;

            // Both the member panel and the empty panel stay hidden until the Assignments property
            // arrives, so neither shows while loading.
            _memberContainer.Visibility = ViewStates.Gone;
            _noMemberContainer.Visibility = ViewStates.Gone;

            SetTranslation();
            // With an interval of 700 and AutoReset off, the timer fires once, 700 ms after its
            // last reset, and not again until it is reset.
            _timerProject.Interval = 700;
            _timerProject.AutoReset = false;
            _editAssignmentDialog = new EditAssignmentDialog(Activity);
            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.IsLoadingProject):
                    // The loading state is forwarded only while the dialog is on screen.
                    if (_editAssignmentDialog.IsShowing) { _editAssignmentDialog.SetIsLoadingProject(ViewModel.IsLoadingProject); }
                    break;
                case nameof(ViewModel.Project):
                    SetProjectInformations(ViewModel.Project);
                    break;
                case nameof(ViewModel.Assignments):
                    // Every Assignments change builds a new adapter over a new collection made
                    // from the list, then shows the empty panel when there are 0 items and the
                    // member panel otherwise.
                    _peopleAdapter = new AssignmentTeamPeopleAdapter(new CustomObservableCollection<Shared.Entities.Model.Assignment.Assignment>(ViewModel.Assignments));
                    _peopleAdapter.PeopleClicked += PeopleAdapter_PeopleClicked;
                    _memberRecyclerView.SetAdapter(_peopleAdapter);
                    if (ViewModel.Assignments.Count == 0)
                    {
                        _noMemberContainer.Visibility = ViewStates.Visible;
                        _memberContainer.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        _noMemberContainer.Visibility = ViewStates.Gone;
                        _memberContainer.Visibility = ViewStates.Visible;
                    }
                    break;
                case nameof(ViewModel.Projects):
                    // The projects list feeds the dialog's suggestions, so each search result
                    // replaces what the dialog offers.
                    _editAssignmentDialog.SetProjectsList(ViewModel.Projects);
                    break;
                case nameof(ViewModel.EditAssignmentSuccess):
                    // The dialog closes only when EditAssignmentSuccess is true. A failure leaves
                    // it open.
                    if (ViewModel.EditAssignmentSuccess)
                        _editAssignmentDialog.Dismiss();
                    break;
            }
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            _backContainer.Click -= BackContainer_Click;

            _settingsContainer.Click -= SettingsContainer_Click;

            _editAssignmentDialog.SuggestionProjectTextChange -= SuggestionsProjectTextChange;
            _editAssignmentDialog.SuggestionProjectClicked -= SuggestionProjectClick;
            _editAssignmentDialog.SaveButtonClicked -= CreateAssignmentButtonClick;

            _timerProject.Elapsed -= TimerProjectEvent;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            _backContainer.Click += BackContainer_Click;
            _settingsContainer.Click += SettingsContainer_Click;

            _editAssignmentDialog.SuggestionProjectTextChange += SuggestionsProjectTextChange;
            _editAssignmentDialog.SuggestionProjectClicked += SuggestionProjectClick;
            _editAssignmentDialog.SaveButtonClicked += CreateAssignmentButtonClick;

            _timerProject.Elapsed += TimerProjectEvent;
        }

        /// <summary>
        /// Picking a suggestion clears the view model's project list, which ends the current search
        /// results.
        /// </summary>
        private void SuggestionProjectClick(int position, Model.Suggestion suggestion)
        {
            ViewModel.Projects.Clear();
        }

        /// <summary>
        /// Each keystroke resets the timer, so a search waits until typing pauses. For example,
        /// typing "a", "ab" and "abc" quickly leads to one search for "abc", 700 ms after the last
        /// key.
        /// </summary>
        private void SuggestionsProjectTextChange(string searchText)
        {
            TimerUtils.Reset(_timerProject);
        }

        /// <summary>
        /// The save button is disabled before the update is awaited, so a second tap cannot start
        /// another update. This method does not enable it again.
        /// </summary>
        private async void CreateAssignmentButtonClick()
        {
            _editAssignmentDialog.DisableSaveButton();
            await ViewModel.UpdateAssignment(_editAssignmentDialog.NewProjectCode);
        }


        private void SetVisibilityNoMember(bool noMember)
        {
            if (noMember)
            {
                _noMemberContainer.Visibility = ViewStates.Visible;
                _memberContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                _noMemberContainer.Visibility = ViewStates.Gone;
                _memberContainer.Visibility = ViewStates.Visible;
            }
        }


        private async void TimerProjectEvent(Object sender, ElapsedEventArgs e)
        {
            // If the dialog or any part of the chain is null, the comparison is false and no
            // search runs. Text of two characters, such as "ab", is also skipped.
            if (_editAssignmentDialog?.ComponentProjectCode?.SearchEditText?.Text?.Length >= 3)
                await ViewModel.SearchProject(_editAssignmentDialog.ComponentProjectCode.SearchEditText.Text);
        }

        private void SetProjectInformations(Project project)
        {
            _projectName.Text = project.Name;
            _projectCode.Text = project.Id;
            // The bigramme label is derived from the project name. The Id is what is shown as the
            // project code.
            _bigramme.Text = project.Name.ConvertToBigramme();
        }

        private void SetTranslation()
        {
            _title.Text = Translation.Instance.Translations["MOBILE_PROFILE"];
        }

        private void PeopleAdapter_PeopleClicked(int position)
        {
            // The tapped position is stored in the view model before the detail fragment is
            // created. That fragment receives the project name and false, and it is added to the
            // back stack.
            ViewModel.SetAssignmentId(position);
            FragmentTransaction transaction4 = Activity.SupportFragmentManager.BeginTransaction();
            transaction4.Replace(Resource.Id.container, AssignmentDetailFragment.NewInstance(ViewModel.Project.Name, false), "AssignmentDetailFragment");
            transaction4.AddToBackStack("AssignmentDetailFragment");
            transaction4.Commit();
        }
        #region Listeners
        /// <summary>
        /// The window background and layout are set after Show. The transparent background leaves
        /// the dialog's own layout visible, the dialog fills the screen width, and the keyboard is
        /// kept visible.
        /// </summary>
        private void SettingsContainer_Click(object sender, EventArgs e)
        {
            _editAssignmentDialog.Show();
            _editAssignmentDialog.SetInformations(ViewModel.Project);
            _editAssignmentDialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
            _editAssignmentDialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            _editAssignmentDialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
        }


        private void BackContainer_Click(object sender, EventArgs e)
        {
            // This pops the back stack at once, returning to the screen that added this fragment,
            // such as the project list.
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }
        #endregion
    }
}
