using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.Constants;
using ValvoZo.Droid.UI.Activity.Transversal;
using ValvoZo.Droid.UI.Components.Feedbacks;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel.Feedbacks;
using System;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Feedback
{
    public class FeedbackDetailFragment : BaseFragment<FeedbacksDetailViewModel>
    {
        protected override int LayoutId => Resource.Layout.fragment_my_account_feedback_detail;

        [BindView(Resource.Id.component_feedback_detail_about_me)]
        ComponentFeedbackDetailAboutMe _componentFeedbackDetailAboutMe;

        [BindView(Resource.Id.component_feedback_detail_about_other)]
        ComponentFeedbackDetailAboutOther _componentFeedbackDetailAboutOther;

        [BindView(Resource.Id.component_feedback_detail_about_myteam)]
        ComponentFeedbackDetailAboutMyTeam _componentFeedbackDetailAboutMyTeam;

        private Intent _intent;
        private DialogGiveFeedback _dialogGiveFeedback;
        private DeclinedFeedbackDialog _declinedFeedbackDialog;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view;

            view = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;

            Cheeseknife.Bind(this, view);

            _intent = new Intent(this.Activity, typeof(ContentLinkActivity));
            _intent.PutExtra(Constant.PreviousPageNameIntentKey, Shared.Model.Translation.Instance.Translations["FEEDBACK"]);

            _dialogGiveFeedback = new DialogGiveFeedback(this.Activity);
            _declinedFeedbackDialog = new DeclinedFeedbackDialog(this.Activity);

            return view;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            _componentFeedbackDetailAboutMe.ButtonBackClicked += ButtonBack_Click;
            _componentFeedbackDetailAboutMe.ButtonMoreClicked += ButtonMore_Click;
            _componentFeedbackDetailAboutMe.AttachButtonClicked += ButtonAttach_Click;
            _componentFeedbackDetailAboutMe.OnObjectiveDeleted += OnObjectiveDeleted;

            _componentFeedbackDetailAboutMyTeam.ButtonBackClicked += ButtonBack_Click;
            _componentFeedbackDetailAboutMyTeam.ButtonMoreClicked += ButtonMore_Click;

            _componentFeedbackDetailAboutOther.ButtonBackClicked += ButtonBack_Click;
            _componentFeedbackDetailAboutOther.ButtonMoreClicked += ButtonMore_Click;
            _componentFeedbackDetailAboutOther.ButtonDeclineClicked += ButtonDecline_Click;
            _componentFeedbackDetailAboutOther.ButtonGiveClicked += ButtonGive_Click;

            _dialogGiveFeedback.SendButtonClicked += GiveFeedbackDialogSendButton_Click;

            _declinedFeedbackDialog.DeclineButtonClicked += DeclineFeedbackDialogDeclineButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            _componentFeedbackDetailAboutMe.ButtonBackClicked -= ButtonBack_Click;
            _componentFeedbackDetailAboutMe.ButtonMoreClicked -= ButtonMore_Click;
            _componentFeedbackDetailAboutMe.AttachButtonClicked -= ButtonAttach_Click;
            _componentFeedbackDetailAboutMe.OnObjectiveDeleted -= OnObjectiveDeleted;

            _componentFeedbackDetailAboutMyTeam.ButtonBackClicked -= ButtonBack_Click;
            _componentFeedbackDetailAboutMyTeam.ButtonMoreClicked -= ButtonMore_Click;

            _componentFeedbackDetailAboutOther.ButtonBackClicked -= ButtonBack_Click;
            _componentFeedbackDetailAboutOther.ButtonMoreClicked -= ButtonMore_Click;
            _componentFeedbackDetailAboutOther.ButtonDeclineClicked -= ButtonDecline_Click;
            _componentFeedbackDetailAboutOther.ButtonGiveClicked -= ButtonGive_Click;

            _dialogGiveFeedback.SendButtonClicked -= GiveFeedbackDialogSendButton_Click;

            _declinedFeedbackDialog.DeclineButtonClicked -= DeclineFeedbackDialogDeclineButton_Click;
        }

        private async void OnObjectiveDeleted(int position)
        {
            await ViewModel.DeleteObjective(position);
        }

        private async void DeclineFeedbackDialogDeclineButton_Click()
        {
            _declinedFeedbackDialog.DisableDeclineButton();

            string message = _declinedFeedbackDialog.ResponseEditText.Text;

            await ViewModel.Decline(message);
        }

        private async void GiveFeedbackDialogSendButton_Click()
        {
            _dialogGiveFeedback.DisableSendButton();

            string message = _dialogGiveFeedback.ContentEditText.Text;

            await ViewModel.Accept(message);
        }

        private void ButtonDecline_Click()
        {
            _declinedFeedbackDialog.Feedback = ViewModel.Feedback;
            _declinedFeedbackDialog.SetUser(ViewModel.Feedback.Receiver);
            _declinedFeedbackDialog.Show();
            ViewHelper.Init(_declinedFeedbackDialog);
        }

        private void ButtonGive_Click()
        {
            _dialogGiveFeedback.Feedback = ViewModel.Feedback;
            _dialogGiveFeedback.Show();
            ViewHelper.Init(_dialogGiveFeedback);
        }

        private void ButtonAttach_Click()
        {
            ViewModel.LinkContent(ContentLinkToEnum.Objectives);
            this.Activity.StartActivity(_intent);
        }

        private void ButtonBack_Click()
        {
            this.Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        private void ButtonMore_Click()
        {
            Toast.MakeText(this.Context, "More", ToastLength.Short).Show();
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                case "Feedback":

                    _componentFeedbackDetailAboutMe.SetFeedback(ViewModel.Feedback, ViewModel.AccountView == AccountViewTypeEnum.DirectTeam, ViewModel.CurrentUser);
                    _componentFeedbackDetailAboutMe.Visibility = ViewStates.Visible;

                    break;

                case "IsSender":
                    if (ViewModel.IsSender)
                    {
                        _componentFeedbackDetailAboutOther.SetFeedback(ViewModel.Feedback);
                        _componentFeedbackDetailAboutOther.Visibility = ViewStates.Visible;

                        _componentFeedbackDetailAboutMe.Visibility = ViewStates.Gone;
                    }

                    break;

                case "IsRequester":
                    if (ViewModel.IsRequester)
                    {
                        _componentFeedbackDetailAboutMyTeam.SetFeedback(ViewModel.Feedback);
                        _componentFeedbackDetailAboutMyTeam.Visibility = ViewStates.Visible;

                        _componentFeedbackDetailAboutMe.Visibility = ViewStates.Gone;
                    }

                    break;

                case "AcceptSuccess":
                    if (ViewModel.AcceptSuccess)
                    {
                        _dialogGiveFeedback.Dismiss();

                        BackButton_Click();
                    }

                    break;

                case "DeclineSuccess":
                    if (ViewModel.DeclineSuccess)
                    {
                        _declinedFeedbackDialog.Dismiss();

                        BackButton_Click();
                    }

                    break;

                case "DeleteObjectiveSuccess":
                    if (ViewModel.DeleteObjectiveSuccess)
                    {
                        if (ViewModel.Feedback.Objectives != null && ViewModel.Feedback.Objectives.Count == 0)
                        {
                            _componentFeedbackDetailAboutMe.ComponentFeedbackDetailObjectives.NoObjectivesContainer.Visibility = ViewStates.Visible;
                            _componentFeedbackDetailAboutMe.ComponentFeedbackDetailObjectives.ObjectivesContainer.Visibility = ViewStates.Gone;
                        }
                    }

                    break;
            }
        }

        private void BackButton_Click()
        {
            this.Activity.SupportFragmentManager.PopBackStackImmediate();
        }
    }
}
