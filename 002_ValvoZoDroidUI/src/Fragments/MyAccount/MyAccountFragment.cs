/*
 * Shows the signed-in user's account summary: profile details, the people-manager card with its
 * check-in state, the target role, and the development, business-objective and assignment
 * sections. OnCreateView looks up every view, sets the fixed labels and hides the saved, learning
 * and check-in-requested areas. The content is filled only when the view model reports a change to
 * CurrentUser, which runs the user, section, feedback and people-manager updates in that order.
 * Clicks on section containers put a detail fragment into the shared fragment_container on the
 * back stack. The check-in dialog and cancel button hand their requests to the view model, and
 * coming back from the settings activity reapplies the labels.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Activity.MyAccount.Settings;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.UI.Fragments.MyAccount.Assignment;
using ValvoZo.Droid.UI.Fragments.MyAccount.Development;
using ValvoZo.Droid.UI.Fragments.MyAccount.Feedback;
using ValvoZo.Droid.UI.Fragments.MyAccount.TargetRole;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel;
using Com.Bumptech.Glide;
using Com.Github.Siyamed.Shapeimageview;
using System;
using System.Linq;
using static ValvoZo.Droid.UI.Components.WaitingForApproval;

namespace ValvoZo.Droid.UI.Fragments.MyAccount
{
    /// <summary>
    /// Every view field below is assigned in OnCreateView and used afterwards by the update and
    /// click methods, so none of them may be touched before that method has run for the current
    /// view.
    /// </summary>
    public class MyAccountFragment : BaseFragment<MyAccountViewModel>
    {
        private RoundedImageView _myPhotoImage;
        private TextView _fullName;
        private TextView _role;
        private TextView _localisation;

        /// <summary>
        /// Opens the settings activity with request code 1, which OnActivityResult uses to reload
        /// the labels.
        /// </summary>
        private ImageView _editSettings;

        private View _developmentContainerSeparator;

        private RoundedImageView _careerManagerPhotoImage;
        private TextView _careerManagerTitle;
        private TextView _careerManagerFullName;
        private TextView _careerManagerRole;
        private TextView _checkInText;
        private TextView _targetedJobText;

        private Android.Support.Constraints.ConstraintLayout _checkinContainer;
        private Android.Support.Constraints.ConstraintLayout _myInfoContainer;
        private Android.Support.Constraints.ConstraintLayout _careerManagerCheckInContainer;
        private Android.Support.Constraints.ConstraintLayout _checkinRequestedContainer;

        private TextView _checkinRequestedMessage;
        private TextView _checkinRequestedCancelButton;

        private TextView _targetedJob;
        /// <summary>
        /// Holds the accepted role, drawn struck through, while a pending role is shown in
        /// _targetedJob in its place.
        /// </summary>
        private TextView _oldTargetJob;
        private Android.Support.Constraints.ConstraintLayout _targetedJobContainer;
        private View _targetedJobUnderLine;

        private ProgressBar _goalsAccompliedProgressBar;
        private TextView _goalsAccompliedPourcent;
        private TextView _goalsAccompliedDescription;
        private TextView _developmentTitle;

        private TextView _businessObjectiveTitle;
        private View _businessObjectiveUnderLine;

        private TextView _assignmentTitle;
        private View _assignmentUnderLine;

        private TextView _feedbackRequestAwaiting;
        private TextView _feedbackTitle;

        private TextView _savedTitle;
        private View _savedUnderLine;

        private TextView _learningTitle;
        private View _feedbackUnderLine;

        private Android.Support.Constraints.ConstraintLayout _developmentContainer;
        private Android.Support.Constraints.ConstraintLayout _businessObjectiveContainer;
        private Android.Support.Constraints.ConstraintLayout _assignmentsContainer;
        private Android.Support.Constraints.ConstraintLayout _feedbacksContainer;
        private Android.Support.Constraints.ConstraintLayout _savedContainer;
        private Android.Support.Constraints.ConstraintLayout _learningContainer;
        private Android.Support.Constraints.ConstraintLayout _targetRoleWaitingForApprovalContainer;
        /// <summary>
        /// Banner component shown while a target role awaits approval; OnCreateView sets it to its
        /// my-account mode with a count of zero.
        /// </summary>
        private WaitingForApproval _targetRoleWaitingForApproval;
        private Android.Support.Constraints.ConstraintLayout _noTargetRoleContainer;
        private TextView _noTargetRoleText;
        private ImageButton _targetRoleArrow;
        /// <summary>
        /// Built once per view in OnCreateView and reused for each check-in request; its
        /// CheckinButtonClicked event is wired to CheckinButton_Click.
        /// </summary>
        private CheckinDialog _checkinDialog;

        protected override int LayoutId => Resource.Layout.fragment_my_account;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The result is cast with as, so the layout root must be a ViewGroup or every lookup
            // below fails on a null view.
            var view = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;

            _myPhotoImage = view.FindViewById<RoundedImageView>(Resource.Id.profile_image);
            _fullName = view.FindViewById<TextView>(Resource.Id.full_name);
            _role = view.FindViewById<TextView>(Resource.Id.role);
            _localisation = view.FindViewById<TextView>(Resource.Id.localisation);
            _editSettings = view.FindViewById<ImageView>(Resource.Id.edit_settings);

            _developmentContainerSeparator = view.FindViewById<View>(Resource.Id.development_container_separator);

            _careerManagerPhotoImage = view.FindViewById<RoundedImageView>(Resource.Id.career_manager_profile_image);
            _careerManagerFullName = view.FindViewById<TextView>(Resource.Id.career_manager_full_name);
            _careerManagerTitle = view.FindViewById<TextView>(Resource.Id.career_manager);
            _careerManagerRole = view.FindViewById<TextView>(Resource.Id.career_manager_role);
            _careerManagerCheckInContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.career_manager_check_in_container);
            _checkinContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.check_in_container);
            _myInfoContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.my_info_container);
            _checkinRequestedContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.check_in_requested_container);
            _checkinRequestedMessage = view.FindViewById<TextView>(Resource.Id.check_in_requested_message);
            _checkinRequestedCancelButton = view.FindViewById<TextView>(Resource.Id.check_in_requested_cancel_button);

            _checkInText = view.FindViewById<TextView>(Resource.Id.check_in);
            _targetedJobText = view.FindViewById<TextView>(Resource.Id.targeted_job_text);
            _targetedJob = view.FindViewById<TextView>(Resource.Id.targeted_job);
            _oldTargetJob = view.FindViewById<TextView>(Resource.Id.old_targeted_job);
            _targetedJobContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.my_aim_container);
            _targetedJobUnderLine = view.FindViewById<View>(Resource.Id.targeted_job_underline);

            _businessObjectiveTitle = view.FindViewById<TextView>(Resource.Id.objectif_title);
            _businessObjectiveUnderLine = view.FindViewById<View>(Resource.Id.objectif_underline);

            _assignmentTitle = view.FindViewById<TextView>(Resource.Id.assignment_title);
            _assignmentUnderLine = view.FindViewById<View>(Resource.Id.assignment_underline);

            _goalsAccompliedProgressBar = view.FindViewById<ProgressBar>(Resource.Id.progress_bar);
            _goalsAccompliedPourcent = view.FindViewById<TextView>(Resource.Id.goals_accomplied_pourcent);
            _goalsAccompliedDescription = view.FindViewById<TextView>(Resource.Id.goals_accomplied_description);
            _developmentTitle = view.FindViewById<TextView>(Resource.Id.development_title);
            _feedbackRequestAwaiting = view.FindViewById<TextView>(Resource.Id.feedback_request_awaiting);

            _feedbackTitle = view.FindViewById<TextView>(Resource.Id.feedback_title);
            _savedTitle = view.FindViewById<TextView>(Resource.Id.save_title);
            _learningTitle = view.FindViewById<TextView>(Resource.Id.learning_title);

            _developmentContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.development_container);
            _businessObjectiveContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.objectif_container);
            _assignmentsContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.assignment_container);
            _feedbacksContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.feedback_container);
            _feedbackUnderLine = view.FindViewById<View>(Resource.Id.feedback_underline);
            _savedContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.saved_container);
            _savedUnderLine = view.FindViewById<View>(Resource.Id.saved_underline);
            _learningContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.learning_container);

            _targetRoleWaitingForApprovalContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.target_role_waiting_for_approval_container);
            _targetRoleWaitingForApproval = view.FindViewById<WaitingForApproval>(Resource.Id.target_role_waiting_for_approval);
            _noTargetRoleContainer = view.FindViewById<Android.Support.Constraints.ConstraintLayout>(Resource.Id.no_target_role_container);
            _noTargetRoleText = view.FindViewById<TextView>(Resource.Id.no_target_role_text);
            _targetRoleArrow = view.FindViewById<ImageButton>(Resource.Id.target_role_arrow);

            // Puts the waiting banner into its account-screen mode and starts its notification
            // count at zero.
            _targetRoleWaitingForApproval.SetIsMyAccountTargetRoleWaitingComponent();
            _targetRoleWaitingForApproval.SetNotificationNumber(0);

            // Assigning PaintFlags replaces any flags already set rather than adding to them,
            // leaving only strike-through on the old role text.
            _oldTargetJob.PaintFlags = PaintFlags.StrikeThruText;
            _oldTargetJob.SetTypeface(Typeface.Create(Resources.GetFont(Resource.Font.openSansRegular), TypefaceStyle.Normal), TypefaceStyle.Normal);
            // Shows the percentage known when the view is created; UpdateDeveloppmentSection
            // writes it again after the user loads. For example, a DevelopmentPercent of 40 sets
            // the bar to 40 and the text to "40%".
            _goalsAccompliedProgressBar.Progress = ViewModel.DevelopmentPercent;
            _goalsAccompliedPourcent.Text = String.Format("{0}%", ViewModel.DevelopmentPercent);

            // The dialog is built from the host Activity, so it cannot be created before the
            // fragment is attached.
            _checkinDialog = new CheckinDialog(Activity);

            // Glide loads the back_my_info_container drawable for the info container through a
            // SimpleTarget that wraps it.
            Glide.With(Context).Load(Resource.Drawable.back_my_info_container).Into(new SimpleTarget<Drawable>(_myInfoContainer));
            SetTranslationLabels();

            // The saved and learning sections and the underlines next to them are hidden here, and
            // no method in this class shows them again. The check-in-requested banner stays hidden
            // until UpdateCheckinOption finds a WAITING check-in.
            _savedContainer.Visibility = Android.Views.ViewStates.Gone;
            _feedbackUnderLine.Visibility = Android.Views.ViewStates.Gone;
            _learningContainer.Visibility = Android.Views.ViewStates.Gone;
            _savedUnderLine.Visibility = Android.Views.ViewStates.Gone;
            _checkinRequestedContainer.Visibility = Android.Views.ViewStates.Gone;

            return view;
        }

        /// <summary>
        /// Reads every fixed label from the shared translation table by key. It runs when the view
        /// is created and again when settings return, so a language change made there is picked up.
        /// The last two keys are plain phrases rather than upper-case codes and must match the
        /// table exactly.
        /// </summary>
        private void SetTranslationLabels()
        {
            _careerManagerTitle.Text = Translation.Instance.Translations["PEOPLE_MANAGER"];
            _checkInText.Text = Translation.Instance.Translations["CHECK_IN"];
            _targetedJobText.Text = Translation.Instance.Translations["ROLE_TITLE"];
            _developmentTitle.Text = Translation.Instance.Translations["DEVELOPMENT_TITLE"];
            _assignmentTitle.Text = Translation.Instance.Translations["ASSIGNMENTS_TITLE"];
            _businessObjectiveTitle.Text = Translation.Instance.Translations["BUSINESS_OBJECTIVES"];
            _feedbackTitle.Text = Translation.Instance.Translations["FEEDBACKS_TITLE"];
            _savedTitle.Text = Translation.Instance.Translations["SAVED_TITLE"];
            _learningTitle.Text = Translation.Instance.Translations["LEARNING_TITLE"];
            _noTargetRoleText.Text = Translation.Instance.Translations["TARGET_INACTIVE"];
            _checkinRequestedMessage.Text = Translation.Instance.Translations["Check in requested"];
            _checkinRequestedCancelButton.Text = Translation.Instance.Translations["Cancel"];
        }

        /// <summary>
        /// Only a CurrentUser change refreshes the screen; any other property name is passed to the
        /// base class only. The section update also fills the development figures and target role,
        /// so it must run with ViewModel.AnalyticsDevelopment already loaded, and the feedback
        /// update needs ViewModel.AnalyticsFeedback to be non-null.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName = null)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(ViewModel.CurrentUser):
                    UpdateUserInformations(ViewModel.CurrentUser);
                    UpdateVisiblesSections(ViewModel.CurrentUser);
                    UpdateFeedbackSection(ViewModel.AnalyticsFeedback);
                    UpdatePeopleManagerSections();
                    break;
            }
        }

        /// <summary>
        /// Every handler attached here has a matching removal in UnsubscribeFromViewEvents. A new
        /// handler needs both lines so that it is not attached twice when the base class subscribes
        /// again.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            _editSettings.Click += EditSettings_Click;
            _developmentContainer.Click += DevelopmentContainer_Click;
            _businessObjectiveContainer.Click += BusinessObjectiveContainer_Click;
            _assignmentsContainer.Click += AssignmentsContainer_Click;
            _feedbacksContainer.Click += FeedbacksContainer_Click;
            _careerManagerCheckInContainer.Click += CareerManagerCheckInContainer_Click;
            _targetedJobContainer.Click += TargetedJobContainer_Click;
            // This is the dialog's own event, not a view Click, which is why CheckinButton_Click
            // takes no sender or arguments.
            _checkinDialog.CheckinButtonClicked += CheckinButton_Click;
            _checkinRequestedCancelButton.Click += CheckinRequestedCancelButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            _editSettings.Click -= EditSettings_Click;
            _developmentContainer.Click -= DevelopmentContainer_Click;
            _businessObjectiveContainer.Click -= BusinessObjectiveContainer_Click;
            _assignmentsContainer.Click -= AssignmentsContainer_Click;
            _feedbacksContainer.Click -= FeedbacksContainer_Click;
            _careerManagerCheckInContainer.Click -= CareerManagerCheckInContainer_Click;
            _targetedJobContainer.Click -= TargetedJobContainer_Click;
            _checkinDialog.CheckinButtonClicked -= CheckinButton_Click;
            _checkinRequestedCancelButton.Click -= CheckinRequestedCancelButton_Click;
        }

        /// <summary>
        /// Builds the text as the count, a space, then the translated label. For example, Requested
        /// = 3 gives "3 " followed by the MOBILE_PROFILE_FEEDBACK_STATS text.
        /// </summary>
        private void UpdateFeedbackSection(Shared.Entities.Model.Analytics.AnalyticsFeedback analyticsFeedback)
        {
            _feedbackRequestAwaiting.Text = analyticsFeedback.Requested.ToString() + " " + Translation.Instance.Translations["MOBILE_PROFILE_FEEDBACK_STATS"];
        }

        private void UpdateUserInformations(User currentUser)
        {
            GlideUtils.LoadUserImageWithGlide(Activity, currentUser.Image, _myPhotoImage);
            // Adding the char ' ' to a string gives a string, so a first name "A" and last name
            // "B" show as "A B".
            _fullName.Text = currentUser.FirstName + ' ' + currentUser.LastName;
            // For example, role "Analyst" and grade 5 show as "Analyst, " followed by the GRADE
            // translation, a space and "5".
            _role.Text = currentUser.Role + ", " + Translation.Instance.Translations["GRADE"] +' ' + currentUser.Grade;
            _localisation.Text = currentUser.BusinessUnit + ", " + currentUser.Location;
        }

        /// <summary>
        /// The bar and percentage come from ViewModel.DevelopmentPercent, while the parameter
        /// supplies only the counts. For example, CountObjectivesDone = 2 and Predefined = 5 give
        /// "2 &lt;OUT_OF&gt; 5 &lt;HAVE_BEEN_ACHIEVED&gt;" using the translated words. It is called
        /// only from the DEVELOPMENT case of UpdateVisiblesSections.
        /// </summary>
        private void UpdateDeveloppmentSection(Shared.Entities.Model.Analytics.AnalyticsDevelopment analyticsDevelopment)
        {

            _goalsAccompliedProgressBar.Progress = ViewModel.DevelopmentPercent;
            _goalsAccompliedPourcent.Text = String.Format("{0}%", ViewModel.DevelopmentPercent);

            _goalsAccompliedDescription.Text = String.Format("{0} {1} {2} {3}",
                                                             analyticsDevelopment.CountObjectivesDone,
                                                             Translation.Instance.Translations["OUT_OF"],
                                                             analyticsDevelopment.Predefined,
                                                             Translation.Instance.Translations["HAVE_BEEN_ACHIEVED"]);
        }

        /// <summary>
        /// Hides all three toggled sections first, so one that has left ListSectionsVisible since
        /// the last update disappears. Each listed section is then made visible, and a duplicate
        /// entry only repeats the same work. The feedback container is not toggled here at all.
        /// </summary>
        private void UpdateVisiblesSections(User user)
        {
            _developmentContainer.Visibility = Android.Views.ViewStates.Gone;
            _developmentContainerSeparator.Visibility = Android.Views.ViewStates.Gone;
            _businessObjectiveContainer.Visibility = Android.Views.ViewStates.Gone;
            _businessObjectiveUnderLine.Visibility = Android.Views.ViewStates.Gone;
            _assignmentsContainer.Visibility = Android.Views.ViewStates.Gone;
            _assignmentUnderLine.Visibility = Android.Views.ViewStates.Gone;

            foreach (var i in user.ListSectionsVisible)
            {
                switch (i)
                {
                    case SectionEnum.DEVELOPMENT:
                        _developmentContainer.Visibility = Android.Views.ViewStates.Visible;
                        _developmentContainerSeparator.Visibility = Android.Views.ViewStates.Visible;

                        // The development figures and the target role are refreshed only when
                        // DEVELOPMENT is listed, and otherwise keep whatever they last showed.
                        UpdateDeveloppmentSection(ViewModel.AnalyticsDevelopment);
                        UpdateTargetRoleSection(user);

                        break;
                    // Business objectives and assignments only change visibility; their content
                    // lives in the fragments opened by their click handlers.
                    case SectionEnum.BUSINESS:
                        _businessObjectiveContainer.Visibility = Android.Views.ViewStates.Visible;
                        _businessObjectiveUnderLine.Visibility = Android.Views.ViewStates.Visible;
                        break;
                    case SectionEnum.ASSIGNMENTS:
                        _assignmentsContainer.Visibility = Android.Views.ViewStates.Visible;
                        _assignmentUnderLine.Visibility = Android.Views.ViewStates.Visible;
                        break;
                    case SectionEnum.FEEDBACK:

                        break;
                }
            }

            // The target-role row belongs to the development section and is hidden when that
            // section is absent. No method in this class sets these two views back to Visible.
            if (!user.ListSectionsVisible.Contains(SectionEnum.DEVELOPMENT))
            {
                _targetedJobContainer.Visibility = Android.Views.ViewStates.Gone;
                _targetedJobUnderLine.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// Starts from a default layout: arrow, label and current role visible, with the old role
        /// and both banners hidden. Each case then changes only what differs from that default. The
        /// case comes from TargetRoleUtils.GetTargetRoleCase on the user's list. A case value not
        /// handled below keeps the default layout and leaves _targetedJob with its previous text.
        /// </summary>
        private void UpdateTargetRoleSection(User user)
        {
            var targetRoleCase = TargetRoleUtils.GetTargetRoleCase(user.TargetRole);
            var hasAwaitingTargetRole = targetRoleCase == Enums.TargetRoleCaseEnum.OnePending;
            var hasTheActiveTargetRole = targetRoleCase == Enums.TargetRoleCaseEnum.OneAccepted;
            var hasBothPendingAndAcceptedTargetRole = targetRoleCase == Enums.TargetRoleCaseEnum.PendingAndAccepted;

            _targetRoleArrow.Visibility = Android.Views.ViewStates.Visible;
            _targetedJobText.Visibility = Android.Views.ViewStates.Visible;
            _targetedJob.Visibility = Android.Views.ViewStates.Visible;
            _oldTargetJob.Visibility = Android.Views.ViewStates.Gone;
            _noTargetRoleContainer.Visibility = Android.Views.ViewStates.Gone;
            _targetRoleWaitingForApprovalContainer.Visibility = Android.Views.ViewStates.Gone;

            // With no target role, the role texts and arrow are hidden and only the
            // inactive-target message is shown.
            if (targetRoleCase == Enums.TargetRoleCaseEnum.NoTargetRole)
            {
                _targetRoleArrow.Visibility = Android.Views.ViewStates.Gone;
                _oldTargetJob.Visibility = Android.Views.ViewStates.Gone;
                _targetedJobText.Visibility = Android.Views.ViewStates.Gone;
                _targetedJob.Visibility = Android.Views.ViewStates.Gone;
                _noTargetRoleContainer.Visibility = Android.Views.ViewStates.Visible;
            }
            else if (hasBothPendingAndAcceptedTargetRole)
            {
                _targetRoleWaitingForApprovalContainer.Visibility = Android.Views.ViewStates.Visible;
                _oldTargetJob.Visibility = Android.Views.ViewStates.Visible;
                _oldTargetJob.Text = TargetRoleUtils.GetAcceptedTargetRole(user.TargetRole).Name ?? "";
                _targetedJob.Text = TargetRoleUtils.GetPendingTargetRole(user.TargetRole).Name ?? "";
            }
            else if (hasTheActiveTargetRole)
            {
                // Uses the name of the first entry in the list; with a null name the text becomes
                // empty.
                _targetedJob.Text = user.TargetRole[0].Name ?? "";
            }
            else if (hasAwaitingTargetRole)
            {
                _targetRoleWaitingForApprovalContainer.Visibility = Android.Views.ViewStates.Visible;
                _targetedJob.Text = user.TargetRole[0].Name ?? "";
            }
        }

        /// <summary>
        /// The whole check-in card depends on the user having a people manager: it is hidden when
        /// PeopleManager is null, and the check-in state is only evaluated when a manager exists.
        /// </summary>
        private void UpdatePeopleManagerSections()
        {
            if (ViewModel.CurrentUser.PeopleManager != null)
            {
                _checkinContainer.Visibility = Android.Views.ViewStates.Visible;
                GlideUtils.LoadUserImageWithGlide(Activity, ViewModel.CurrentUser.PeopleManager?.Image, _careerManagerPhotoImage);
                // Null first or last names concatenate as empty strings, so a missing last name
                // leaves "First " with a trailing space.
                _careerManagerFullName.Text = ViewModel.CurrentUser.PeopleManager?.FirstName + " " + ViewModel.CurrentUser.PeopleManager?.LastName;
                _careerManagerRole.Text = ViewModel.CurrentUser.PeopleManager?.Role ?? "";
                UpdateCheckinOption();
            }
            else
            {
                _checkinContainer.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// A null CheckIn makes checkin?.Status null, which is not WAITING, so the user gets the
        /// request option. Only a WAITING status swaps it for the requested banner with its cancel
        /// button.
        /// </summary>
        private void UpdateCheckinOption()
        {
            CheckIn checkin = ViewModel.CurrentUser.CheckIn;

            if (checkin?.Status == CheckInStatusEnum.WAITING)
            {
                _careerManagerCheckInContainer.Visibility = Android.Views.ViewStates.Gone;
                _checkinRequestedContainer.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                _careerManagerCheckInContainer.Visibility = Android.Views.ViewStates.Visible;
                _checkinRequestedContainer.Visibility = Android.Views.ViewStates.Gone;
            }
        }

        /// <summary>
        /// The handler only asks the view model to cancel. The screen changes once
        /// UpdateCheckinOption runs again after a CurrentUser change.
        /// </summary>
        private async void CheckinRequestedCancelButton_Click(object sender, EventArgs e)
        {
            await ViewModel.CancelCheckin();
        }

        /// <summary>
        /// Each section handler follows the same pattern. It marks MyAccount as the current view in
        /// the view model, replaces whatever is in fragment_container with a new detail fragment
        /// under a tag, and pushes the transaction on the back stack so Back returns to this
        /// screen.
        /// </summary>
        private void FeedbacksContainer_Click(object sender, EventArgs e)
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.MyAccount);
            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.fragment_container, new FeedbackFragment(), "FeedbackFragment");
            fragmentTransaction.AddToBackStack("FeedbackFragment");
            fragmentTransaction.Commit();
        }

        private void AssignmentsContainer_Click(object sender, EventArgs e)
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.MyAccount);
            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.fragment_container, new AssignmentsFragment(), "AssignmentsFragment");
            fragmentTransaction.AddToBackStack("AssignmentsFragment");
            fragmentTransaction.Commit();
        }

        private void DevelopmentContainer_Click(object sender, EventArgs e)
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.MyAccount);
            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.fragment_container, new DevelopmentFragment(), "DevelopmentFragment");
            fragmentTransaction.AddToBackStack("DevelopmentFragment");
            fragmentTransaction.Commit();
        }

        private void BusinessObjectiveContainer_Click(object sender, EventArgs e)
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.MyAccount);
            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.fragment_container, new BusinessObjectiveFragment(), "BusinessObjectiveFragment");
            fragmentTransaction.AddToBackStack("BusinessObjectiveFragment");
            fragmentTransaction.Commit();
        }

        /// <summary>
        /// Request code 1 here is the value OnActivityResult checks before reloading the labels.
        /// </summary>
        private void EditSettings_Click(object sender, EventArgs e)
        {
            var intent = new Android.Content.Intent(Context, typeof(AccountSettingsHomeActivity));
            StartActivityForResult(intent, 1);
        }

        /// <summary>
        /// Keep this order: the dialog is shown first, then ViewHelper.Init and SetInformations are
        /// applied to the dialog that is now on screen, filled from the current user.
        /// </summary>
        private void CareerManagerCheckInContainer_Click(object sender, EventArgs e)
        {
            _checkinDialog.Show();
            ViewHelper.Init(_checkinDialog);
            _checkinDialog.SetInformations(ViewModel.CurrentUser);
        }

        /// <summary>
        /// The confirm button is disabled before the await so that repeated taps during the request
        /// do not send it twice. The comment text is read before the call, and the dialog is
        /// dismissed only after the request task completes.
        /// </summary>
        private async void CheckinButton_Click()
        {
            _checkinDialog.DisableConfirmButton();
            var txtComment = _checkinDialog.DetailEditText.Text;
            await ViewModel.RequestCheckIn(txtComment);
            _checkinDialog.Dismiss();
        }

        /// <summary>
        /// Unlike the section handlers, this one does not call UpdateCurrentView before replacing
        /// the container with the target-role fragment.
        /// </summary>
        private void TargetedJobContainer_Click(object sender, EventArgs e)
        {
            var fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
            fragmentTransaction.Replace(Resource.Id.fragment_container, new TargetRoleFragment(), "TargetRoleFragment");
            fragmentTransaction.AddToBackStack("TargetRoleFragment");
            fragmentTransaction.Commit();
        }

        /// <summary>
        /// Converts density-independent pixels to pixels, rounding to the nearest whole pixel. For
        /// example, 10 at a density of 2.75 gives 27.5 + 0.5 = 28.0, which truncates to 28.
        /// </summary>
        private int DpToPx(int value)
        {
            var density = Context.Resources.DisplayMetrics.Density;
            return (int)(value * density + 0.5f);
        }

        /// <summary>
        /// Only request code 1, from EditSettings_Click, is handled, and resultCode is not checked,
        /// so the labels reload whether settings were saved or left. The base class still receives
        /// every result afterwards.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Android.Content.Intent data)
        {
            if (requestCode == 1)
            {
                SetTranslationLabels();
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
