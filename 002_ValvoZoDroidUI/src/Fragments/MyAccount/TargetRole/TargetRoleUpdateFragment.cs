/*
 * Shows one target role in detail (name, description, family, objectives) and lets the user choose
 * it after a confirmation dialog. Property changes from TargetRoleDetailViewModel fill the page
 * and set the choose button's visibility. Pressing Choose shows the dialog loaded with the user's
 * accepted role, if any, next to the viewed role. The dialog's confirm calls ViewModel.Select, and
 * once IsTargetRoleChoosen becomes true the button is hidden and the dialog dismissed. The close
 * button pops the back stack.
 */
using System;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Enums;
using ValvoZo.Droid.UI.Adapter.TargetRole;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.TargetRole
{
    public class TargetRoleUpdateFragment : BaseFragment<TargetRoleDetailViewModel>
    {
        ConstraintLayout _closeButtonContainer;
        TextView _targetJobName, _targetJobDescription, _objectivesText;
        RecyclerView _rvObjectives;
        Button _chooseButton;

        ConstraintLayout _waitingContainer;
        WaitingForApproval _waitingComponent;

        TextView _familyName;
        /// <summary>
        /// Created once per view in OnCreateView and reused for every Choose press; the choose and
        /// confirm flow, and the dismissal when the choice completes, all go through this instance.
        /// </summary>
        ConfirmUpdateTargetRoleDialog _confirmUpdateTargetRoleDialog;

        TargetRoleObjectiveAdapter _objectiveAdapter;

        protected override int LayoutId => Resource.Layout.FragmentUpdateTargetRole;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _closeButtonContainer = view.FindViewById<ConstraintLayout>(Resource.Id.closeButtonContainer);
            _targetJobName = view.FindViewById<TextView>(Resource.Id.targetJobName);
            _targetJobDescription = view.FindViewById<TextView>(Resource.Id.targetJobDescription);
            _objectivesText = view.FindViewById<TextView>(Resource.Id.objectives);
            _chooseButton = view.FindViewById<Button>(Resource.Id.btnChooseTargetJob);
            _rvObjectives = view.FindViewById<RecyclerView>(Resource.Id.rv_targetrole_objectives);

            _waitingContainer = view.FindViewById<ConstraintLayout>(Resource.Id.watingParticipationConfirmationContainer);
            _waitingComponent = view.FindViewById<WaitingForApproval>(Resource.Id.watingParticipationConfirmationComponent);
            _familyName = view.FindViewById<TextView>(Resource.Id.family_name);


            SetTranslationabels();

            _rvObjectives.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            _rvObjectives.NestedScrollingEnabled = false;

            // Confirm clicks are routed to ConfirmUpdateTargetRole for the life of this dialog
            // instance.
            _confirmUpdateTargetRoleDialog = new ConfirmUpdateTargetRoleDialog(Activity);
            _confirmUpdateTargetRoleDialog.ConfirmButtonClicked += ConfirmUpdateTargetRole;

            return view;
        }

        private void SetTranslationabels()
        {
            _chooseButton.Text = Translation.Instance.Translations["CHOOSE"];
            _objectivesText.Text = StringUtils.FirstCharToUpper(Translation.Instance.Translations["OBJECTIVES"]);
        }


        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                case (nameof(TargetRoleDetailViewModel.IsChooseButtonVisible)):
                    bool isVisible = false;
                    // A null IsChooseButtonVisible counts as false, so the button stays Gone until
                    // the view model sets true.
                    if (ViewModel.IsChooseButtonVisible.HasValue) { isVisible = ViewModel.IsChooseButtonVisible.Value; }
                    _chooseButton.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
                    break;
                case (nameof(TargetRoleDetailViewModel.TargetRole)):
                    UpdateInformation(ViewModel.TargetRole);
                    break;
                // Only the true transition acts; a false value leaves both the button and the
                // dialog as they are.
                case (nameof(TargetRoleDetailViewModel.IsTargetRoleChoosen)):
                    if (ViewModel.IsTargetRoleChoosen)
                    {
                        _chooseButton.Visibility = ViewStates.Gone;
                        _confirmUpdateTargetRoleDialog.Dismiss();
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _closeButtonContainer.Click += BackButtonContainer_Click;
            _chooseButton.Click += ChooseButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _closeButtonContainer.Click -= BackButtonContainer_Click;
            _chooseButton.Click -= ChooseButton_Click;
        }

        /// <summary>
        /// The dialog is shown before ViewHelper.Init and SetTargetsRole are called on it. The
        /// first argument of SetTargetsRole is the user's accepted role when one exists
        /// (OneAccepted or PendingAndAccepted) and null otherwise, so a pending role is never
        /// passed as the current one.
        /// </summary>
        private void ChooseButton_Click(object sender, EventArgs e)
        {
            _confirmUpdateTargetRoleDialog.Show();
            ViewHelper.Init(_confirmUpdateTargetRoleDialog);
            switch (TargetRoleUtils.GetTargetRoleCase(ViewModel.UserTargetRoles))
            {               
                case TargetRoleCaseEnum.OneAccepted:
                    _confirmUpdateTargetRoleDialog.SetTargetsRole(TargetRoleUtils.GetAcceptedTargetRole(ViewModel.UserTargetRoles), ViewModel.TargetRole);
                    break;

                case TargetRoleCaseEnum.PendingAndAccepted:
                    _confirmUpdateTargetRoleDialog.SetTargetsRole(TargetRoleUtils.GetAcceptedTargetRole(ViewModel.UserTargetRoles), ViewModel.TargetRole);
                    break;

                case TargetRoleCaseEnum.OnePending:
                    _confirmUpdateTargetRoleDialog.SetTargetsRole(null, ViewModel.TargetRole);
                    break;
                case TargetRoleCaseEnum.NoTargetRole:
                    _confirmUpdateTargetRoleDialog.SetTargetsRole(null, ViewModel.TargetRole);
                    break;
            }
        }

        /// <summary>
        /// Disables the confirm button before awaiting Select, so a second tap cannot start another
        /// selection while the first is running; the dialog closes later through the
        /// IsTargetRoleChoosen property change.
        /// </summary>
        private async void ConfirmUpdateTargetRole()
        {
            _confirmUpdateTargetRoleDialog.DisableConfirmButton();
            await ViewModel.Select();
        }


        private void UpdateInformation(ValvoZo.Shared.Entities.Model.TargetRole.TargetRole targetRole)
        {
            // A null Objectives list keeps whatever adapter was set before, so the previous
            // objectives stay on screen.
            if (targetRole.Objectives != null)
            {
                _objectiveAdapter = new TargetRoleObjectiveAdapter(targetRole.Objectives);
                _rvObjectives.SetAdapter(_objectiveAdapter);
            }

            _targetJobName.Text = targetRole.Name;
            _targetJobDescription.Text = targetRole.Description;
            _familyName.Text = targetRole.FamilyName;
            // Pending roles show the waiting banner with badge count 0, a null title in OrangeRed
            // at size 14, no remind button and a 24 by 24 icon; every other status hides the
            // banner.
            if (targetRole.Status == TargetRoleStatusEnum.Pending)
            {
                _waitingContainer.Visibility = ViewStates.Visible;
                _waitingComponent.SetNotificationNumber(0);
                _waitingComponent.SetTitle(null, ColorHelper.OrangeRed, 14);
                _waitingComponent.SetRemindButtonVisibility(false);
                _waitingComponent.SetIconSize(24, 24);

            }
            else
            {
                _waitingContainer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Pops the entry that TargetRoleFragment added when it opened this page, returning to the
        /// role list.
        /// </summary>
        private void BackButtonContainer_Click(object sender, EventArgs e)
        {
            Activity.SupportFragmentManager.PopBackStack();
        }
    }
}
