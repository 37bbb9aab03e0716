/*
 * Shows one direct-team member's profile: photo, name, role and grade, office, a waiting check-in
 * card, target-role cards and a section list. A CurrentUserDirectTeam change from the view model
 * drives the whole refresh. The _oldTargetRole and _newTargetRole fields filled during that
 * refresh are read later, when the accept dialog opens. Accept and decline taps either call the
 * view model directly or open a dialog whose event calls it, with the dialog's button disabled
 * while the call is awaited. Section taps set the view model's current view to DirectTeam and push
 * the matching fragment onto the back stack, which the back control pops.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;
using Com.Github.Siyamed.Shapeimageview;
using Android.Support.Constraints;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Droid.Enums;
using Android.Support.V4.App;
using ValvoZo.Droid.UI.Fragments.MyAccount.Assignment;
using ValvoZo.Droid.UI.Fragments.MyAccount.Feedback;
using ValvoZo.Droid.UI.Fragments.MyAccount.Development;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Droid.UI.Fragments.MyAccount.TargetRole;
using DialogFragment = Android.Support.V4.App.DialogFragment;
using ValvoZo.Shared.Entities.Model.Analytics;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.DirectTeam
{
    public class DirectTeamHomeAccountFragment : BaseFragment<MyAccountViewModel>
    {
        private TextView _title;
        private ConstraintLayout _backContainer;

        private RoundedImageView _photo;
        private TextView _fullname;
        private TextView _roleAndGrade;
        private TextView _officePlace;

        private ConstraintLayout _checkInContainer;
        private ConstraintLayout _targetJobContainer;
        private TextView _waitingTitle;

        private TextView _checkInTitle;
        private TextView _checkInDescription;
        private TextView _checkInDate;
        private ConstraintLayout _checkInDeclineContainer;
        private TextView _checkInDeclineLabel;
        private ConstraintLayout _checkInAcceptContainer;
        private TextView _checkInAcceptLabel;

        private TextView _targetRoleTitle;
        private TextView _targetRoleDescription;
        private TextView _targetRoleDate;
        private ConstraintLayout _targetRoleDeclineContainer;
        private TextView _targetRoleDeclineLabel;
        private ConstraintLayout _targetRoleAcceptContainer;
        private TextView _targetRoleAcceptLabel;

        private DeclineTargetRoleDialog _declineTargetRoleDialog;

        private TextView _currentTargetRoleLabel;
        private TextView _currentTargetRole;

        private ConstraintLayout _currentTargetRoleContainer;

        private ConstraintLayout _waitingContainer;
        private WaitingType _waitingType;

        private TextView _noTargetRoleLabel;

        private AccountSectionListComponent _accountSectionListComponent;
        private ConstraintLayout _noTargetRoleContainer;

        /// <summary>
        /// Accepted role, assigned only in the pending-and-accepted case and handed to the confirm
        /// dialog as the old role next to _newTargetRole.
        /// </summary>
        private ValvoZo.Shared.Entities.Model.TargetRole.TargetRole _oldTargetRole;
        /// <summary>
        /// Role shown on the pending card or as the current accepted role, handed to the confirm
        /// dialog as the new role.
        /// </summary>
        private ValvoZo.Shared.Entities.Model.TargetRole.TargetRole _newTargetRole;
        private ConfirmUpdateTargetRoleDialog _confirmUpdateTargetRoleDialog;

        private DeclineCheckinDialog _declineChekinDialog;

        protected override int LayoutId => Resource.Layout.direct_team_home_account_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _title = view.FindViewById<TextView>(Resource.Id.title);
            _backContainer = view.FindViewById<ConstraintLayout>(Resource.Id.backContainer);

            _photo = view.FindViewById<RoundedImageView>(Resource.Id.photo);
            _fullname = view.FindViewById<TextView>(Resource.Id.fullname);
            _roleAndGrade = view.FindViewById<TextView>(Resource.Id.roleAndGrade);
            _officePlace = view.FindViewById<TextView>(Resource.Id.officePlace);

            _checkInContainer = view.FindViewById<ConstraintLayout>(Resource.Id.checkinContainer);
            _targetJobContainer = view.FindViewById<ConstraintLayout>(Resource.Id.targetJobContainer);
            _waitingTitle = view.FindViewById<TextView>(Resource.Id.waitingTitle);

            _checkInTitle = view.FindViewById<TextView>(Resource.Id.checkinTitle);
            _checkInDescription = view.FindViewById<TextView>(Resource.Id.checkInDescription);
            _checkInDate = view.FindViewById<TextView>(Resource.Id.checkInDate);
            _checkInDeclineContainer = view.FindViewById<ConstraintLayout>(Resource.Id.checkInDeclineContainer);
            _checkInDeclineLabel = view.FindViewById<TextView>(Resource.Id.checkInDeclineLabel);
            _checkInAcceptContainer = view.FindViewById<ConstraintLayout>(Resource.Id.checkInAcceptContainer);
            _checkInAcceptLabel = view.FindViewById<TextView>(Resource.Id.checkInAcceptLabel);

            _targetRoleTitle = view.FindViewById<TextView>(Resource.Id.targetTitle);
            _targetRoleDescription = view.FindViewById<TextView>(Resource.Id.targetDescription);
            _targetRoleDate = view.FindViewById<TextView>(Resource.Id.targetDate);
            _targetRoleDeclineContainer = view.FindViewById<ConstraintLayout>(Resource.Id.targetRoleDeclineContainer);
            _targetRoleDeclineLabel = view.FindViewById<TextView>(Resource.Id.targetRoleDeclineLabel);
            _targetRoleAcceptContainer = view.FindViewById<ConstraintLayout>(Resource.Id.targetRoleAcceptContainer);
            _targetRoleAcceptLabel = view.FindViewById<TextView>(Resource.Id.targetRoleAcceptLabel);

            _currentTargetRoleLabel = view.FindViewById<TextView>(Resource.Id.currentTargetRoleLabel);
            _currentTargetRole = view.FindViewById<TextView>(Resource.Id.currentTargetRole);
            _noTargetRoleLabel = view.FindViewById<TextView>(Resource.Id.noTargetRoleLabel);

            _currentTargetRoleContainer = view.FindViewById<ConstraintLayout>(Resource.Id.currentTargetRoleContainer);
            _waitingContainer = view.FindViewById<ConstraintLayout>(Resource.Id.waitingContainer);
            _noTargetRoleContainer = view.FindViewById<ConstraintLayout>(Resource.Id.noTargetRoleContainer);

            _accountSectionListComponent = view.FindViewById<AccountSectionListComponent>(Resource.Id.listSection);
            // Seeds the percent with whatever the view model holds at view creation.
            // UpdateDevelopmentSection sets it again when data arrives while the development
            // section is visible.
            _accountSectionListComponent.SetDevopmentPercent(ViewModel.DevelopmentPercent);

            // Decline buttons get a red outline of width 1 and accept buttons a solid blue fill,
            // each with a 12f corner radius.
            ViewHelper.SetRoundedStroke(_checkInDeclineContainer, ColorHelper.LightishRed, 12f, 1, Resources.DisplayMetrics);
            ViewHelper.SetRoundedBackground(_checkInAcceptContainer, ColorHelper.OceanBlue, 12f, Resources.DisplayMetrics);
            ViewHelper.SetRoundedStroke(_targetRoleDeclineContainer, ColorHelper.LightishRed, 12f, 1, Resources.DisplayMetrics);
            ViewHelper.SetRoundedBackground(_targetRoleAcceptContainer, ColorHelper.OceanBlue, 12f, Resources.DisplayMetrics);

            // Dialogs are built once per view and reused for every show. SubscribeToViewEvents and
            // UnsubscribeFromViewEvents attach to their events without null checks, so these
            // instances must exist before either runs. Only the target-role decline dialog
            // receives the view model.
            _declineTargetRoleDialog = new DeclineTargetRoleDialog(Activity, ViewModel);
            _declineChekinDialog = new DeclineCheckinDialog(Activity);
            _confirmUpdateTargetRoleDialog = new ConfirmUpdateTargetRoleDialog(Activity);

            // Fixed labels are filled from the translation table once per view creation.
            SetTranslation();

            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                // Changes to the signed-in user's own data are ignored on this page.
                case nameof(ViewModel.CurrentUser):
                    break;
                case nameof(ViewModel.CurrentUserDirectTeam):
                    // Refresh order matters. UpdateCheckinRequestSection hides the shared waiting
                    // header when no check-in is waiting, so UpdateTargetRole runs after it to
                    // show the header again for a pending role. In the accepted case
                    // UpdateTargetRole copies the check-in card's visibility, which must already
                    // be set. UpdateVisibleSections may already call UpdateTargetRole once; the
                    // final call repeats it against the settled check-in state.
                    if (ViewModel.CurrentUserDirectTeam != null)
                    {
                        UpdateProfilDirectTeam(ViewModel.CurrentUserDirectTeam);
                        // UpdateFeedbackSection reads AnalyticsFeedback.Requested directly, so
                        // AnalyticsFeedback must be non-null by the time this change is raised.
                        UpdateFeedbackSection(ViewModel.AnalyticsFeedback);
                        UpdateVisibleSections(ViewModel.CurrentUserDirectTeam);
                        UpdateCheckinRequestSection(ViewModel.CurrentUserDirectTeam.CheckIn);
                        UpdateTargetRole(ViewModel.CurrentUserDirectTeam);
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            // Detaches exactly the handlers SubscribeToViewEvents attaches, so each pair must be
            // edited together. Both target-role containers share TargetRole_Clicked.
            _checkInAcceptContainer.Click -= CheckInAcceptContainer_Click;
            _checkInDeclineContainer.Click -= CheckInDeclineContainer_Click;
            _targetRoleAcceptContainer.Click -= TargetRoleAcceptContainer_Click;
            _targetRoleDeclineContainer.Click -= TargetRoleDeclineContainer_Click;
            _accountSectionListComponent.DevelopmentClicked -= AccountSectionListComponent_DevelopmentClicked; ;
            _accountSectionListComponent.BusinessObjectiveClicked -= AccountSectionListComponent_BusinessObjectiveClicked;
            _accountSectionListComponent.FeedbackClicked -= AccountSectionListComponent_FeedbackClicked;
            _accountSectionListComponent.AssignmentClicked -= AccountSectionListComponent_AssignmentClicked;
            _backContainer.Click -= BackContainer_Click;
            _declineTargetRoleDialog.DeclineButtonClicked -= DeclineTargetRoleDialog_DeclineClicked;
            _confirmUpdateTargetRoleDialog.ConfirmButtonClicked -= AcceptTargetRoleDialog_ConfirmClicked;
            _targetJobContainer.Click -= TargetRole_Clicked;
            _currentTargetRoleContainer.Click -= TargetRole_Clicked;
            _declineChekinDialog.DeclineButtonClicked -= DeclineCheckinButtonClick;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _checkInAcceptContainer.Click += CheckInAcceptContainer_Click;
            _checkInDeclineContainer.Click += CheckInDeclineContainer_Click;
            _targetRoleAcceptContainer.Click += TargetRoleAcceptContainer_Click;
            _targetRoleDeclineContainer.Click += TargetRoleDeclineContainer_Click;
            _accountSectionListComponent.DevelopmentClicked += AccountSectionListComponent_DevelopmentClicked; ;
            _accountSectionListComponent.BusinessObjectiveClicked += AccountSectionListComponent_BusinessObjectiveClicked;
            _accountSectionListComponent.FeedbackClicked += AccountSectionListComponent_FeedbackClicked;
            _accountSectionListComponent.AssignmentClicked += AccountSectionListComponent_AssignmentClicked;
            _backContainer.Click += BackContainer_Click;
            _declineTargetRoleDialog.DeclineButtonClicked += DeclineTargetRoleDialog_DeclineClicked;
            _confirmUpdateTargetRoleDialog.ConfirmButtonClicked += AcceptTargetRoleDialog_ConfirmClicked;
            _targetJobContainer.Click += TargetRole_Clicked;
            _currentTargetRoleContainer.Click += TargetRole_Clicked;
            _declineChekinDialog.DeclineButtonClicked += DeclineCheckinButtonClick;

        }

        /// <summary>
        /// Disabling the validate button before the await blocks a second submission while
        /// DeclineCheckIn runs. The reason is read from the dialog's text field, and the dialog
        /// closes only after the call completes.
        /// </summary>
        private async void DeclineCheckinButtonClick()
        {
            _declineChekinDialog.ComponentBasicDialog.DisableValidateButton();

            string reason = _declineChekinDialog.ComponentBasicDialog.ReasonEditText.Text;
            await ViewModel.DeclineCheckIn(reason);
            _declineChekinDialog.Dismiss();
        }

        /// <summary>
        /// Same pattern as the check-in decline, except the reason arrives as the event argument
        /// instead of being read from a field.
        /// </summary>
        private async void DeclineTargetRoleDialog_DeclineClicked(string reason)
        {
            _declineTargetRoleDialog.DisableDeclineButton();
            await ViewModel.DeclineTargetRole(reason);
            _declineTargetRoleDialog.Dismiss();
        }

        /// <summary>
        /// The confirm button stays disabled after dismissal. TargetRoleAcceptContainer_Click
        /// re-enables it each time the dialog is shown again.
        /// </summary>
        private async void AcceptTargetRoleDialog_ConfirmClicked()
        {
            _confirmUpdateTargetRoleDialog.DisableConfirmButton();
            await ViewModel.AcceptTargetRole();
            _confirmUpdateTargetRoleDialog.Dismiss();
        }

        private void TargetRole_Clicked(object sender, EventArgs e)
        {
            // Passes the member's first and last name, joined by one space, to TargetRoleFragment.
            // The name is read from CurrentUserDirectTeam at tap time, so that value must be set.
            // The entry is pushed under the TargetRoleFragment tag so Back returns here.
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.mainLayout, UI.Fragments.MyAccount.TargetRole.TargetRoleFragment.NewInstance(ViewModel.CurrentUserDirectTeam.FirstName + " " + ViewModel.CurrentUserDirectTeam.LastName), "TargetRoleFragment");
            transaction.AddToBackStack("TargetRoleFragment");
            transaction.Commit();
        }

        private void SetTranslation()
        {
            _checkInDeclineLabel.Text = Translation.Instance.Translations["DECLINE"];
            _checkInAcceptLabel.Text = Translation.Instance.Translations["ACCEPT"];
            _targetRoleAcceptLabel.Text = Translation.Instance.Translations["ACCEPT"];
            _targetRoleDeclineLabel.Text = Translation.Instance.Translations["DECLINE"];
            _title.Text = Translation.Instance.Translations["MOBILE_PROFILE"];
            _waitingTitle.Text = Translation.Instance.Translations["WAITING_RESPONSE"];
            _currentTargetRoleLabel.Text = Translation.Instance.Translations["TARGET_ROLE"];
            _checkInTitle.Text = Translation.Instance.Translations["CHECKIN_REQUESTED"];
            // This text is replaced when UpdateTargetRole writes the accepted role's name into the
            // same view, or an empty string if the role has no name.
            _currentTargetRole.Text = Translation.Instance.Translations["TARGET_ROLE"];
            _noTargetRoleLabel.Text = Translation.Instance.Translations["TARGET_INACTIVE"];
        }

        /// <summary>
        /// Callers must pass a non-null user, since the text lines dereference it. The check-in
        /// date is written only when a check-in exists, and becomes empty when DateUtils.Format
        /// returns null.
        /// </summary>
        private void UpdateProfilDirectTeam(User user)
        {
            GlideUtils.LoadUserImageWithGlide(Activity, user?.Image, _photo);

            _fullname.Text = $"{user.FirstName} {user.LastName}";
            _roleAndGrade.Text = $"{user.Role}, {Translation.Instance.Translations["GRADE"]} {user.Grade}";
            _officePlace.Text = $"{user.BusinessUnit}, {user.Location}";

            if (user?.CheckIn != null)
            {
                _checkInDate.Text = DateUtils.Format(user.CheckIn.CreationDate) ?? "";
            }
        }

        /// <summary>
        /// Passes the analytics object's Requested value to the section list's feedback
        /// description.
        /// </summary>
        private void UpdateFeedbackSection(AnalyticsFeedback analyticsFeedback)
        {
            _accountSectionListComponent.SetFeedbackDescription(analyticsFeedback.Requested);
        }

        private void UpdateVisibleSections(User user)
        {
            // Builds a flags value in which Feedback is always set and each listed section adds
            // its bit. For example, a list holding DEVELOPMENT and BUSINESS yields Feedback |
            // Development | BusinessObjective, leaving Assignment hidden.
            var value = MyAccountSectionEnum.Feedback;

            if (user.ListSectionsVisible.Contains(SectionEnum.DEVELOPMENT))
            {
                value = value | MyAccountSectionEnum.Development;
                // Target role and development analytics are refreshed only when the development
                // section is listed. UpdateDevelopmentSection reads ViewModel.AnalyticsDevelopment
                // without a null check.
                UpdateTargetRole(user);
                UpdateDevelopmentSection(ViewModel.AnalyticsDevelopment);
            }

            if (user.ListSectionsVisible.Contains(SectionEnum.ASSIGNMENTS))
            {
                value = value | MyAccountSectionEnum.Assignment;
            }

            if (user.ListSectionsVisible.Contains(SectionEnum.BUSINESS))
            {
                value = value | MyAccountSectionEnum.BusinessObjective;
            }

            _accountSectionListComponent.SetVisibilitySections(value);
        }

        private void UpdateDevelopmentSection(AnalyticsDevelopment analyticsDevelopment)
        {
            // Passes the done-objective count and the predefined value, then refreshes the percent
            // that OnCreateView seeded.
            _accountSectionListComponent.SetDevelopmentDescription(analyticsDevelopment.CountObjectivesDone, analyticsDevelopment.Predefined);
            _accountSectionListComponent.SetDevopmentPercent(ViewModel.DevelopmentPercent);
        }

        private void UpdateTargetRole(User user)
        {
            // Classifies the member's target-role list into a case. The flags below are mutually
            // exclusive because they all compare the same value.
            var targetRoleCase = TargetRoleUtils.GetTargetRoleCase(user.TargetRole);
            var hasPending = targetRoleCase == TargetRoleCaseEnum.OnePending;
            var hasAccepted = targetRoleCase == TargetRoleCaseEnum.OneAccepted;
            var hasPendingAndAccepted = targetRoleCase == TargetRoleCaseEnum.PendingAndAccepted;
            var hasNoTargetRole = targetRoleCase == TargetRoleCaseEnum.NoTargetRole;

            // Without the development section, all three target-role containers are hidden and the
            // role fields keep their previous values.
            if (user.ListSectionsVisible.Contains(SectionEnum.DEVELOPMENT))
            {
                // With no role, the inactive notice is shown and the method returns before the
                // role fields are touched, so _newTargetRole and _oldTargetRole keep their earlier
                // values.
                if (hasNoTargetRole)
                {
                    _noTargetRoleContainer.Visibility = ViewStates.Visible;
                    // A request just declined leaves no card to answer.
                    _targetJobContainer.Visibility = ViewStates.Gone;
                    return;
                }

                // An empty instance remains the fallback if the case matches none of the branches
                // below.
                var targetRole = new ValvoZo.Shared.Entities.Model.TargetRole.TargetRole();

                if (hasPending || hasAccepted)
                {
                    // With a single pending or a single accepted role, the first list element is
                    // that role.
                    targetRole = user.TargetRole[0];
                }
                else if (hasPendingAndAccepted)
                {
                    // When both are present, the pending role goes on the card and the accepted
                    // one is kept as the old role for the confirm dialog.
                    targetRole = user.TargetRole.GetPendingTargetRole();
                    _oldTargetRole = user.TargetRole.GetAcceptedTargetRole();
                }

                _newTargetRole = targetRole;

                // A pending role, alone or beside an accepted one, shows the answer card and the
                // waiting header. The sent date is built from DateTime.Today at refresh time.
                if (hasPendingAndAccepted || hasPending)
                {
                    _targetJobContainer.Visibility = ViewStates.Visible;
                    _waitingContainer.Visibility = ViewStates.Visible;
                    _targetRoleTitle.Text = Translation.Instance.Translations["TARGET"];
                    _targetRoleDescription.Text = targetRole.Name;

                    _targetRoleDate.Text = "Sent on " + DateUtils.Format(DateTime.Today);
                }

                if (hasAccepted)
                {
                    _targetJobContainer.Visibility = ViewStates.Gone;
                    // The waiting header is shared: it stays while the check-in card waits.
                    _waitingContainer.Visibility = _checkInContainer.Visibility;
                    _currentTargetRoleContainer.Visibility = ViewStates.Visible;
                    // Falls back to an empty string when the accepted role has no name.
                    _currentTargetRole.Text = targetRole.Name ?? "";
                }
            }
            else
            {
                _targetJobContainer.Visibility = ViewStates.Gone;
                _noTargetRoleContainer.Visibility = ViewStates.Gone;
                _currentTargetRoleContainer.Visibility = ViewStates.Gone;
            }
        }

        private void UpdateCheckinRequestSection(CheckIn checkIn)
        {
            // The is object pattern is a non-null test. Any status other than WAITING, or no
            // check-in at all, hides both the card and the waiting header it shares with the
            // target-role card.
            if (checkIn is object && checkIn.Status == CheckInStatusEnum.WAITING)
            {
                _waitingContainer.Visibility = ViewStates.Visible;
                _checkInContainer.Visibility = ViewStates.Visible;
                _checkInDescription.Text = checkIn.Message;
            }
            else
            {
                _waitingContainer.Visibility = ViewStates.Gone;
                _checkInContainer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Fills the header, target role and check-in in one pass. Unlike UpdateTargetRole, it
        /// ignores section visibility and only ever shows containers, never hides them. The
        /// check-in card is shown only for a WAITING status.
        /// </summary>
        private void SetUserInformations(User user)
        {
            GlideUtils.LoadUserImageWithGlide(Activity, user?.Image, _photo);

            _fullname.Text = $"{user.FirstName} {user.LastName}";
            _roleAndGrade.Text = $"{user.Role}, {Translation.Instance.Translations["GRADE"]} {user.Grade}";
            _officePlace.Text = $"{user.BusinessUnit}, {user.Location}";

            var targetRoleCase = TargetRoleUtils.GetTargetRoleCase(user.TargetRole);
            var hasPending = targetRoleCase == TargetRoleCaseEnum.OnePending;
            var hasAccepted = targetRoleCase == TargetRoleCaseEnum.OneAccepted;
            var hasPendingAndAccepted = targetRoleCase == TargetRoleCaseEnum.PendingAndAccepted;

            if (targetRoleCase == TargetRoleCaseEnum.NoTargetRole)
            {
                _noTargetRoleContainer.Visibility = ViewStates.Visible;
            }
            else
            {
                var targetRole = new ValvoZo.Shared.Entities.Model.TargetRole.TargetRole();

                if (hasPending || hasAccepted)
                {
                    targetRole = user.TargetRole[0];
                }
                else if (hasPendingAndAccepted)
                {
                    targetRole = user.TargetRole.GetPendingTargetRole();
                    _oldTargetRole = user.TargetRole.GetAcceptedTargetRole();
                }

                _newTargetRole = targetRole;

                if (hasPendingAndAccepted || hasPending)
                {
                    _targetJobContainer.Visibility = ViewStates.Visible;
                    _waitingContainer.Visibility = ViewStates.Visible;
                    _targetRoleTitle.Text = Translation.Instance.Translations["TARGET"];
                    _targetRoleDescription.Text = targetRole.Name;

                    _targetRoleDate.Text = "Sent on " + DateUtils.Format(DateTime.Today);
                }

                if (hasAccepted)
                {
                    _currentTargetRoleContainer.Visibility = ViewStates.Visible;
                    _currentTargetRole.Text = targetRole.Name ?? "";
                }
            }

            if (user?.CheckIn != null && user?.CheckIn?.Status == CheckInStatusEnum.WAITING)
            {
                _waitingContainer.Visibility = ViewStates.Visible;
                _checkInContainer.Visibility = ViewStates.Visible;
                _checkInDescription.Text = user.CheckIn.Message;
            }
        }

        private void TargetRoleDeclineContainer_Click(object sender, EventArgs e)
        {
            // ViewHelper.Init is applied to the dialog only after Show has run; the check-in
            // decline tap below uses the same order.
            _declineTargetRoleDialog.Show();
            ViewHelper.Init(_declineTargetRoleDialog);
        }

        private void TargetRoleAcceptContainer_Click(object sender, EventArgs e)
        {
            // Roles are set after showing, and the confirm button is re-enabled because
            // AcceptTargetRoleDialog_ConfirmClicked leaves it disabled. SetTargetsRole receives
            // _oldTargetRole, which is null until a pending-and-accepted case has been seen.
            _confirmUpdateTargetRoleDialog.Show();
            ViewHelper.Init(_confirmUpdateTargetRoleDialog);
            _confirmUpdateTargetRoleDialog.SetTargetsRole(_oldTargetRole, _newTargetRole);
            _confirmUpdateTargetRoleDialog.SetIsDirectTeamDialog();
            _confirmUpdateTargetRoleDialog.EnableConfirmButton();
        }

        private void CheckInDeclineContainer_Click(object sender, EventArgs e)
        {
            _declineChekinDialog.Show();
            ViewHelper.Init(_declineChekinDialog);
        }

        private async void CheckInAcceptContainer_Click(object sender, EventArgs e)
        {
            // Accepting a check-in calls the view model directly, with no confirmation dialog and
            // no button disabling.
            await ViewModel.ApproveCheckIn();
        }

        private void AccountSectionListComponent_AssignmentClicked()
        {
            // The four section handlers differ only in fragment and tag. Each sets the view
            // model's current view to DirectTeam before replacing the main layout, and pushes
            // under the fragment's name so Back returns to this profile.
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.DirectTeam);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.mainLayout, new AssignmentsFragment(), "AssignmentsFragment");
            transaction.AddToBackStack("AssignmentsFragment");
            transaction.Commit();
        }

        private void AccountSectionListComponent_FeedbackClicked()
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.DirectTeam);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.mainLayout, new FeedbackFragment(), "FeedbackFragment");
            transaction.AddToBackStack("FeedbackFragment");
            transaction.Commit();
        }

        private void AccountSectionListComponent_BusinessObjectiveClicked()
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.DirectTeam);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.mainLayout, new BusinessObjectiveFragment(), "BusinessObjectiveFragment");
            transaction.AddToBackStack("BusinessObjectiveFragment");
            transaction.Commit();
        }

        private void AccountSectionListComponent_DevelopmentClicked()
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.DirectTeam);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.mainLayout, new DevelopmentFragment(), "DevelopmentFragment");
            transaction.AddToBackStack("DevelopmentFragment");
            transaction.Commit();
        }

        private void BackContainer_Click(object sender, EventArgs e)
        {
            // Pops the top entry synchronously, returning to whatever screen pushed this one. For
            // example, DirectTeamFragment adds it under the DirectTeamHomeAccountFragment tag.
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }
    }
}
