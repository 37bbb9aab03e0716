using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Constants;
using ValvoZo.Droid.UI.Activity.RequestFeedback;
using ValvoZo.Droid.UI.Activity.Transversal;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Components.Objectives;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.ViewModel.Objective;
using CheeseBind;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Objective
{
    /// <summary>
    /// Detail screen for one objective. The view model drives almost all state through
    /// OnViewModelPropertyChanged; this fragment maps each flag to visibility and text. The same
    /// screen serves the user's own objectives, the direct team page (IncompleteDirectTeam) and the
    /// assignment page (ToValidate), and these modes change which actions appear.
    /// </summary>
    public class ObjectiveDetailFragment : BaseFragment<ObjectiveDetailViewModel>
    {
        private View _view;

        [BindView(Resource.Id.back_container)]
        private ConstraintLayout _backContainer;
        [BindView(Resource.Id.done_button_container)]
        private ConstraintLayout _doneButtonContainer;
        [BindView(Resource.Id.direct_team_buttons)]
        private ConstraintLayout _directTeamButtonsContainer;
        [BindView(Resource.Id.feedback_button_container)]
        private ConstraintLayout _feedbackButtonContainer;
        [BindView(Resource.Id.comment_button_container)]
        private ConstraintLayout _commentButtonContainer;
        [BindView(Resource.Id.due_date_container)]
        private ConstraintLayout _dueDateContainer;
        [BindView(Resource.Id.done_date_container)]
        private ConstraintLayout _doneDateContainer;
        [BindView(Resource.Id.tabsContainer)]
        private HorizontalScrollView _tabsContainer;
        [BindView(Resource.Id.title_page)]
        private TextView _titlePage;
        [BindView(Resource.Id.objective_name)]
        private TextView _nameObjective;
        [BindView(Resource.Id.description_objective)]
        private TextView _descriptionObjective;
        [BindView(Resource.Id.creationDate_objective)]
        private TextView _creationDateObjective;
        [BindView(Resource.Id.modificationDate_objective)]
        private TextView _modificationDateObjective;
        [BindView(Resource.Id.learning_button_text)]
        private TextView _learningButtonText;
        [BindView(Resource.Id.feedback_button_text)]
        private TextView _feedbackButtonText;
        [BindView(Resource.Id.due_date_label)]
        private TextView _dueDateLabel;
        [BindView(Resource.Id.due_date)]
        private TextView _dueDate;
        [BindView(Resource.Id.done_date_label)]
        private TextView _doneDateLabel;
        [BindView(Resource.Id.done_date)]
        private TextView _doneDate;
        [BindView(Resource.Id.comment_button_text)]
        private TextView _commentButtonText;
        [BindView(Resource.Id.done_button_text)]
        private TextView _doneButtonText;
        [BindView(Resource.Id.learning_footer)]
        private View _learningFooter;
        [BindView(Resource.Id.feedback_footer)]
        private View _feedbackFooter;
        [BindView(Resource.Id.comment_footer)]
        private View _commentFooter;
        [BindView(Resource.Id.direct_team_accept_button)]
        private Button _directTeamAcceptButton;
        [BindView(Resource.Id.direct_team_edit_button)]
        private Button _directTeamEditButton;
        [BindView(Resource.Id.direct_team_decline_button)]
        private Button _directTeamDeclineButton;
        [BindView(Resource.Id.skill)]
        private ObjectiveSkill _objectiveSkill;
        [BindView(Resource.Id.waiting_for_approval)]
        private WaitingForApproval _waitingForApproval;
        [BindView(Resource.Id.nestedScrollView)]
        private NestedScrollView _scrollView;
        [BindView(Resource.Id.button_more)]
        private ImageView _buttonMore;
        [BindView(Resource.Id.feedback_component)]
        private ComponentObjectiveDetailFeedback _componentObjectiveDetailFeedback;
        [BindView(Resource.Id.comment_component)]
        private ComponentObjectiveDetailComment _componentObjectiveDetailComment;
        private Typeface _selectedTypeface;
        private Typeface _unSelectedTypeface;
        private MoreMenuDialog _moreMenuDialog;
        private ConfirmDoneObjectiveDialog _confirmDoneObjectiveDialog;
        private ConfirmDoneObjectiveWithReasonDialog _confirmDoneObjectiveWithReasonDialog;
        private AddObjectiveDialog _editObjectiveDialog;
        private DeclineObjectiveDialog _declineObjectiveDialog;
        /// <summary>
        /// Recomputed each time the objective is set. The click handlers read it without a null
        /// check, so they rely on an objective having arrived before any done, more or edit button
        /// can be pressed.
        /// </summary>
        private ObjectiveManagement _objectiveRuleManagement;
        private Intent _intent;
        private bool _isOnDevelopmentPage;
        private bool _isDirectTeamPage;
        private bool _isAssignmentTeamPage;

        protected override int LayoutId => Resource.Layout.fragment_objective_detail;

        /// <summary>
        /// The argument keys written here must match the keys read in OnCreateView exactly, because
        /// a mismatch falls back silently to the defaults ("" and false).
        /// </summary>
        public static ObjectiveDetailFragment NewInstance(string previousPageName, bool isOnDevelopmentPage, bool redirectOnComment)
        {
            var me = new ObjectiveDetailFragment();
            Bundle bundle = new Bundle();
            bundle.PutString("previouspagename", previousPageName);
            bundle.PutBoolean("isOnDevelopmentPage", isOnDevelopmentPage);
            bundle.PutBoolean("redirectoncomment", redirectOnComment);
            me.Arguments = bundle;
            return me;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base inflates LayoutId, and Cheeseknife.Bind has to run right after it. Every
            // [BindView] field stays null until then, and everything below dereferences them.
            _view = base.OnCreateView(inflater, container, savedInstanceState);

            Cheeseknife.Bind(this, _view);

            _titlePage.Text = Arguments.GetString("previouspagename", "");
            _isOnDevelopmentPage = Arguments.GetBoolean("isOnDevelopmentPage", false);

            _selectedTypeface = Resources.GetFont(Resource.Font.montserrat_semi_bold);
            _unSelectedTypeface = Resources.GetFont(Resource.Font.montserrat_regular_400);

            // This value is read but never used in the lines shown, so setting redirectOnComment
            // has no visible effect here.
            var redirectOnComment = Arguments?.GetBoolean("redirectoncomment", false);

            // The comments tab is the default: the feedback panel is hidden and the comment tab is
            // styled as selected before any data arrives.
            _componentObjectiveDetailFeedback.Visibility = ViewStates.Gone;
            _componentObjectiveDetailComment.Visibility = ViewStates.Visible;
            UpdateButton(DevelopmentObjectiveDetailPageViewEnum.Comment);

            if (!_isOnDevelopmentPage)
            {
                _objectiveSkill.Visibility = ViewStates.Gone;
            }

            // These flags are read from the view model, so its AccountViewTypeEnum must already be
            // set when the view is created. Otherwise both flags stay false and the screen acts as
            // the user's own objective.
            _isDirectTeamPage = ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam;
            _isAssignmentTeamPage = ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.AssignmentTeam;

            _componentObjectiveDetailFeedback.SetIsDirectTeamPage(_isDirectTeamPage || _isAssignmentTeamPage);
            _learningButtonText.Visibility = ViewStates.Gone;

            // The dialogs are built once per view and reused. SubscribeToViewEvents attaches
            // handlers to them, so they must exist before subscription happens.
            _moreMenuDialog = new MoreMenuDialog(Activity);
            // The transparent window background lets the dialog's own layout shape show instead of
            // the default dialog frame.
            _moreMenuDialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            _editObjectiveDialog = new AddObjectiveDialog(Activity, true);

            _confirmDoneObjectiveDialog = new ConfirmDoneObjectiveDialog(Activity);

            _confirmDoneObjectiveWithReasonDialog = new ConfirmDoneObjectiveWithReasonDialog(Activity);

            _declineObjectiveDialog = new DeclineObjectiveDialog(Activity);

            // One intent is reused for every attach click, and its extra sets the title the
            // content screen shows as the previous page.
            _intent = new Intent(Activity, typeof(ContentLinkActivity));
            _intent.PutExtra(Constant.PreviousPageNameIntentKey, Translation.Instance.Translations["OBJECTIVE"]);

            _waitingForApproval.SetIsMyAccountTargetRoleWaitingComponent();
            _waitingForApproval.SetIconSize(24, 24);

            // The counts start at "0" until the view model reports the real feedback count. The
            // learning label is hidden above, so only the feedback count is visible here.
            _learningButtonText.Text = "0 " + Translation.Instance.Translations["DOCS_OBJECTIVE"];
            _feedbackButtonText.Text = "0 " + Translation.Instance.Translations["FEEDBACK"];
            SetTranslationLabel();
            return _view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(ViewModel.Objective):
                    UpdateInformationsObjective(ViewModel.Objective);
                    // The feedback component gets the objective before the New check. For a New
                    // objective the attach and request buttons are then hidden, so no feedback can
                    // be asked for before approval.
                    _componentObjectiveDetailFeedback.SetObjective(ViewModel.Objective);
                    if (ViewModel.Objective.Status == ObjectiveStatus.WaitingApproval)
                    {
                        _componentObjectiveDetailFeedback.SetAttachAndRequestButtonsContainerVisibility(false);
                    }

                    break;
                case nameof(ViewModel.BannerStatus):
                    _componentObjectiveDetailComment.SetBanner(ViewModel.BannerStatus);
                    break;
                case nameof(ViewModel.Comments):
                    // Choose singular or plural by count. Both 0 and 1 use the singular key, for
                    // example "0 COMMENT", "1 COMMENT", "2 COMMENTS".
                    _commentButtonContainer.Visibility = ViewStates.Visible;
                    _commentButtonText.Text = ViewModel.Comments.Count > 1
                    ? string.Format("{0} {1}", ViewModel.Comments.Count.ToString(), Translation.Instance.Translations["COMMENTS"])
                    : string.Format("{0} {1}", ViewModel.Comments.Count.ToString(), Translation.Instance.Translations["COMMENT"]);
                    // The list is copied into a new collection, so the component is not bound to
                    // the view model's list instance.
                    _componentObjectiveDetailComment.SetComments(new ObservableCollection<Comment>(ViewModel.Comments));
                    _componentObjectiveDetailFeedback.Visibility = ViewStates.Gone;
                    _componentObjectiveDetailComment.Visibility = ViewStates.Visible;
                    // Each comments refresh, including after posting a comment, moves the user
                    // back to the comments tab even if feedback was open.
                    UpdateButton(DevelopmentObjectiveDetailPageViewEnum.Comment);
                    break;
                case nameof(ViewModel.Feedbacks):
                    // A null list leaves the old label and list in place. An empty list updates
                    // the label to "0" but does not push the empty list into the component.
                    if (ViewModel.Feedbacks == null)
                    {
                        return;
                    }

                    _feedbackButtonText.Text = ViewModel.Feedbacks.Count > 1
                        ? string.Format("{0} {1}", ViewModel.Feedbacks.Count.ToString(), Translation.Instance.Translations["FEEDBACKS"])
                        : string.Format("{0} {1}", ViewModel.Feedbacks.Count.ToString(), Translation.Instance.Translations["FEEDBACK"]);
                    if (ViewModel.Feedbacks.Count > 0)
                    {
                        _componentObjectiveDetailFeedback.SetFeedbacks(new ObservableCollection<Shared.Entities.Model.Feedback.Feedback>(ViewModel.Feedbacks), ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam || ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.AssignmentTeam);
                        // Removing the handler before adding it keeps a single subscription,
                        // because this case runs on every feedback refresh.
                        _componentObjectiveDetailFeedback.OnObjectiveDeleted -= ObjectiveDeleted;
                        _componentObjectiveDetailFeedback.OnObjectiveDeleted += ObjectiveDeleted;
                    }

                    break;
                case nameof(ViewModel.Deleted):
                    if (ViewModel.Deleted == true)
                    {
                        // Both Deleted and Modification need ModificationDate to have a value;
                        // .Value throws if the date is null while the flag is true.
                        _modificationDateObjective.Text = Translation.Instance.Translations["DELETED"] + " " + DateUtils.Format(ViewModel.Objective.ModificationDate.Value);
                    }

                    break;
                case nameof(ViewModel.Modification):
                    if (ViewModel.Modification == true)
                    {
                        _modificationDateObjective.Text = Translation.Instance.Translations["MODIFIED"] + " " + DateUtils.Format(ViewModel.Objective.ModificationDate.Value);
                    }

                    break;
                case nameof(ViewModel.Waiting):
                    if (ViewModel.Waiting == true)
                    {
                        _waitingForApproval.Visibility = ViewStates.Visible;
                        _waitingForApproval.SetObjectiveStatus(ViewModel.Objective.Status);
                        _waitingForApproval.SetNotificationNumber(0);
                        _waitingForApproval.SetTitleColor(new Color(ContextCompat.GetColor(Context, Resource.Color.red_title_text_color)));
                    }
                    else
                    {
                        _waitingForApproval.Visibility = ViewStates.Gone;
                    }

                    break;
                case nameof(ViewModel.NewDueDate):
                    // When a new due date is proposed, it becomes the main date. The old due date
                    // is shown struck through in the done-date slot, and only if it differs from
                    // the new one.
                    if (ViewModel.NewDueDate == true)
                    {
                        _dueDate.Text = DateUtils.FormatWithoutDay(ViewModel.Objective.NewDueDate.Value);

                        if (ViewModel.Objective.DueDate != null && ViewModel.Objective.NewDueDate != ViewModel.Objective.DueDate)
                        {
                            _doneDate.Text = DateUtils.FormatWithoutDay(ViewModel.Objective.DueDate.Value);
                            // The strike-through replaces the paint flags and stays on the view. A
                            // later DoneDate update reuses the same TextView without clearing it.
                            _doneDate.PaintFlags = PaintFlags.StrikeThruText;
                            _doneDate.SetTypeface(Resources.GetFont(Resource.Font.montserrat_light), TypefaceStyle.Normal);
                            _doneDateContainer.Visibility = ViewStates.Visible;
                        }
                    }
                    else
                    {
                        // This branch needs DueDate to be non-null; .Value throws otherwise.
                        _dueDate.Text = DateUtils.FormatWithoutDay(ViewModel.Objective.DueDate.Value);
                        _doneDateContainer.Visibility = ViewStates.Gone;
                    }

                    break;
                case nameof(ViewModel.DoneDate):
                    if (ViewModel.DoneDate == true)
                    {
                        _doneDate.Text = DateUtils.FormatWithoutDay(ViewModel.Objective.DoneDate.Value);
                        _doneDateContainer.Visibility = ViewStates.Visible;
                        _doneDateLabel.Visibility = ViewStates.Visible;
                        _doneDateLabel.Text = Translation.Instance.Translations["DATE_DONE"];
                    }

                    break;
                case nameof(ViewModel.NewObjectiveCategory):

                    // Categories are shown only on the development page, and an Unknow current
                    // category skips the update entirely, even if a new category was proposed.
                    if (ViewModel.Objective.Category.CategoryEnum == ObjectiveCategoryEnum.None || !_isOnDevelopmentPage)
                    {
                        return;
                    }

                    // The proposed category is shown as current and the old one as previous. When
                    // there is no change, Unknow clears the old-category display.
                    if (ViewModel.NewObjectiveCategory && ViewModel.Objective.Category.CategoryEnum != ViewModel.Objective.NewCategory.CategoryEnum)
                    {
                        _objectiveSkill.SetInformations(ViewModel.Objective.NewCategory.CategoryEnum, ViewModel.Objective.Type == ObjectiveTypeEnum.DevelopmentPersonnalized);
                        _objectiveSkill.SetOldSkillInformations(ViewModel.Objective.Category.CategoryEnum);
                    }
                    else
                    {
                        _objectiveSkill.SetInformations(ViewModel.Objective.Category.CategoryEnum, ViewModel.Objective.Type == ObjectiveTypeEnum.DevelopmentPersonnalized);
                        _objectiveSkill.SetOldSkillInformations(ObjectiveCategoryEnum.None);
                    }

                    break;
                case nameof(ViewModel.DueDate):
                    if (ViewModel.DueDate == true)
                    {
                        _dueDate.Text = DateUtils.FormatWithoutDay(ViewModel.Objective.DueDate.Value);
                        // A past due date is turned red, but the color is never reset here, so a
                        // later date that is not yet due keeps the red text.
                        if (DateTime.Now > ViewModel.Objective.DueDate)
                        {
                            _dueDate.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.red_title_text_color)));
                        }
                    }

                    break;
                case nameof(ViewModel.DoneSuccess):
                    if (ViewModel.DoneSuccess == true)
                    {
                        // The done result can come from either confirmation dialog, so each one is
                        // dismissed only if it is currently showing.
                        if (_confirmDoneObjectiveWithReasonDialog.IsShowing)
                        {
                            _confirmDoneObjectiveWithReasonDialog.Dismiss();
                        }

                        if (_confirmDoneObjectiveDialog.IsShowing)
                        {
                            _confirmDoneObjectiveDialog.Dismiss();
                        }
                    }

                    break;
                case nameof(ViewModel.DeclineSuccess):
                    if (ViewModel.DeclineSuccess == true)
                    {
                        _declineObjectiveDialog.Dismiss();
                    }

                    break;
                case nameof(ViewModel.DeleteSuccess):
                    if (ViewModel.DeleteSuccess == true)
                    {
                        _moreMenuDialog.Dismiss();
                    }

                    break;
                case nameof(ViewModel.UpdateSuccess):
                    if (ViewModel.UpdateSuccess == true)
                    {
                        _editObjectiveDialog.Clear();
                        _editObjectiveDialog.Dismiss();
                    }

                    break;
                case nameof(ViewModel.AcceptSuccess):
                    break;
                case nameof(ViewModel.UndoSuccess):
                    break;
                case nameof(ViewModel.AddCommentSuccess):
                    // The input box is cleared on any AddCommentSuccess change, whatever its
                    // value.
                    _componentObjectiveDetailComment._componentAddComment.CommentEditText.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Sets which actions are visible from the rules for this objective and page mode. The
        /// rules are always evaluated with AccountViewTypeEnum.MyAccount, and the team modes are
        /// passed only as a combined bool.
        /// </summary>
        private void HandleElementsVisibilityWithObjectiveStatus(Shared.Entities.Model.Objective.Objective objective)
        {
            _objectiveRuleManagement = ObjectiveRuleManagement.GetObjectiveRuleManagement(objective, _isDirectTeamPage || _isAssignmentTeamPage, AccountViewTypeEnum.MyAccount);

            // Done, Undo and Resubmit share one button. These checks run in order and the later
            // ones overwrite the label, so if several flags are true the text is Resubmit, then
            // Undo, then Done.
            if (_objectiveRuleManagement.CanBeDone == true)
            {
                _doneButtonContainer.Visibility = ViewStates.Visible;
                _doneButtonText.Text = Translation.Instance.Translations["DONE"];
            }

            if (_objectiveRuleManagement.CanBeUndo == true)
            {
                _doneButtonContainer.Visibility = ViewStates.Visible;
                _doneButtonText.Text = Translation.Instance.Translations["UNDO"];
            }

            if (_objectiveRuleManagement.CanBeResubmit == true)
            {
                _doneButtonContainer.Visibility = ViewStates.Visible;
                _doneButtonText.Text = Translation.Instance.Translations["RESUBMIT"];
            }

            // The button is hidden only when all three flags are exactly false. If any flag is
            // null, the container keeps its previous visibility.
            if (_objectiveRuleManagement.CanBeResubmit == false && _objectiveRuleManagement.CanBeUndo == false && _objectiveRuleManagement.CanBeDone == false)
            {
                _doneButtonContainer.Visibility = ViewStates.Gone;
            }

            if (_objectiveRuleManagement.AcceptDecline == true)
            {
                _directTeamButtonsContainer.Visibility = ViewStates.Visible;

                // Edit is offered alongside accept and decline when the objective is editable in
                // full or in part.
                if (_objectiveRuleManagement.IsEditable == true || _objectiveRuleManagement.IsPartiallyEditable == true)
                {
                    _directTeamEditButton.Visibility = ViewStates.Visible;
                }
                else
                {
                    _directTeamEditButton.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                _directTeamButtonsContainer.Visibility = ViewStates.Gone;
            }

            if (_objectiveRuleManagement.Options == true)
            {
                _buttonMore.Visibility = ViewStates.Visible;
            }
            else
            {
                _buttonMore.Visibility = ViewStates.Gone;
            }
        }

        private void UpdateInformationsObjective(Shared.Entities.Model.Objective.Objective objective)
        {
            if (objective != null)
            {
                _nameObjective.Text = objective.Title;
                _descriptionObjective.Text = objective.Description;
                _creationDateObjective.Text = Translation.Instance.Translations["CREATED"] + " " + DateUtils.Format(objective.CreationDate);

                // The action buttons are updated unless this is the direct team page outside the
                // development page. In that case _objectiveRuleManagement stays unset and the
                // buttons keep their layout defaults.
                if (!_isDirectTeamPage || _isOnDevelopmentPage)
                {
                    HandleElementsVisibilityWithObjectiveStatus(objective);
                }

                if (objective.Category != null && objective.Category.CategoryEnum != ObjectiveCategoryEnum.None && _isOnDevelopmentPage)
                {
                    // Unlike the NewObjectiveCategory path, Goal is also passed as true here.
                    _objectiveSkill.SetInformations(objective.Category.CategoryEnum, objective.Type == ObjectiveTypeEnum.DevelopmentPersonnalized || objective.Type == ObjectiveTypeEnum.AnnualContrib);
                }

                if (!_isOnDevelopmentPage)
                {
                    _objectiveSkill.SetObjectiveStatus(objective.Status);
                }

                // Labels are set again after each objective update, in addition to the call in
                // OnCreateView.
                SetTranslationLabel();
            }
        }

        private void Edit_Click()
        {
            _moreMenuDialog.Dismiss();
            ShowEditPopup();
        }

        private async void Delete_Click()
        {
            await ViewModel.Delete();
        }

        /// <summary>
        /// Show must come before ViewHelper.Init and the field setup, because the dialog's views
        /// are only usable once it has been shown.
        /// </summary>
        private void ShowEditPopup()
        {
            _editObjectiveDialog.Show();
            ViewHelper.Init(_editObjectiveDialog);

            // For partial edits and resubmits, the dialog is limited to the due date and category
            // fields.
            if (_objectiveRuleManagement.IsPartiallyEditable == true || _objectiveRuleManagement.CanBeResubmit == true)
            {
                _editObjectiveDialog.ShowOnlyDueDateAndCategory();
            }

            if (!_isOnDevelopmentPage)
            {
                _editObjectiveDialog.HideCategory();
            }

            // CategoryList is a task-like holder, and .Result is read only when the holder exists.
            // If it is null, the dialog keeps whatever categories it had.
            if (ViewModel.CategoryList?.Result != default(List<Category>))
            {
                _editObjectiveDialog.SetCategories(ViewModel.CategoryList.Result);
            }

            if (ViewModel.Objective != default(Shared.Entities.Model.Objective.Objective))
            {
                _editObjectiveDialog.DescriptionEditText.Text = ViewModel.Objective.Description;
                _editObjectiveDialog.NamEditText.Text = ViewModel.Objective.Title;
                _editObjectiveDialog.SetCurrentCategory(ViewModel.Objective.Category);
                _editObjectiveDialog.SetCurrentDueDate(ViewModel.Objective.DueDate);
            }
        }

        /// <summary>
        /// The confirm button is disabled before awaiting, which blocks double submission. It is
        /// re-enabled only when the dialog is opened again in DoneButtonContainer_Click.
        /// </summary>
        private async void ConfirmDone_Click()
        {
            _confirmDoneObjectiveDialog.DisableConfirmButton();

            // A done without a reason is sent as an empty string, not null.
            await ViewModel.Done(string.Empty);
        }

        /// <summary>
        /// The validate button stays disabled after this, and nothing here enables it again.
        /// </summary>
        private async void ConfirmDoneWithReason_Click()
        {
            _confirmDoneObjectiveWithReasonDialog.ComponentBasicDialog.DisableValidateButton();

            var objectiveComment = _confirmDoneObjectiveWithReasonDialog.ComponentBasicDialog.ReasonEditText.Text;

            await ViewModel.Done(objectiveComment);
        }

        private void ButtonMore_Click(object sender, EventArgs e)
        {
            _moreMenuDialog.Show();
            _moreMenuDialog.SetIsEditObjectiveDialog();

            // Button one is Edit. It is hidden for resubmits because the done button already opens
            // the edit popup.
            if (_objectiveRuleManagement.CanBeResubmit == true)
            {
                _moreMenuDialog.HideButtonOne();
            }
        }

        /// <summary>
        /// The priority order is Undo, then Resubmit, then Done. Team pages confirm without a
        /// reason, while the user's own page asks for a reason.
        /// </summary>
        private async void DoneButtonContainer_Click(object sender, EventArgs e)
        {
            if (_objectiveRuleManagement.CanBeUndo == true)
            {
                await ViewModel.Undo();
            }
            else if (_objectiveRuleManagement.CanBeResubmit == true)
            {
                ShowEditPopup();
            }
            else if (_isDirectTeamPage || _isAssignmentTeamPage)
            {
                _confirmDoneObjectiveDialog.Show();
                ViewHelper.Init(_confirmDoneObjectiveDialog);
                _confirmDoneObjectiveDialog.SetObjective(ViewModel.Objective);
                _confirmDoneObjectiveDialog.EnableConfirmButton();
            }
            else
            {
                _confirmDoneObjectiveWithReasonDialog.Show();
                ViewHelper.Init(_confirmDoneObjectiveWithReasonDialog);
                _confirmDoneObjectiveWithReasonDialog.Objective = ViewModel.Objective;
            }
        }

        /// <summary>
        /// The selected index is bounds-checked against the current category list before being
        /// used. An index at or past the end shows a generic error toast instead of saving.
        /// </summary>
        private async void SaveModification_Click()
        {
            // Create stays disabled if validation fails below, so the user has to reopen the
            // dialog to try again.
            _editObjectiveDialog.DisableCreateButton();

            if (_editObjectiveDialog.CategorySelected < ViewModel.CategoryList.Result.Count)
            {
                var categoryId = ViewModel.CategoryList.Result[_editObjectiveDialog.CategorySelected].Id;
                var objectiveName = _editObjectiveDialog.NamEditText.Text;
                var objectiveDescription = _editObjectiveDialog.DescriptionEditText.Text;
                var dueDate = _editObjectiveDialog.DueDateFromPicker;

                if (_isOnDevelopmentPage)
                {
                    // The category id is narrowed to a byte, so ids above 255 wrap. Off the
                    // development page the category is not sent at all.
                    await ViewModel.Update((byte)categoryId, dueDate, objectiveDescription, objectiveName);
                }
                else
                {
                    await ViewModel.Update(dueDate, objectiveDescription, objectiveName);
                }
            }
            else
            {
                (Activity as Interfaces.IToastActivity).ShowToast(ToastTypeEnum.Error, "An error occured.");
            }
        }

        private async void ButtonAccept_Click(object sender, EventArgs e)
        {
            await ViewModel.Accept();
        }

        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            ShowEditPopup();
        }

        private void ButtonDecline_Click(object sender, EventArgs e)
        {
            _declineObjectiveDialog.Show();
            ViewHelper.Init(_declineObjectiveDialog);
        }

        private async void ConfirmDecline_Click()
        {
            _declineObjectiveDialog.ComponentBasicDialog.DisableValidateButton();

            var objectiveComment = _declineObjectiveDialog.ComponentBasicDialog.ReasonEditText.Text;

            await ViewModel.Decline(objectiveComment);
        }

        private void FeedbackButtonContainer_Click(object sender, EventArgs e)
        {
            UpdateButton(DevelopmentObjectiveDetailPageViewEnum.Feedback);
            _componentObjectiveDetailFeedback.Visibility = ViewStates.Visible;
            _componentObjectiveDetailComment.Visibility = ViewStates.Gone;
            // Switching tabs scrolls back to the top so the newly shown panel starts in view.
            _scrollView.SmoothScrollTo(0, 0);
        }

        private void CommentButtonContainer_Click(object sender, EventArgs e)
        {
            UpdateButton(DevelopmentObjectiveDetailPageViewEnum.Comment);
            _componentObjectiveDetailFeedback.Visibility = ViewStates.Gone;
            _componentObjectiveDetailComment.Visibility = ViewStates.Visible;
            _scrollView.SmoothScrollTo(0, 0);
        }

        private void BackContainer_Click(object sender, EventArgs e)
        {
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        private void ComponentFeedbackAttachButton_Click()
        {
            // The view model is told what the content will be linked to before the content screen
            // is opened.
            ViewModel.LinkContent(ContentLinkToEnum.Feedbacks);
            StartActivity(_intent);
        }

        private void ComponentFeedbackRequestButton_Click()
        {
            Intent intent = new Intent(Activity, typeof(RequestFeedbackActivity));
            intent.PutExtra(Constant.IdObjective, ViewModel.Objective.Id);
            Context.StartActivity(intent);
        }

        /// <summary>
        /// The handler's name does not match what it does: it deletes the feedback at the position
        /// the component reports.
        /// </summary>
        private void ObjectiveDeleted(int position)
        {
            ViewModel.DeleteFeedback(position);
        }

        private void SetTranslationLabel()
        {
            _directTeamAcceptButton.Text = Translation.Instance.Translations["ACCEPT"];
            _directTeamDeclineButton.Text = Translation.Instance.Translations["DECLINE"];
            _directTeamEditButton.Text = Translation.Instance.Translations["EDIT_ASSIGNMENT"];
            _dueDateLabel.Text = Translation.Instance.Translations["DUEDATE"];
        }

        /// <summary>
        /// Styles the three tab headers: the selected one gets the footer underline, semibold font
        /// and red text, and the others get regular font and grey text. The default case leaves
        /// every reference null, so any value other than the three handled ones throws below.
        /// </summary>
        private void UpdateButton(DevelopmentObjectiveDetailPageViewEnum pageView)
        {
            TextView labelButtonSelected = null, labelButtonUnselected1 = null, labelButtonUnselected2 = null;
            View footerButtonSelected = null, footerButtonUnselected1 = null, footerButtonUnselected2 = null;

            switch (pageView)
            {
                case DevelopmentObjectiveDetailPageViewEnum.Learning:
                    labelButtonSelected = _learningButtonText;
                    footerButtonSelected = _learningFooter;
                    labelButtonUnselected1 = _feedbackButtonText;
                    footerButtonUnselected1 = _feedbackFooter;
                    labelButtonUnselected2 = _commentButtonText;
                    footerButtonUnselected2 = _commentFooter;
                    break;
                case DevelopmentObjectiveDetailPageViewEnum.Feedback:
                    labelButtonSelected = _feedbackButtonText;
                    footerButtonSelected = _feedbackFooter;
                    labelButtonUnselected1 = _learningButtonText;
                    footerButtonUnselected1 = _learningFooter;
                    labelButtonUnselected2 = _commentButtonText;
                    footerButtonUnselected2 = _commentFooter;
                    break;
                case DevelopmentObjectiveDetailPageViewEnum.Comment:
                    labelButtonSelected = _commentButtonText;
                    footerButtonSelected = _commentFooter;
                    labelButtonUnselected1 = _learningButtonText;
                    footerButtonUnselected1 = _learningFooter;
                    labelButtonUnselected2 = _feedbackButtonText;
                    footerButtonUnselected2 = _feedbackFooter;
                    break;
                default:
                    break;
            }

            footerButtonSelected.Visibility = ViewStates.Visible;
            labelButtonSelected.Typeface = _selectedTypeface;
            labelButtonSelected.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.red_20_color)));

            footerButtonUnselected1.Visibility = ViewStates.Gone;
            labelButtonUnselected1.Typeface = _unSelectedTypeface;
            labelButtonUnselected1.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_40_color)));

            footerButtonUnselected2.Visibility = ViewStates.Gone;
            labelButtonUnselected2.Typeface = _unSelectedTypeface;
            labelButtonUnselected2.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_40_color)));
        }

        /// <summary>
        /// This must mirror SubscribeToViewEvents one-for-one. Any handler added there and not
        /// removed here keeps the fragment reachable from long-lived dialogs and fires more than
        /// once after resubscription.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            _backContainer.Click -= BackContainer_Click;
            _feedbackButtonContainer.Click -= FeedbackButtonContainer_Click;
            _commentButtonContainer.Click -= CommentButtonContainer_Click;
            _doneButtonContainer.Click -= DoneButtonContainer_Click;
            _buttonMore.Click -= ButtonMore_Click;
            _directTeamAcceptButton.Click -= ButtonAccept_Click;
            _directTeamEditButton.Click -= ButtonEdit_Click;
            _directTeamDeclineButton.Click -= ButtonDecline_Click;
            _editObjectiveDialog.SaveEditButtonClicked -= SaveModification_Click;
            _moreMenuDialog.ButtonOneClicked -= Edit_Click;
            _moreMenuDialog.ButtonTwoClicked -= Delete_Click;
            _confirmDoneObjectiveDialog.ConfirmButtonClicked -= ConfirmDone_Click;
            _confirmDoneObjectiveWithReasonDialog.SendButtonClicked -= ConfirmDoneWithReason_Click;
            _declineObjectiveDialog.DeclineButtonClicked -= ConfirmDecline_Click;
            _componentObjectiveDetailFeedback.AttachButtonClicked -= ComponentFeedbackAttachButton_Click;
            _componentObjectiveDetailFeedback.RequestButtonClicked -= ComponentFeedbackRequestButton_Click;
            _componentObjectiveDetailComment.SendButtonClicked -= ComponentObjectiveDetailCommentSendButtonClicked;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            _backContainer.Click += BackContainer_Click;
            _feedbackButtonContainer.Click += FeedbackButtonContainer_Click;
            _commentButtonContainer.Click += CommentButtonContainer_Click;
            _doneButtonContainer.Click += DoneButtonContainer_Click;
            _buttonMore.Click += ButtonMore_Click;
            _directTeamAcceptButton.Click += ButtonAccept_Click;
            _directTeamEditButton.Click += ButtonEdit_Click;
            _directTeamDeclineButton.Click += ButtonDecline_Click;
            _editObjectiveDialog.SaveEditButtonClicked += SaveModification_Click;
            _moreMenuDialog.ButtonOneClicked += Edit_Click;
            _moreMenuDialog.ButtonTwoClicked += Delete_Click;
            _confirmDoneObjectiveDialog.ConfirmButtonClicked += ConfirmDone_Click;
            _confirmDoneObjectiveWithReasonDialog.SendButtonClicked += ConfirmDoneWithReason_Click;
            _declineObjectiveDialog.DeclineButtonClicked += ConfirmDecline_Click;
            _componentObjectiveDetailFeedback.AttachButtonClicked += ComponentFeedbackAttachButton_Click;
            _componentObjectiveDetailFeedback.RequestButtonClicked += ComponentFeedbackRequestButton_Click;
            _componentObjectiveDetailComment.SendButtonClicked += ComponentObjectiveDetailCommentSendButtonClicked;
        }

        private void ComponentObjectiveDetailCommentSendButtonClicked()
        {
            // Assignment pages post through AddCommentAM, and every other mode, including the
            // direct team page, posts through AddCommentCM. The result is not awaited here.
            if (_isAssignmentTeamPage)
            {
                ViewModel.AddCommentAM(_componentObjectiveDetailComment._componentAddComment.CommentEditText.Text);
            }
            else
            {
                ViewModel.AddCommentCM(_componentObjectiveDetailComment._componentAddComment.CommentEditText.Text);
            }
        }
    }
}
