/*
 * Drives the development screen of an account, which has three sections: objectives, values
 * (assessments) and check-ins. OnCreateView binds the views, sets up the header for either the
 * user's own account or a direct-team member, picks the first visible section from the
 * "redirectonvalue" argument, and creates every dialog. SubscribeToViewEvents attaches handlers to
 * those dialogs, so it needs the dialog fields to be set first. ViewModel property changes and tab
 * clicks go through OnSwitchEvent, which shows one component and rebuilds its adapters from
 * ViewModel data. Dialog handlers disable their button, read the input, await a ViewModel call and
 * then dismiss. Scroll handling shows a sticky copy of the tab row once the page scrolls past the
 * header's tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Views;
using CheeseBind;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Components.Development;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.UI.Fragments.MyAccount.Objective;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Enum.Tabs;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Development
{
    using Objective = ValvoZo.Shared.Entities.Model.Objective.Objective;

    /// <summary>
    /// Keeps all section, dialog and sticky-tab state for one development page. The ViewModel holds
    /// the data, grouped by objective status, assessment and check-in.
    /// </summary>
    public class DevelopmentFragment : BaseFragment<DevelopmentViewModel>
    {
        /// <summary>
        /// Layout resource reported to BaseFragment for this screen.
        /// </summary>
        protected override int LayoutId => Resource.Layout.fragment_development;

        [BindView(Resource.Id.header_component)]
        private ComponentTopHeader _headerComponent;

        [BindView(Resource.Id.sticky_tab_component)]
        private ComponentAccountHeaderStickyTab _stickyTabComponent;

        [BindView(Resource.Id.scroll_view)]
        private NestedScrollView _scrollView;

        [BindView(Resource.Id.component_development_objective)]
        private ComponentDevelopmentObjective _componentDevelopmentObjective;

        [BindView(Resource.Id.component_development_value)]
        private ComponentDevelopmentValue _componentDevelopmentValue;

        [BindView(Resource.Id.component_development_checkin)]
        private ComponentDevelopmentCheckin _componentDevelopmentCheckin;

        [BindView(Resource.Id.account_header)]
        private AccountHeader _accountHeader;

        /// <summary>
        /// Scroll offset at which the header's tab row reaches the bottom of the top header. It
        /// stays null until InitStickyTab measures it. Lifted comparisons with null are false in
        /// C#, so each check below tests for null on its own.
        /// </summary>
        private int? _stickyTabContainerHeight;

        /// <summary>
        /// Starts true and is only ever set to false, in UpdateObjectives, when any status group
        /// exists. After that it stays false for the life of this fragment instance.
        /// </summary>
        private bool _noObjective = true;

        private ConfirmDoneObjectiveDialog _confirmDoneObjectiveDialog;

        private ConfirmDoneObjectiveWithReasonDialog _confirmDoneObjectiveWithReasonDialog;

        /// <summary>
        /// Both objective dialogs use the same class. The constructor flag selects add mode (false)
        /// or edit mode (true), and each instance has its own button handler.
        /// </summary>
        private AddObjectiveDialog _addObjectiveDialog;

        private AddObjectiveDialog _editObjectiveDialog;

        private DeclineObjectiveDialog _declineObjectiveDialog;

        /// <summary>
        /// Two separate instances of the value dialog, one for adding and one for editing, so each
        /// can carry its own confirm handler.
        /// </summary>
        private DevelopmentAddValueDialog _addValueDialog;

        private DevelopmentAddValueDialog _editValueDialog;

        private CheckinDialog _checkinDialog;

        /// <summary>
        /// The flag goes into the fragment's arguments bundle, which Android keeps when it
        /// re-creates the fragment. OnCreateView reads it back under the same key.
        /// </summary>
        public static DevelopmentFragment NewInstance(bool redirectOnValue)
        {
            var fragment = new DevelopmentFragment();
            var args = new Bundle();

            args.PutBoolean("redirectonvalue", redirectOnValue);
            fragment.Arguments = args;

            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class produces the view. Cheeseknife.Bind then fills every [BindView] field
            // from it, so no bound field can be used before this line.
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Cheeseknife.Bind(this, view);

            // This value is overwritten just below by whichever branch the redirect flag selects.
            _componentDevelopmentObjective.Visibility = ViewStates.Visible;

            // Viewing a direct-team member sets the header to that member's name on a white
            // background with a greyish-brown back arrow. Viewing one's own account uses the
            // translated profile title in white on the account background colour.
            if (ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
            { 
                _accountHeader.SetPage(ComponentAccountHeaderStickyTab.Page.DirectTeamDevelopmentPage);
                _accountHeader.SetIsDirectTeamDevelopmentPage();

                _headerComponent.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
                // Builds the back title from the member's first and last name, separated by a
                // space.
                _headerComponent.SetBackTitle($"{ViewModel.CurrentUserDirectTeam.FirstName} {ViewModel.CurrentUserDirectTeam.LastName}");
                _headerComponent.SetTintBackImage(ColorHelper.GreyishBrown);

                _stickyTabComponent.SetPage(ComponentAccountHeaderStickyTab.Page.DirectTeamDevelopmentPage); 
                _componentDevelopmentObjective.SetIsDirectTeamPage();
            }
            else
            {
                _accountHeader.SetPage(ComponentAccountHeaderStickyTab.Page.DevelopmentPage);

                _headerComponent.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.account_background_color_top)));

                _stickyTabComponent.SetPage(ComponentAccountHeaderStickyTab.Page.DevelopmentPage);

                _headerComponent.SetBackTitle(Translation.Instance.Translations["MOBILE_PROFILE"]);
                _headerComponent.SetBackTitleColor(ColorHelper.White);
                _headerComponent.SetTintBackImage(ColorHelper.White);
            }

            // The null-conditional handles a fragment created without NewInstance: a null
            // Arguments makes the comparison false, so the Objectives branch runs.
            if (Arguments?.GetBoolean("redirectonvalue", false) == true)
            {
                _componentDevelopmentObjective.Visibility = ViewStates.Gone;
                _componentDevelopmentValue.Visibility = ViewStates.Visible;
                _componentDevelopmentCheckin.Visibility = ViewStates.Gone;
                // Tells the ViewModel which section is active. OnSwitchEvent sets this again
                // whenever the section changes later.
                ViewModel.DevelopmentEnum = DevelopmentEnum.Values;
            }
            else
            {
                _componentDevelopmentObjective.Visibility = ViewStates.Visible;
                _componentDevelopmentValue.Visibility = ViewStates.Gone;
                _componentDevelopmentCheckin.Visibility = ViewStates.Gone;
                ViewModel.DevelopmentEnum = DevelopmentEnum.Objectives;
            }
            _headerComponent.HideMoreContainer();

            // The same percentage drives both the clipped progress bar and the number shown in the
            // header.
            _accountHeader.ProgressBarView.SetClipping(ViewModel.DevelopmentPercent);
            _accountHeader.SetPercentage(ViewModel.DevelopmentPercent);

            // New dialog instances are created on every OnCreateView, so handlers must be attached
            // to them after this point.
            _addObjectiveDialog = new AddObjectiveDialog(Activity, false);
            _editObjectiveDialog = new AddObjectiveDialog(Activity, true);
            _confirmDoneObjectiveDialog = new ConfirmDoneObjectiveDialog(Activity);
            _confirmDoneObjectiveWithReasonDialog = new ConfirmDoneObjectiveWithReasonDialog(Activity);
            _declineObjectiveDialog = new DeclineObjectiveDialog(Activity);
            _addValueDialog = new DevelopmentAddValueDialog(Activity, ViewModel);
            _editValueDialog = new DevelopmentAddValueDialog(Activity, ViewModel);
            _checkinDialog = new CheckinDialog(Activity);

            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            // A successful load always switches to Objectives. That includes a page opened with
            // the Values redirect.
            if (propertyName == nameof(ViewModel.LoadSuccess))
            {
                if (ViewModel.LoadSuccess)
                {
                    // The task is kept in a local and not awaited because this override is
                    // synchronous. The switch and its adapter rebuild run without blocking the
                    // property-change callback.
                    var t = OnSwitchEvent(DevelopmentEnum.Objectives);
                }
            }
            else if (propertyName == nameof(ViewModel.TabsDevelopmentSuccess))
            {
                // NONE means no tab result to act on. Each other value maps one-to-one onto a
                // section switch.
                if (ViewModel.TabsDevelopmentSuccess != TabsDevelopmentEnum.NONE)
                {
                    switch (ViewModel.TabsDevelopmentSuccess)
                    {
                        case TabsDevelopmentEnum.OBJECTIVES:
                        {
                            var t = OnSwitchEvent(DevelopmentEnum.Objectives);
                            break;
                        }
                        case TabsDevelopmentEnum.VALUES:
                        {
                            var t = OnSwitchEvent(DevelopmentEnum.Values);
                            break;
                        }
                        case TabsDevelopmentEnum.CHECKIN:
                        {
                            var t = OnSwitchEvent(DevelopmentEnum.Checkin);

                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disabling the button first stops a second tap from sending another decline while the
        /// await is pending. The dialog is cleared and closed only after the ViewModel call
        /// returns.
        /// </summary>
        private async void Dialog_DeclineObjective_Clicked()
        {
            _declineObjectiveDialog.ComponentBasicDialog.DisableValidateButton();

            var declineReason = _declineObjectiveDialog.ComponentBasicDialog.ReasonEditText.Text;

            // Uses the objective stored on the dialog by
            // ComponentDevObj_ObjectiveAdapterDeclineClicked when it was opened.
            var objective = _declineObjectiveDialog.Objective;

            await ViewModel.Decline(objective.Id, declineReason);

            _declineObjectiveDialog.Clear();
            _declineObjectiveDialog.Dismiss();
        }

        private async void Dialog_SaveEditButton_Clicked()
        {
            _editObjectiveDialog.DisableCreateButton();

            var objective = _editObjectiveDialog.Objective;

            // The dialog's selected index is mapped back to a category through the same
            // CategoryList.Result that was passed to SetCategories. Both must list categories in
            // the same order.
            var categoryId = ViewModel.CategoryList.Result[_editObjectiveDialog.CategorySelected].Id;
            var name = _editObjectiveDialog.NamEditText.Text;
            var description = _editObjectiveDialog.DescriptionEditText.Text;
            var dueDate = _editObjectiveDialog.DueDateFromPicker;

            // The id comes from the objective set on the dialog in
            // ComponentDevObj_ObjectiveAdapterEditClicked. The category id is narrowed to byte for
            // the ViewModel call.
            await ViewModel.Update(objective.Id, (byte)categoryId, dueDate, description, name);

            _editObjectiveDialog.Clear();
            _editObjectiveDialog.Dismiss();
        }

        private async void Dialog_SaveButton_Clicked()
        {
            // Same flow as the edit handler, but no objective id is needed because a new objective
            // is created.
            _addObjectiveDialog.DisableCreateButton();

            var categoryId = ViewModel.CategoryList.Result[_addObjectiveDialog.CategorySelected].Id;
            var name = _addObjectiveDialog.NamEditText.Text;
            var description = _addObjectiveDialog.DescriptionEditText.Text;
            var dueDate = _addObjectiveDialog.DueDateFromPicker;

            await ViewModel.Add((byte)categoryId, dueDate, description, name);

            _addObjectiveDialog.Clear();
            _addObjectiveDialog.Dismiss();
        }

        /// <summary>
        /// Used for the user's own account: the text typed in the dialog is sent as the reason with
        /// the done call.
        /// </summary>
        private async void Dialog_ConfirmDoneObjectiveWithReasonClicked()
        {
            _confirmDoneObjectiveWithReasonDialog.ComponentBasicDialog.DisableValidateButton();

            var positiveReason = _confirmDoneObjectiveWithReasonDialog.ComponentBasicDialog.ReasonEditText.Text;

            var objective = _confirmDoneObjectiveWithReasonDialog.Objective;
            await ViewModel.Done(objective.Id, positiveReason);

            _confirmDoneObjectiveWithReasonDialog.Clear();
            _confirmDoneObjectiveWithReasonDialog.Dismiss();
        }

        /// <summary>
        /// Used for the direct-team view: done is sent with an empty reason. The confirm button is
        /// enabled again each time the dialog is reopened in
        /// ComponentDevObj_TodoObjectiveAdapterDoneClicked.
        /// </summary>
        private async void Dialog_ConfirmDoneObjectiveClicked()
        {
            _confirmDoneObjectiveDialog.DisableConfirmButton();

            var objective = _confirmDoneObjectiveDialog.Objective;
            await ViewModel.Done(objective.Id, "");

            _confirmDoneObjectiveDialog.Dismiss();
        }

        /// <summary>
        /// Only selected options become requests, and Duration is filled only for options that have
        /// a Period. For example, with three options where two are selected and one of those has a
        /// Period of 6 months, the list holds two requests and only one has Duration 6.
        /// </summary>
        private async void Dialog_EditValueButton_Clicked()
        {
            _editValueDialog.DisableAddButton();

            var comment = _editValueDialog.CommentEditText.Text;
            var valueEnum = _editValueDialog.CurrentValueSelected;

            var optionList = _editValueDialog.OptionsList;
            var assessementOptionRequestList = new List<AssessementOptionRequest>();

            foreach (var dValue in optionList)
            {
                if (dValue.Selected)
                {
                    var assessementOptionRequest =
                        new AssessementOptionRequest { Id = dValue.Id };

                    assessementOptionRequestList.Add(assessementOptionRequest);

                    if (dValue.Period != null)
                    {
                        assessementOptionRequest.Duration = dValue.Period.MonthsToAdd;
                    }
                }
            }

            // The selected value is narrowed to short. The assessment id comes from the one set on
            // the dialog by SetAssessment in the edit handler.
            await ViewModel.EditValue(_editValueDialog.Assessment.Id, (short)valueEnum, comment,
                assessementOptionRequestList);

            _editValueDialog.Dismiss();
        }

        /// <summary>
        /// Same option-to-request conversion as the edit handler, but it creates a new assessment
        /// instead of editing an existing one.
        /// </summary>
        private async void Dialog_AddValueButton_Clicked()
        {
            _addValueDialog.DisableAddButton();

            var comment = _addValueDialog.CommentEditText.Text;
            var valueEnum = _addValueDialog.CurrentValueSelected;

            var optionList = _addValueDialog.OptionsList;
            var assessementOptionRequestList = new List<AssessementOptionRequest>();

            foreach (var dValue in optionList)
            {
                if (dValue.Selected)
                {
                    var assessementOptionRequest = new AssessementOptionRequest { Id = dValue.Id };

                    assessementOptionRequestList.Add(assessementOptionRequest);

                    if (dValue.Period != null)
                    {
                        assessementOptionRequest.Duration = dValue.Period.MonthsToAdd;
                    }
                }
            }

            await ViewModel.AddValue((short)valueEnum, comment, assessementOptionRequestList);

            _addValueDialog.Dismiss();
        }

        /// <summary>
        /// Rebuilds the objectives section from the ViewModel's status-to-list dictionary. Each
        /// status present gets its container shown and a fresh adapter with handlers attached.
        /// Statuses missing from the dictionary are handled by UpdateDisplayObjectives at the end.
        /// </summary>
        private async Task UpdateObjectives()
        {
            var keyValues = ViewModel.Objectives;

            foreach (var keyValue in keyValues)
            {
                switch (keyValue.Key)
                {
                    case ObjectiveStatus.Pending:
                        _componentDevelopmentObjective.ShowWaitingContainer();
                        // Only the pending adapter gets the account view type and the extra false
                        // flag. It is also the only one whose accept, decline and edit events are
                        // wired. The other statuses use the single-argument constructor and raise
                        // just click or done events.
                        _componentDevelopmentObjective.PendingObjectiveAdapter =
                            new DevelopmentObjectiveAdapter(
                                new CustomObservableCollection<Objective>(ViewModel.Objectives[keyValue.Key]),
                                ViewModel.AccountViewTypeEnum, false);
                        _componentDevelopmentObjective.PendingObjectiveAdapter.ObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterClicked;
                        _componentDevelopmentObjective.PendingObjectiveAdapter.AcceptObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterAcceptClicked;
                        _componentDevelopmentObjective.PendingObjectiveAdapter.DeclineObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterDeclineClicked;
                        _componentDevelopmentObjective.PendingObjectiveAdapter.EditObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterEditClicked;
                        _componentDevelopmentObjective.PendingRecyclerView.SetAdapter(
                            _componentDevelopmentObjective.PendingObjectiveAdapter);

                        // The notification badge shows the ViewModel's pending count, not the size
                        // of the list handed to the adapter.
                        _componentDevelopmentObjective.SetNotificationNumber(ViewModel.NbObjectivesPending);

                        // A single pending objective hides the see-more link. Two or more show it;
                        // for example, a count of 1 hides the link and a count of 2 shows it.
                        if (ViewModel.NbObjectivesPending < 2)
                        {
                            _componentDevelopmentObjective.HideSeeMorePendingContainer();
                        }
                        else
                        {
                            _componentDevelopmentObjective.ShowSeeMorePendingContainer();
                        }

                        _noObjective = false;

                        break;

                    case ObjectiveStatus.Approved:
                        _componentDevelopmentObjective.ShowTodoContainer();
                        // Approved objectives are the to-do list. Only this adapter wires
                        // DoneObjectiveClicked, which opens the confirm dialog.
                        _componentDevelopmentObjective.TodoObjectiveAdapter =
                            new DevelopmentObjectiveAdapter(
                                new CustomObservableCollection<Objective>(ViewModel.Objectives[keyValue.Key]));
                        _componentDevelopmentObjective.TodoObjectiveAdapter.DoneObjectiveClicked +=
                            ComponentDevObj_TodoObjectiveAdapterDoneClicked;
                        _componentDevelopmentObjective.TodoObjectiveAdapter.ObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterClicked;
                        _componentDevelopmentObjective.TodoRecyclerView.SetAdapter(_componentDevelopmentObjective
                            .TodoObjectiveAdapter);

                        _noObjective = false;
                        break;

                    case ObjectiveStatus.Achieved:
                        _componentDevelopmentObjective.ShowDoneContainer();
                        _componentDevelopmentObjective.DoneObjectiveAdapter =
                            new DevelopmentObjectiveAdapter(
                                new CustomObservableCollection<Objective>(ViewModel.Objectives[keyValue.Key]));

                        _componentDevelopmentObjective.DoneObjectiveAdapter.ObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterClicked;
                        _componentDevelopmentObjective.DoneRecyclerView.SetAdapter(_componentDevelopmentObjective
                            .DoneObjectiveAdapter);

                        _noObjective = false;
                        break;

                    case ObjectiveStatus.Archived:
                        _componentDevelopmentObjective.ShowArchivedContainer();
                        _componentDevelopmentObjective.ArchivedObjectiveAdapter =
                            new DevelopmentObjectiveAdapter(
                                new CustomObservableCollection<Objective>(ViewModel.Objectives[keyValue.Key]));
                        _componentDevelopmentObjective.ArchivedObjectiveAdapter.ObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterClicked;
                        _componentDevelopmentObjective.ArchivedRecyclerView.SetAdapter(_componentDevelopmentObjective
                            .ArchivedObjectiveAdapter);

                        _noObjective = false;
                        break;
                    case ObjectiveStatus.Deleted:
                        _componentDevelopmentObjective.ShowDeletedContainer();
                        _componentDevelopmentObjective.DeletedObjectiveAdapter =
                            new DevelopmentObjectiveAdapter(
                                new CustomObservableCollection<Objective>(ViewModel.Objectives[keyValue.Key]));
                        _componentDevelopmentObjective.DeletedObjectiveAdapter.ObjectiveClicked +=
                            ComponentDevObj_ObjectiveAdapterClicked;
                        _componentDevelopmentObjective.DeletedRecyclerView.SetAdapter(_componentDevelopmentObjective
                            .DeletedObjectiveAdapter);

                        _noObjective = false;
                        break;
                }
            }

            // Switches the component between its empty state and the lists, based on whether any
            // status appeared in the loop above.
            _componentDevelopmentObjective.SetNoObjective(_noObjective);

            // ResetSection is called after the adapters are in place, and before the containers of
            // missing statuses are hidden, so a list it opens again stays hidden with its section.
            _componentDevelopmentObjective.ResetSection();
            // The loop above only ever shows containers. Containers left visible by an earlier
            // build for a status that is now missing or empty are hidden only here.
            UpdateDisplayObjectives();
        }

        /// <summary>
        /// A new assessment adapter is built each time the Values section is opened. The second
        /// argument is true only in the direct-team view.
        /// </summary>
        private void UpdateValues()
        {
            _componentDevelopmentValue.DevelopmentAssessmentAdapter =
                new DevelopmentAssessmentDateAdapter(ViewModel.Values,
                    ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam);
            _componentDevelopmentValue.DevelopmentAssessmentAdapter.AssessmentClicked +=
                DevelopmentAssessmentAdapter_HeaderClicked;
            _componentDevelopmentValue.DevelopmentAssessmentAdapter.EditClickedHandler +=
                DevelopmentAssessmentAdapter_EditClicked;

            _componentDevelopmentValue.AssessmentRecyclerView.SetAdapter(
                _componentDevelopmentValue.DevelopmentAssessmentAdapter);


            // The add-value button follows the ViewModel's ValueButton flag.
            _componentDevelopmentValue.AddValueButton.Visibility =
                ViewModel.ValueButton ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Passes the check-in list to the component and shows or hides the ask-check-in button
        /// from the ViewModel's CheckInButton flag.
        /// </summary>
        private void UpdateCheckIn()
        {
            _componentDevelopmentCheckin?.SetList(ViewModel.ChecksIn);
            _componentDevelopmentCheckin.SetVisibilityAskCheckin(ViewModel.CheckInButton);
        }

        /// <summary>
        /// Records the section on the ViewModel, then makes exactly one of the three components
        /// visible and refreshes it. A value that matches no case only updates
        /// ViewModel.DevelopmentEnum.
        /// </summary>
        private async Task OnSwitchEvent(DevelopmentEnum developmentEnum)
        {
            ViewModel.DevelopmentEnum = developmentEnum;

            switch (developmentEnum)
            {
                case DevelopmentEnum.Objectives:
                    _componentDevelopmentObjective.Visibility = ViewStates.Visible;
                    _componentDevelopmentValue.Visibility = ViewStates.Gone;
                    _componentDevelopmentCheckin.Visibility = ViewStates.Gone;
                    await UpdateObjectives();
                    break;

                case DevelopmentEnum.Values:
                    _componentDevelopmentObjective.Visibility = ViewStates.Gone;
                    _componentDevelopmentValue.Visibility = ViewStates.Visible;
                    _componentDevelopmentCheckin.Visibility = ViewStates.Gone;
                    UpdateValues();

                    break;

                case DevelopmentEnum.Checkin:
                    _componentDevelopmentObjective.Visibility = ViewStates.Gone;
                    _componentDevelopmentValue.Visibility = ViewStates.Gone;
                    _componentDevelopmentCheckin.Visibility = ViewStates.Visible;
                    UpdateCheckIn();
                    break;
            }
        }

        /// <summary>
        /// Hides the container for each of the five statuses whose key is missing, whose list is
        /// null, or whose list has no items. Checking the key first keeps the dictionary indexer
        /// from being reached for an absent status.
        /// </summary>
        public void UpdateDisplayObjectives()
        {
            if (!ViewModel.Objectives.ContainsKey(ObjectiveStatus.Pending) ||
                ViewModel.Objectives[ObjectiveStatus.Pending] == null ||
                ViewModel.Objectives[ObjectiveStatus.Pending].Count == 0)
            {
                _componentDevelopmentObjective.HideWaitingContainer();
            }

            if (!ViewModel.Objectives.ContainsKey(ObjectiveStatus.Approved) ||
                ViewModel.Objectives[ObjectiveStatus.Approved] == null ||
                ViewModel.Objectives[ObjectiveStatus.Approved].Count == 0)
            {
                _componentDevelopmentObjective.HideTodoContainer();
            }

            if (!ViewModel.Objectives.ContainsKey(ObjectiveStatus.Deleted) ||
                ViewModel.Objectives[ObjectiveStatus.Deleted] == null ||
                ViewModel.Objectives[ObjectiveStatus.Deleted].Count == 0)
            {
                _componentDevelopmentObjective.HideDeletedContainer();
            }

            if (!ViewModel.Objectives.ContainsKey(ObjectiveStatus.Archived) ||
                ViewModel.Objectives[ObjectiveStatus.Archived] == null ||
                ViewModel.Objectives[ObjectiveStatus.Archived].Count == 0)
            {
                _componentDevelopmentObjective.HideArchivedContainer();
            }

            if (!ViewModel.Objectives.ContainsKey(ObjectiveStatus.Achieved) ||
                ViewModel.Objectives[ObjectiveStatus.Achieved] == null ||
                ViewModel.Objectives[ObjectiveStatus.Achieved].Count == 0)
            {
                _componentDevelopmentObjective.HideDoneContainer();
            }
        }
        #region Events

        /// <summary>
        /// Retries the sticky-tab measurement on each layout pass until InitStickyTab measures and
        /// removes this handler.
        /// </summary>
        private void StickyTabComponent_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            InitStickyTab();
        }

        private void InitStickyTab()
        {
            // Measures when no value exists yet or the last one was not positive. The result is
            // the tab row's on-screen Y minus the top header height and the status bar height. For
            // example, a tab at y=600 with a 150 header and a 60 status bar gives 390.
            if (_stickyTabContainerHeight <= 0 || _stickyTabContainerHeight == null)
            {
                int[] location = new int[2];
                _accountHeader.TabContainer.GetLocationOnScreen(location);
                _stickyTabContainerHeight = location[1] - _headerComponent.Height - ViewHelper.GetStatusBarHeight(Resources);
                // The layout handler is removed after any measurement, even one that is not
                // positive. Further retries then come only from ScrollView_ScrollChange.
                _stickyTabComponent.LayoutChange -= StickyTabComponent_LayoutChange;
            }

            // A negative offset hides the sticky tab. An offset of exactly 0 leaves its visibility
            // unchanged.
            if (_stickyTabContainerHeight < 0 || _stickyTabContainerHeight == null)
            {
                _stickyTabComponent.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Shared by the header tabs and the sticky tabs. The tab index is cast straight to
        /// DevelopmentEnum, so the tab order must match the enum's numeric values.
        /// </summary>
        private void OnAccountHeaderTabClick(int num)
        {
            var t = OnSwitchEvent((DevelopmentEnum)num);
        }

        private void BackContainer_Click()
        {
            // Pops this screen at once rather than on the next frame.
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        private void ComponentDevObj_AddObjectiveButtonClicked()
        {
            // The dialog is shown before ViewHelper.Init and SetCategories. Categories are passed
            // only once the ViewModel's category list and its Result are loaded.
            _addObjectiveDialog.Show();
            ViewHelper.Init(_addObjectiveDialog);

            if (ViewModel.CategoryList != null && ViewModel.CategoryList.Result != null)
            {
                _addObjectiveDialog.SetCategories(ViewModel.CategoryList.Result);
            }
        }

        private void ComponentDevObj_SeeMoreContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Pending);
        }

        private void ComponentDevObj_TodoContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Approved);
        }

        private void ComponentDevObj_DoneContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Achieved);
        }

        private void ComponentDevObj_ArchivedContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Archived);
        }

        private void ComponentDevObj_DeleteContainerClicked()
        {
            UpdateSection(ObjectiveStatus.Deleted);
        }

        /// <summary>
        /// Finds the position of the status in the dictionary's enumeration order and passes that
        /// index to the ViewModel. It then hands the matching adapter the list now stored under
        /// that status. For example, with keys Pending, Approved and Achieved, Achieved gives index
        /// 2.
        /// </summary>
        private void UpdateSection(ObjectiveStatus objectiveStatus)
        {
            for (int i = 0; i < ViewModel.Objectives.Count; i++)
            {
                if (ViewModel.Objectives.ElementAt(i).Key == objectiveStatus)
                {
                    ViewModel.UpdateSection(i);
                    break;
                }
            }

            switch (objectiveStatus)
            {
                case ObjectiveStatus.Pending:
                    _componentDevelopmentObjective.PendingObjectiveAdapter.SetObjectiveList(
                        ViewModel.Objectives[ObjectiveStatus.Pending]);
                    break;
                case ObjectiveStatus.Approved:
                    _componentDevelopmentObjective.TodoObjectiveAdapter.SetObjectiveList(
                        ViewModel.Objectives[ObjectiveStatus.Approved]);
                    break;
                case ObjectiveStatus.Achieved:
                    _componentDevelopmentObjective.DoneObjectiveAdapter.SetObjectiveList(
                        ViewModel.Objectives[ObjectiveStatus.Achieved]);
                    break;
                case ObjectiveStatus.Archived:
                    _componentDevelopmentObjective.ArchivedObjectiveAdapter.SetObjectiveList(
                        ViewModel.Objectives[ObjectiveStatus.Archived]);
                    break;
                case ObjectiveStatus.Deleted:
                    _componentDevelopmentObjective.DeletedObjectiveAdapter.SetObjectiveList(
                        ViewModel.Objectives[ObjectiveStatus.Deleted]);
                    break;
            }
        }

        /// <summary>
        /// The direct-team view confirms without a reason. The confirm button is enabled again here
        /// because the reused dialog disabled it during its previous send. The user's own account
        /// uses the dialog that asks for a reason.
        /// </summary>
        private void ComponentDevObj_TodoObjectiveAdapterDoneClicked(Objective objective)
        {
            if (ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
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

        private void ComponentDevObj_ObjectiveAdapterEditClicked(Objective objective)
        {
            // Rule flags for this objective are computed from whether the page is the direct-team
            // view, with MyAccount passed as the other view type.
            var objectiveManagement = ObjectiveRuleManagement.GetObjectiveRuleManagement(objective,
                ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam, AccountViewTypeEnum.MyAccount);

            _editObjectiveDialog.Show();
            ViewHelper.Init(_editObjectiveDialog);
            _editObjectiveDialog.Objective = objective;
            // A partially editable or resubmittable objective gets a reduced form that shows only
            // the due date and the category.
            if (objectiveManagement.IsPartiallyEditable || objectiveManagement.CanBeResubmit)
            {
                _editObjectiveDialog.ShowOnlyDueDateAndCategory();
            }

            if (ViewModel.CategoryList != null && ViewModel.CategoryList.Result != null)
            {
                _editObjectiveDialog.SetCategories(ViewModel.CategoryList.Result);
            }

            // The objective's current values are copied into the form after SetCategories, so
            // SetCurrentCategory can select from the categories already set.
            if (objective != null)
            {
                _editObjectiveDialog.DescriptionEditText.Text = objective.Description;
                _editObjectiveDialog.NamEditText.Text = objective.Title;
                _editObjectiveDialog.SetCurrentCategory(objective.Category);
                _editObjectiveDialog.SetCurrentDueDate(objective.DueDate);
            }
        }

        private void ComponentDevObj_ObjectiveAdapterDeclineClicked(Objective objective)
        {
            _declineObjectiveDialog.Show();
            ViewHelper.Init(_declineObjectiveDialog);
            _declineObjectiveDialog.Objective = objective;
        }

        /// <summary>
        /// Accepting needs no dialog, so the ViewModel is called directly with the objective id.
        /// </summary>
        private async void ComponentDevObj_ObjectiveAdapterAcceptClicked(Objective objective)
        {
            await ViewModel.Accept(objective.Id);
        }

        /// <summary>
        /// The selected id goes to the ViewModel first. The detail fragment is created with only a
        /// title and two flags.
        /// </summary>
        private void ComponentDevObj_ObjectiveAdapterClicked(long idObjective)
        {
            ViewModel.ClickObjective(idObjective);

            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            // Replacing the account container and adding the transaction to the back stack lets
            // the back button return to this screen.
            transaction.Replace(Resource.Id.account_container,
                ObjectiveDetailFragment.NewInstance(Translation.Instance.Translations["DEVELOPMENT_TITLE"],
                    true, false), nameof(ObjectiveDetailFragment));
            transaction.AddToBackStack(nameof(ObjectiveDetailFragment));
            transaction.Commit();
        }

        private void ComponentDevVal_AddValueButtonCliked()
        {
            _addValueDialog.Show();
            ViewHelper.Init(_addValueDialog);
            // The title is set on every open because the same dialog class also serves for
            // editing.
            _addValueDialog.SetDialogTitle(Translation.Instance.Translations["ADD_VALUES"]);
        }

        /// <summary>
        /// The position is the index of the clicked assessment group. The ViewModel updates that
        /// section, then the adapter receives the entry's list at the same index of
        /// ViewModel.Values.
        /// </summary>
        private void DevelopmentAssessmentAdapter_HeaderClicked(int position)
        {
            ViewModel.UpdateSection(position);
            _componentDevelopmentValue.DevelopmentAssessmentAdapter.UpdateLists(position,
                ViewModel.Values.ElementAt(position).Value);
        }

        /// <summary>
        /// The assessment's status decides the action. New assessments open the edit dialog;
        /// assessments waiting to be published are published directly; any other status does
        /// nothing.
        /// </summary>
        private async void DevelopmentAssessmentAdapter_EditClicked(ValvoZo.Shared.Entities.Model.Assessment.AssessmentUser assessment)
        {
            switch (assessment.Status)
            {
                case AssessmentStatusEnum.ASSESS_STA_NEW:
                    _editValueDialog.Show();
                    ViewHelper.Init(_editValueDialog);

                    _editValueDialog.SetAssessment(assessment);

                    break;
                case AssessmentStatusEnum.ASSESS_STA_TO_PUBLISH:
                    await ViewModel.PublishValue(assessment.Id);
                    break;
            }
        }

        /// <summary>
        /// Attaches view, component and dialog handlers. The dialog fields it uses are created in
        /// OnCreateView, so they must exist before this runs.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            _headerComponent.BackButtonClicked += BackContainer_Click;
            _accountHeader.MenuClicked += OnAccountHeaderTabClick;
            _stickyTabComponent.MenuClicked += OnAccountHeaderTabClick;
            _scrollView.ScrollChange += ScrollView_ScrollChange;
            _stickyTabComponent.LayoutChange += StickyTabComponent_LayoutChange;

            _componentDevelopmentObjective.ArchivedContainerClicked += ComponentDevObj_ArchivedContainerClicked;
            _componentDevelopmentObjective.DeleteContainerClicked += ComponentDevObj_DeleteContainerClicked;
            _componentDevelopmentObjective.DoneContainerClicked += ComponentDevObj_DoneContainerClicked;
            _componentDevelopmentObjective.TodoContainerClicked += ComponentDevObj_TodoContainerClicked;
            _componentDevelopmentObjective.SeeMoreContainerClicked += ComponentDevObj_SeeMoreContainerClicked;
            _componentDevelopmentObjective.AddObjectiveButtonClicked += ComponentDevObj_AddObjectiveButtonClicked;

            _confirmDoneObjectiveDialog.ConfirmButtonClicked += Dialog_ConfirmDoneObjectiveClicked;
            _confirmDoneObjectiveWithReasonDialog.SendButtonClicked += Dialog_ConfirmDoneObjectiveWithReasonClicked;
            _addObjectiveDialog.CreateButtonClicked += Dialog_SaveButton_Clicked;
            _editObjectiveDialog.SaveEditButtonClicked += Dialog_SaveEditButton_Clicked;
            _declineObjectiveDialog.DeclineButtonClicked += Dialog_DeclineObjective_Clicked;

            _addValueDialog.ConfirmButtonClicked += Dialog_AddValueButton_Clicked;
            _editValueDialog.ConfirmButtonClicked += Dialog_EditValueButton_Clicked;

            _componentDevelopmentCheckin.AskCheckinButtonClicked += ComponentDevelopmentCheckin_AskCheckinButtonClicked;

            _checkinDialog.CheckinButtonClicked += CheckinDialog_CheckinButtonClicked;

            _componentDevelopmentValue.AddValueButtonClicked += ComponentDevVal_AddValueButtonCliked;
        }

        /// <summary>
        /// Detaches handlers that SubscribeToViewEvents attached to views, components and the value
        /// and check-in dialogs.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            _headerComponent.BackButtonClicked -= BackContainer_Click;
            _accountHeader.MenuClicked -= OnAccountHeaderTabClick;
            _scrollView.ScrollChange -= ScrollView_ScrollChange;

            _stickyTabComponent.LayoutChange -= StickyTabComponent_LayoutChange;

            _componentDevelopmentObjective.ArchivedContainerClicked -= ComponentDevObj_ArchivedContainerClicked;
            _componentDevelopmentObjective.DeleteContainerClicked -= ComponentDevObj_DeleteContainerClicked;
            _componentDevelopmentObjective.DoneContainerClicked -= ComponentDevObj_DoneContainerClicked;
            _componentDevelopmentObjective.TodoContainerClicked -= ComponentDevObj_TodoContainerClicked;
            _componentDevelopmentObjective.SeeMoreContainerClicked -= ComponentDevObj_SeeMoreContainerClicked;
            _componentDevelopmentObjective.AddObjectiveButtonClicked -= ComponentDevObj_AddObjectiveButtonClicked;

            _addValueDialog.ConfirmButtonClicked -= Dialog_AddValueButton_Clicked;
            _editValueDialog.ConfirmButtonClicked -= Dialog_EditValueButton_Clicked;

            _componentDevelopmentCheckin.AskCheckinButtonClicked -= ComponentDevelopmentCheckin_AskCheckinButtonClicked;

            _checkinDialog.CheckinButtonClicked -= CheckinDialog_CheckinButtonClicked;

            _componentDevelopmentValue.AddValueButtonClicked -= ComponentDevVal_AddValueButtonCliked;
        }

        /// <summary>
        /// Disables the confirm button before the request so a repeated tap can't send it twice.
        /// The dialog closes only after the ViewModel call returns.
        /// </summary>
        private async void CheckinDialog_CheckinButtonClicked()
        {
            _checkinDialog.DisableConfirmButton();

            var detail = _checkinDialog.DetailEditText.Text;

            await ViewModel.RequestCheckIn(detail);

            _checkinDialog.Dismiss();
        }

        private void ComponentDevelopmentCheckin_AskCheckinButtonClicked()
        {
            _checkinDialog.Show();
            ViewHelper.Init(_checkinDialog);
            // Fills the dialog with the current user's details after it is shown and initialised.
            _checkinDialog.SetInformations(ViewModel.CurrentUser);
        }

        /// <summary>
        /// Measures lazily if needed, then compares the scroll position with the stored offset.
        /// With an offset of 390, ScrollY 400 shows the sticky tab, 380 hides it, and exactly 390
        /// changes nothing. A null offset makes every comparison false.
        /// </summary>
        private void ScrollView_ScrollChange(object sender, NestedScrollView.ScrollChangeEventArgs e)
        {
            if (_stickyTabContainerHeight <= 0 || _stickyTabContainerHeight == null)
            {
                InitStickyTab();
            }

            if (e.ScrollY > _stickyTabContainerHeight
                && _stickyTabComponent.Visibility != ViewStates.Visible
                && _stickyTabContainerHeight != null)
            {
                // Before the sticky tab appears, it takes the header tab's horizontal scroll and
                // selected page, so the swap between the two tab rows isn't visible.
                _stickyTabComponent.SetOffsetScrollView(_accountHeader.Tab.RecyclerViewScrollX);
                _stickyTabComponent.Visibility = ViewStates.Visible;
                _stickyTabComponent.UpdatePosition(_accountHeader.Tab.CurrentIndexPageSelected);
                _accountHeader.Tab.UpdatePosition(_accountHeader.Tab.CurrentIndexPageSelected);
            }
            else if (e.ScrollY < _stickyTabContainerHeight && _stickyTabComponent.Visibility == ViewStates.Visible)
            {
                // Going back up copies the sticky tab's selection and scroll to the header tab,
                // then hides the sticky copy.
                _stickyTabComponent.UpdatePosition(_stickyTabComponent.CurrentIndexPageSelected);
                _accountHeader.Tab.UpdatePosition(_stickyTabComponent.CurrentIndexPageSelected);
                _accountHeader.SetOffsetScrollView(_stickyTabComponent.RecyclerViewScrollX);
                _stickyTabComponent.Visibility = ViewStates.Invisible;
            }
        }

        #endregion
    }
}
