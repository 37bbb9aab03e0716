/*
 * Shows feedback in three collapsible lists for the selected tab (about me, about others, about my
 * team): a pending list, a second list whose title depends on the tab, and a declined list. The
 * view model owns the feedback collections. For each tab it also holds a list of displayed section
 * kinds and a parallel observable collection of open flags, matched by index. ChangeTabEvent
 * builds adapters from the current tab's collections and subscribes to its flag collection, so any
 * flag change reapplies visibility through CheckSectionStatus. Header clicks only ask the view
 * model to update a section by index, so lists open and close through that round trip. The give
 * and decline dialogs send through the view model and close when it reports success. A sticky copy
 * of the tab bar shows once the page scrolls past the header tabs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Adapter.Feedback;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.ViewModel.Feedbacks;
using CheeseBind;
using Newtonsoft.Json;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Feedback
{
    /// <summary>
    /// Fragment over FeedbacksViewModel; the base class inflates LayoutId and calls the subscribe,
    /// unsubscribe and property-changed overrides below.
    /// </summary>
    public class FeedbackFragment : BaseFragment<FeedbacksViewModel>
    {



        //feedback recyclerview
        [BindView(Resource.Id.feedback_list_one_recyclerview)]
        private RecyclerView _pendingRecyclerView;

        /// <summary>
        /// The second list: received, sent or responded feedback depending on the tab; its open
        /// state is tracked in _oldListOneStatus.
        /// </summary>
        [BindView(Resource.Id.feedback_list_two_recyclerview)]
        private RecyclerView _listOneRecyclerView;

        /// <summary>
        /// The declined feedback list; its open state is tracked in _oldListTwoStatus.
        /// </summary>
        [BindView(Resource.Id.feedback_list_three_recyclerview)]
        private RecyclerView _listTwoRecyclerView;

        //header layout

        [BindView(Resource.Id.feedback_pending_view_more)]
        private ConstraintLayout _seeMoreContainer;

        /// <summary>
        /// Tapping it toggles the second list through ListOneHeader_Click; it is hidden when that
        /// list is empty.
        /// </summary>
        [BindView(Resource.Id.feedback_list_one_header)]
        private ConstraintLayout _listOneHeader;

        /// <summary>
        /// Tapping it toggles the declined list through ListTwoHeader_Click; it is hidden when that
        /// list is empty.
        /// </summary>
        [BindView(Resource.Id.feedback_list_two_header)]
        private ConstraintLayout _listTwoHeader;

        [BindView(Resource.Id.feedback_pending_number_container)]
        private ConstraintLayout _nbPendingFeedbackContainer;

        /// <summary>
        /// Wraps the whole pending section; it is gone whenever there is no pending adapter or the
        /// pending list is empty.
        /// </summary>
        [BindView(Resource.Id.feedback_pending_container)]
        private ConstraintLayout _waitingContainer;

        [BindView(Resource.Id.feedback_list_fragment_container)]
        private ConstraintLayout _fragmentListContainer;

        //arrow header view

        [BindView(Resource.Id.feedback_header_list_one_arrow)]
        private ImageView _listOneHeaderArrow;

        [BindView(Resource.Id.feedback_header_list_two_arrow)]
        private ImageView _listTwoHeaderArrow;

        //textview

        [BindView(Resource.Id.feedback_see_more)]
        private TextView _seeMoreText;

        [BindView(Resource.Id.feedback_pending_number)]
        private TextView _nbPendingFeeback;

        [BindView(Resource.Id.feedback_revive_all_tv)]
        private TextView _reviveAllTV;

        [BindView(Resource.Id.feedback_text_wait_response)]
        private TextView _waitingForResponse;

        [BindView(Resource.Id.feedback_header_list_one_title)]
        private TextView _listOneTitle;

        [BindView(Resource.Id.feedback_header_list_two_title)]
        private TextView _listTwoTitle;

        //other view

        [BindView(Resource.Id.nestedScrollView)]
        private NestedScrollView _scrollView;

        [BindView(Resource.Id.sticky_tab_account_component)]
        private ComponentAccountHeaderStickyTab _stickyTabComponent;

        [BindView(Resource.Id.accountheader)]
        private AccountHeader _accountHeader;

        [BindView(Resource.Id.top_header)]
        private ComponentTopHeader _headerComponent;

     
        protected override int LayoutId => Resource.Layout.fragment_feedback_list;

        /// <summary>
        /// The adapters are replaced on every list rebuild. Non-null values when the view is
        /// recreated show that this instance has built lists before.
        /// </summary>
        FeedbackAdapter _feedbackAdapter;
        FeedbackDeclineAdapter _feedbackDeclinedAdapter;
        FeedbackPendingAdapter _feedbackPendingAdapter;
        DialogGiveFeedback _dialogGiveFeedback;
        DeclinedFeedbackDialog _declinedFeedbackDialog;

        /// <summary>
        /// Last open state applied to the second list and its arrow. HandleListVisibility animates
        /// only when a new flag differs from it.
        /// </summary>
        bool _oldListOneStatus = false;
        /// <summary>
        /// Same as _oldListOneStatus, for the declined list.
        /// </summary>
        bool _oldListTwoStatus;
        /// <summary>
        /// Scroll offset past which the sticky tab bar shows. It stays null until InitStickyTab
        /// measures it, and is measured again while it is zero or negative.
        /// </summary>
        int? _stickyTabContainerHeight = null;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base class inflates the layout; binding must happen before any bound field is
            // touched below.
            var result = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;

            //Bind view
            Cheeseknife.Bind(this, result);


            //Init view
            ViewModel.FeedbackEnum = FeedbackEnum.AboutMe;


            // Direct-team mode shows another person's feedback: their full name goes in the back
            // title on a white bar, and the sticky tab is never shown (see
            // ScrollView_ScrollChange).
            if (ViewModel.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                _accountHeader.SetPage(ComponentAccountHeaderStickyTab.Page.DirectTeamFeedbackPage);
                _stickyTabComponent.SetPage(ComponentAccountHeaderStickyTab.Page.DirectTeamFeedbackPage);
                _headerComponent.SetBackTitle(ViewModel.CurrentUserDiectTeam.FirstName + " " + ViewModel.CurrentUserDiectTeam.LastName);
                _headerComponent.SetBackTitleColor(ColorHelper.GreyishBrown);
                _headerComponent.SetBackgroundColor(ColorHelper.White);
                _headerComponent.SetTintBackImage(ColorHelper.GreyishBrown);
            }
            else
            {
                _accountHeader.SetPage(ComponentAccountHeaderStickyTab.Page.FeedbackPage);
                _stickyTabComponent.SetPage(ComponentAccountHeaderStickyTab.Page.FeedbackPage);
                _headerComponent.SetBackTitle(Translation.Instance.Translations["MOBILE_PROFILE"]);
                _headerComponent.SetBackTitleColor(ColorHelper.White);
                _headerComponent.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.colorPrimary)));
                _headerComponent.SetTintBackImage(ColorHelper.White);
                _headerComponent.SetTintMoreImage(ColorHelper.White);
            }

            // The filter icon is set in both modes; OnFilterClick maps its menu choices to sort
            // orders.
            _headerComponent.SetMoreImage(Resource.Drawable.ic_filter, new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));


            // Managers viewing their own feedback get the manager tab variant, overriding the tab
            // pages set just above while the header keeps the plain feedback page.
            if (ViewModel.AccountView != AccountViewTypeEnum.DirectTeam && (ViewModel.CurrentUserRole == UserTypeEnum.ROLE_PEOPLE_MANAGER || ViewModel.CurrentUserRole == UserTypeEnum.ROLE_SUPER_MANAGER))
            {
                _accountHeader.SetPage(ComponentAccountHeaderStickyTab.Page.FeedbackPage);
                _accountHeader.Tab.SetPage(ComponentAccountHeaderStickyTab.Page.FeedbackPMPage);
                _stickyTabComponent.SetPage(ComponentAccountHeaderStickyTab.Page.FeedbackPMPage);
            }


            //init recyclerview

            _pendingRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            // Nested scrolling is off so the outer NestedScrollView scrolls the lists as part of
            // the page instead of each list scrolling on its own.
            _pendingRecyclerView.NestedScrollingEnabled = false;


            _listOneRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            _listOneRecyclerView.NestedScrollingEnabled = false;

            _listTwoRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            _listTwoRecyclerView.NestedScrollingEnabled = false;

            // Both arrows start rotated to the collapsed position and both lists hidden, as the
            // last applied states say.
            _listOneHeaderArrow.RotateView(0, -90, false);
            _listTwoHeaderArrow.RotateView(0, -90, false);
            _oldListOneStatus = _oldListTwoStatus = false;

            // The pending section starts in its "see more" wording until a section state says
            // otherwise.
            UpdateSeeMoreText(false);

            SetTranslation();

            // Adapters left from an earlier view of this same instance mean section states already
            // exist, so they are applied without animation comparison.
            if (_feedbackPendingAdapter != null || _feedbackAdapter != null || _feedbackDeclinedAdapter != null)
            {
                switch (ViewModel.FeedbackEnum)
                {
                    case FeedbackEnum.AboutMe:
                        HandleListVisibilityAfterFeedbackClicked(ViewModel.SectionsDisplayedAboutMe, ViewModel.SectionsStatusAboutMe);
                        break;
                    case FeedbackEnum.AboutOther:
                        HandleListVisibilityAfterFeedbackClicked(ViewModel.SectionsDisplayedAboutOthers, ViewModel.SectionsStatusAboutOthers);
                        break;
                    case FeedbackEnum.AboutMyTeam:
                        HandleListVisibilityAfterFeedbackClicked(ViewModel.SectionsDisplayedAboutMyTeam, ViewModel.SectionsStatusAboutMyTeam);
                        break;
                }
            }

            // SubscribeToViewEvents attaches to both dialogs, so they have to exist before it
            // runs.
            _dialogGiveFeedback = new DialogGiveFeedback(Activity);
            _declinedFeedbackDialog = new DeclinedFeedbackDialog(Activity);

            return result;
        }

        /// <summary>
        /// Each handler attached here has a matching removal in UnsubscribeFromViewEvents; adding
        /// one without the other would leave the handler attached, and a second subscribe would
        /// then run it twice.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _scrollView.ScrollChange += ScrollView_ScrollChange;
            _headerComponent.BackButtonClicked += OnBackButtonClick;
            _accountHeader.MenuClicked += AccountHeader_MenuClicked;
            _stickyTabComponent.MenuClicked += AccountHeader_MenuClicked;
            _headerComponent.MoreClicked += OnFilterClick;

            // Measures the sticky threshold once the sticky tab is laid out; InitStickyTab
            // detaches this handler after its first measurement.
            _stickyTabComponent.LayoutChange += StickyTabComponent_LayoutChange;

            _dialogGiveFeedback.SendButtonClicked += GiveFeedbackDialogSendButton_ClickAsync;

            _declinedFeedbackDialog.DeclineButtonClicked += DeclineFeedbackDialogDeclineButton_Click;


        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _scrollView.ScrollChange -= ScrollView_ScrollChange;
            _headerComponent.BackButtonClicked -= OnBackButtonClick;
            _accountHeader.MenuClicked -= AccountHeader_MenuClicked;
            _stickyTabComponent.MenuClicked -= AccountHeader_MenuClicked;
            _headerComponent.MoreClicked -= OnFilterClick;

            _stickyTabComponent.LayoutChange -= StickyTabComponent_LayoutChange;

            _dialogGiveFeedback.SendButtonClicked -= GiveFeedbackDialogSendButton_ClickAsync;

            _declinedFeedbackDialog.DeclineButtonClicked -= DeclineFeedbackDialogDeclineButton_Click;
        }

        /// <summary>
        /// The button is disabled so repeated taps cannot send twice while the request runs. The
        /// dialog is dismissed only when the view model raises DeclineSuccess.
        /// </summary>
        private async void DeclineFeedbackDialogDeclineButton_Click()
        {
            _declinedFeedbackDialog.DisableDeclineButton();
            string content = _declinedFeedbackDialog.ResponseEditText.Text;
            var feedback = _declinedFeedbackDialog.Feedback;

            await ViewModel.Decline(feedback.Id,content);

        }

        /// <summary>
        /// Same flow as the decline handler: disable the button, send the text through the view
        /// model, and wait for AcceptSuccess to close the dialog.
        /// </summary>
        private async void GiveFeedbackDialogSendButton_ClickAsync()
        {
            _dialogGiveFeedback.DisableSendButton();
            string content = _dialogGiveFeedback.ContentEditText.Text;
            var feedback = _dialogGiveFeedback.Feedback;

            await ViewModel.Accept(feedback.Id,content);
        }

        /// <summary>
        /// Reacts to the view model's results. The lists are first built when the about-me section
        /// states arrive, and the about-others lists are rebuilt after a successful accept or
        /// decline.
        /// </summary>
        protected override async void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.SectionsStatusAboutMe):
                {
                    // An empty state collection means the sections are not known yet, so no lists
                    // are built from it.
                    if (ViewModel.SectionsStatusAboutMe.Count > 0)
                    {
                        ChangeTabEvent();
                    }

                    break;
                }
                case nameof(ViewModel.AcceptSuccess):
                {
                    //If have success, close dialog and update pending list
                    if (ViewModel.AcceptSuccess)
                    {
                        _dialogGiveFeedback.Dismiss();
                        _dialogGiveFeedback.Cleanup();
                        // The view model rebuilt the about-others section states in a new collection; they
                        // are applied before the pending section is forced open.
                        ViewModel.SectionsStatusAboutOthers.CollectionChanged += SectionStatus_CollectionChanged;
                        // Only the about-others collections are rebuilt here, with the pending
                        // section passed as open (true), whatever tab is current.
                        HandleListVisibility(ViewModel.SectionsDisplayedAboutOthers, ViewModel.SectionsStatusAboutOthers);
                        HandlePendingList(ViewModel.FeedbackPendingAboutOthers, FeedbackPendingAdapter.AdapterType.AboutOther,true);
                        HandleReceivedList(ViewModel.FeedbackSentAboutOthers, FeedbackAdapter.AdapterType.AboutOther);
                        HandleDeclineList(ViewModel.FeedbackDeclinedAboutOthers, FeedbackDeclineAdapter.AdapterType.AboutOther);
                    }
                    break;
                }
                case nameof(ViewModel.DeclineSuccess):
                {
                    //If have success, close dialog and update pending list
                    if (ViewModel.DeclineSuccess)
                    {
                        _declinedFeedbackDialog.Dismiss();
                        _declinedFeedbackDialog.Cleanup();
                        // The view model rebuilt the about-others section states in a new collection; they
                        // are applied before the pending section is forced open.
                        ViewModel.SectionsStatusAboutOthers.CollectionChanged += SectionStatus_CollectionChanged;
                        HandleListVisibility(ViewModel.SectionsDisplayedAboutOthers, ViewModel.SectionsStatusAboutOthers);
                        HandlePendingList(ViewModel.FeedbackPendingAboutOthers, FeedbackPendingAdapter.AdapterType.AboutOther,true);
                        HandleReceivedList(ViewModel.FeedbackSentAboutOthers, FeedbackAdapter.AdapterType.AboutOther);
                        HandleDeclineList(ViewModel.FeedbackDeclinedAboutOthers, FeedbackDeclineAdapter.AdapterType.AboutOther);
                    }
                    break;
                }
                    
            }
        }

        private void SetTranslation()
        {
            _waitingForResponse.Text = Translation.Instance.Translations["WAITING_RESPONSE"];
            _seeMoreText.Text = Translation.Instance.Translations["SEE_MORE_WAIT"];
            _listTwoTitle.Text = Translation.Instance.Translations["DECLINED_TITLE"];
        }

        //Handle the see more button
        private void UpdateSeeMoreText(bool isOpen)
        {
            // The pending text reads "see less" while the section is open and "see more" while it
            // is closed.
            _seeMoreText.Text = isOpen ? Translation.Instance.Translations["SEE_LESS_WAIT"] : Translation.Instance.Translations["SEE_MORE_WAIT"];
        }

        //Display the list in function of sections
        void HandleListVisibility(List<FeedbackStatusEnum> SectionsDisplayed, CustomObservableCollection<bool> SectionsStatus)
        {
            for (int i = 0; i < SectionsDisplayed.Count; i++)
            {
                switch (SectionsDisplayed[i])
                {
                    case FeedbackStatusEnum.Pending:
                        // Without a pending adapter there is nothing to show, so the whole pending
                        // section is hidden whatever the flag says.
                        if (_feedbackPendingAdapter != null)
                        {
                            _feedbackPendingAdapter.SetIsOpen(SectionsStatus[i]);
                            UpdateSeeMoreText(SectionsStatus[i]);
                            _waitingContainer.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _waitingContainer.Visibility = ViewStates.Gone;
                        }
                        break;
                    case FeedbackStatusEnum.Accepted:

                        // Animate the arrow and toggle the list only when the state differs from
                        // the last applied one. Repeated notifications with the same value then
                        // cause no flicker. _oldListOneStatus is set false with the collapsed
                        // arrow in OnCreateView.
                        if (SectionsStatus[i] != _oldListOneStatus)
                        {
                            if (_oldListOneStatus == true)
                            {
                                _listOneHeaderArrow.RotateView(-90, 90, true);
                                _listOneRecyclerView.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                _listOneHeaderArrow.RotateView(90, -90, true);
                                _listOneRecyclerView.Visibility = ViewStates.Visible;
                            }

                            _oldListOneStatus = SectionsStatus[i];
                        }



                        break;
                    case FeedbackStatusEnum.Declined:

                        // Same comparison as the second list, against the last state applied to
                        // the declined list.
                        if (SectionsStatus[i] != _oldListTwoStatus)
                        {
                            if (_oldListTwoStatus == true)
                            {
                                _listTwoHeaderArrow.RotateView(-90, 90, true);
                                _listTwoRecyclerView.Visibility = ViewStates.Gone;
                            }
                            else
                            {
                                _listTwoHeaderArrow.RotateView(90, -90, true);
                                _listTwoRecyclerView.Visibility = ViewStates.Visible;
                            }

                            _oldListTwoStatus = SectionsStatus[i];
                        }


                        break;
                }
            }


        }

        void HandleListVisibilityAfterFeedbackClicked(List<FeedbackStatusEnum> SectionsDisplayed, CustomObservableCollection<bool> SectionsStatus)
        {
            // Unlike HandleListVisibility, this applies each status directly without comparing it
            // to the last applied state, which it then records. It is used when the view is rebuilt.
            for (int i = 0; i < SectionsDisplayed.Count; i++)
            {
                // Pending is handled exactly as in HandleListVisibility.
                switch (SectionsDisplayed[i])
                {
                    case FeedbackStatusEnum.Pending:
                        if (_feedbackPendingAdapter != null)
                        {
                            _feedbackPendingAdapter.SetIsOpen(SectionsStatus[i]);
                            UpdateSeeMoreText(SectionsStatus[i]);
                            _waitingContainer.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _waitingContainer.Visibility = ViewStates.Gone;
                        }
                        break;
                    case FeedbackStatusEnum.Accepted:
                        // An open list is just made visible with no arrow animation; a closed one
                        // is hidden and its arrow rotated.
                        if (SectionsStatus[i])
                        {
                            _listOneRecyclerView.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _listOneHeaderArrow.RotateView(-90, 90, true);
                            _listOneRecyclerView.Visibility = ViewStates.Gone;
                        }
                        _oldListOneStatus = SectionsStatus[i];
                        break;
                    case FeedbackStatusEnum.Declined:

                        if (SectionsStatus[i])
                        {
                            _listTwoRecyclerView.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            _listTwoHeaderArrow.RotateView(-90, 90, true);
                            _listTwoRecyclerView.Visibility = ViewStates.Gone;
                        }
                        _oldListTwoStatus = SectionsStatus[i];
                        break;
                }
            }


        }

        /// <summary>
        /// Dispatches to HandleListVisibility with the current tab's displayed kinds and flags; a
        /// tab value outside the three cases changes nothing.
        /// </summary>
        private void CheckSectionStatus()
        {
            switch (ViewModel.FeedbackEnum)
            {
                case FeedbackEnum.AboutMe:
                    HandleListVisibility(ViewModel.SectionsDisplayedAboutMe, ViewModel.SectionsStatusAboutMe);
                    break;
                case FeedbackEnum.AboutOther:
                    HandleListVisibility(ViewModel.SectionsDisplayedAboutOthers, ViewModel.SectionsStatusAboutOthers);
                    break;
                case FeedbackEnum.AboutMyTeam:
                    HandleListVisibility(ViewModel.SectionsDisplayedAboutMyTeam, ViewModel.SectionsStatusAboutMyTeam);
                    break;
            }
        }


        #region Tab Layout
        //Handle the tab layout event
        public void ChangeTabEvent()
        {
            // Empty collections are the fallback when the tab matches no case, so each list then
            // shows as empty and hidden.
            CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback> pendingList = new CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback>();
            CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback> receivedList = new CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback>();
            CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback> declinedList = new CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback>();
            FeedbackPendingAdapter.AdapterType pendingAdapterType = FeedbackPendingAdapter.AdapterType.AboutMe;
            FeedbackAdapter.AdapterType adapterType = FeedbackAdapter.AdapterType.AboutMe;
            FeedbackDeclineAdapter.AdapterType adapterDeclineType = FeedbackDeclineAdapter.AdapterType.AboutMe;
            bool isOpen = false;
            // Default open state for the pending adapter, taken from the about-me flags; each tab
            // case below replaces it with its own first flag.
            if (ViewModel.SectionsStatusAboutMe != null && ViewModel.SectionsStatusAboutMe.Count > 0)
            {
                isOpen = ViewModel.SectionsStatusAboutMe[0];
            }


            switch (ViewModel.FeedbackEnum)
            {
                case FeedbackEnum.AboutMe:
                {
                    pendingList = ViewModel.FeedbackPendingAboutMe;
                    receivedList = ViewModel.FeedbackReceivedAboutMe;
                    declinedList = ViewModel.FeedbackDeclinedAboutMe;
                    pendingAdapterType = FeedbackPendingAdapter.AdapterType.AboutMe;
                    adapterType = FeedbackAdapter.AdapterType.AboutMe;
                    adapterDeclineType = FeedbackDeclineAdapter.AdapterType.AboutMe;
                    _listOneTitle.Text = Translation.Instance.Translations["RECEIVED_TITLE"];
                    if (ViewModel.SectionsStatusAboutMe != null && ViewModel.SectionsStatusAboutMe.Count > 0)
                    {
                        isOpen = ViewModel.SectionsStatusAboutMe[0];
                    }

                    // Removing before adding keeps one subscription, however many times the user
                    // switches back to this tab.
                    ViewModel.SectionsStatusAboutMe.CollectionChanged -= SectionStatus_CollectionChanged;
                    ViewModel.SectionsStatusAboutMe.CollectionChanged += SectionStatus_CollectionChanged;
                    break;
                }
                case FeedbackEnum.AboutOther:
                {
                    pendingList = ViewModel.FeedbackPendingAboutOthers;
                    receivedList = ViewModel.FeedbackSentAboutOthers;
                    declinedList = ViewModel.FeedbackDeclinedAboutOthers;
                    pendingAdapterType = FeedbackPendingAdapter.AdapterType.AboutOther;
                    adapterType = FeedbackAdapter.AdapterType.AboutOther;
                    adapterDeclineType = FeedbackDeclineAdapter.AdapterType.AboutOther;
                    // On this tab the second list holds feedback sent about others.
                    _listOneTitle.Text = Translation.Instance.Translations["SENT_TITLE"];
                    if (ViewModel.SectionsStatusAboutOthers != null && ViewModel.SectionsStatusAboutOthers.Count > 0)
                    {
                        isOpen = ViewModel.SectionsStatusAboutOthers[0];
                    }

                    ViewModel.SectionsStatusAboutOthers.CollectionChanged -= SectionStatus_CollectionChanged;
                    ViewModel.SectionsStatusAboutOthers.CollectionChanged += SectionStatus_CollectionChanged;
                    break;
                }
                case FeedbackEnum.AboutMyTeam:
                {
                    pendingList = ViewModel.FeedbackPendingAboutMyTeam;
                    receivedList = ViewModel.FeedbackRespondedAboutMyTeam;
                    declinedList = ViewModel.FeedbackDeclinedAboutMyTeam;
                    pendingAdapterType = FeedbackPendingAdapter.AdapterType.AboutMyTeam;
                    adapterType = FeedbackAdapter.AdapterType.AboutMyTeam;
                    adapterDeclineType = FeedbackDeclineAdapter.AdapterType.AboutMyTeam;
                    // On this tab the second list holds feedback already responded to about the
                    // team.
                    _listOneTitle.Text = Translation.Instance.Translations["RESPONDED_TITLE"];
                    if (ViewModel.SectionsStatusAboutMyTeam != null && ViewModel.SectionsStatusAboutMyTeam.Count > 0)
                    {
                        isOpen = ViewModel.SectionsStatusAboutMyTeam[0];
                    }

                    ViewModel.SectionsStatusAboutMyTeam.CollectionChanged -= SectionStatus_CollectionChanged;
                    ViewModel.SectionsStatusAboutMyTeam.CollectionChanged += SectionStatus_CollectionChanged;
                    break;
                }
            }

            HandlePendingList(pendingList, pendingAdapterType, isOpen);
            HandleReceivedList(receivedList, adapterType);
            HandleDeclineList(declinedList, adapterDeclineType);

            //Display the right view
            CheckSectionStatus();
        }

        //Init the list container
        void HandlePendingList(CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback> pendingList, FeedbackPendingAdapter.AdapterType adapterType,bool isOpen)
        {
            if (pendingList != null && pendingList.Count > 0)
            {
                // A new adapter is created on each call; its open state and the see-more text are
                // set from isOpen before it is attached.
                _feedbackPendingAdapter = new FeedbackPendingAdapter(pendingList, adapterType);
                _feedbackPendingAdapter.FeedbackClicked += Feedback_Click;
                _feedbackPendingAdapter.DeclineButtonClicked += DeclineFeedback_Click;
                _feedbackPendingAdapter.GiveButtonClicked += GiveFeedback_Click;
                _feedbackPendingAdapter.SetIsOpen(isOpen);
                UpdateSeeMoreText(isOpen);
                _pendingRecyclerView.SetAdapter(_feedbackPendingAdapter);

                //if there is no pending feedback, hide the container
                if (pendingList.Count == 0)
                {
                    _nbPendingFeedbackContainer.Visibility = ViewStates.Gone;
                }

                //if there is 1 pending feedback, hide the see more container
                if (pendingList.Count < 2)
                {
                    _seeMoreContainer.Visibility = ViewStates.Gone;
                }
                else
                {
                    _seeMoreContainer.Visibility = ViewStates.Visible;
                }

                _nbPendingFeeback.Text = pendingList.Count.ToString();

                _waitingContainer.Visibility = ViewStates.Visible;

            }
            else
            {
                _waitingContainer.Visibility = ViewStates.Gone;
            }


        }

        /// <summary>
        /// The dialog keeps the selected feedback so its send handler knows which Id to accept.
        /// </summary>
        private void GiveFeedback_Click(Shared.Entities.Model.Feedback.Feedback feedback)
        {
            _dialogGiveFeedback.Feedback = feedback;
            _dialogGiveFeedback.Show();
            Utils.ViewHelper.Init(_dialogGiveFeedback);
        }

        /// <summary>
        /// The decline dialog is told which feedback it handles and is given the feedback's
        /// receiver.
        /// </summary>
        private void DeclineFeedback_Click(Shared.Entities.Model.Feedback.Feedback feedback)
        {
            _declinedFeedbackDialog.Feedback = feedback;
            _declinedFeedbackDialog.SetUser(feedback.Receiver);
            _declinedFeedbackDialog.Show();

            Utils.ViewHelper.Init(_declinedFeedbackDialog);
        }

        /// <summary>
        /// Always attaches a fresh adapter. An empty or null list gets an adapter over an empty
        /// collection so rows from the previous tab disappear, and the header is hidden.
        /// </summary>
        void HandleReceivedList(CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback> receivedList, FeedbackAdapter.AdapterType adapterType)
        {
            if (receivedList != null && receivedList.Count > 0)
            {
                _feedbackAdapter = new FeedbackAdapter(receivedList, adapterType);
                // The handler is removed before it is added, on an adapter created just above.
                _feedbackAdapter.FeedbackClicked -= Feedback_Click;
                _feedbackAdapter.FeedbackClicked += Feedback_Click;
                _listOneRecyclerView.SetAdapter(_feedbackAdapter);
                _listOneHeader.Visibility = ViewStates.Visible;
            }
            else
            {
                _feedbackAdapter = new FeedbackAdapter(new CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback>(), adapterType);
                _feedbackAdapter.FeedbackClicked -= Feedback_Click;
                _feedbackAdapter.FeedbackClicked += Feedback_Click;
                _listOneRecyclerView.SetAdapter(_feedbackAdapter);
                _listOneHeader.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Declined counterpart of HandleReceivedList, with the same empty-list handling.
        /// </summary>
        void HandleDeclineList(CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback> declineList, FeedbackDeclineAdapter.AdapterType adapterType)
        {
            if (declineList != null && declineList.Count > 0)
            {
                _feedbackDeclinedAdapter = new FeedbackDeclineAdapter(declineList, adapterType);
                _feedbackDeclinedAdapter.FeedbackClicked -= Feedback_Click;
                _feedbackDeclinedAdapter.FeedbackClicked += Feedback_Click;
                _listTwoRecyclerView.SetAdapter(_feedbackDeclinedAdapter);
                _listTwoHeader.Visibility = ViewStates.Visible;
            }
            else
            {
                _feedbackDeclinedAdapter = new FeedbackDeclineAdapter(new CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback>(), adapterType);
                _feedbackDeclinedAdapter.FeedbackClicked -= Feedback_Click;
                _feedbackDeclinedAdapter.FeedbackClicked += Feedback_Click;
                _listTwoRecyclerView.SetAdapter(_feedbackDeclinedAdapter);
                _listTwoHeader.Visibility = ViewStates.Gone;
            }
        }
             

        //Listener on sections status change
        private void SectionStatus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
          // Any change to the subscribed open flags, from any tab's collection, reapplies the
          // current tab's states.
          CheckSectionStatus();
        }

        //Handle feedback items click
        private void Feedback_Click(Shared.Entities.Model.Feedback.Feedback feedback)
        {

            // The view model is told the selected feedback before the detail fragment is shown.
            ViewModel.FeedbackClicked(feedback);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.fragment_container, new FeedbackDetailFragment(), "FeedbackDetailFragment");
            // Added to the back stack so Back returns here; this fragment's view is then recreated
            // and OnCreateView reapplies section states because the adapters still exist.
            transaction.AddToBackStack("FeedbackDetailFragment");
            transaction.Commit();
        }
        #endregion
       

        [OnClick(Resource.Id.feedback_pending_view_more)]
        private void SeeMorePending_Click(object sender, EventArgs e)
        {
            UpdateSection(FeedbackStatusEnum.Pending);
        }

        [OnClick(Resource.Id.feedback_list_one_header)]
        private void ListOneHeader_Click(object sender, EventArgs e)
        {
            UpdateSection(FeedbackStatusEnum.Accepted);
        }

        [OnClick(Resource.Id.feedback_list_two_header)]
        private void ListTwoHeader_Click(object sender, EventArgs e)
        {
            UpdateSection(FeedbackStatusEnum.Declined);
        }

        /// <summary>
        /// Finds the index of the clicked section kind in the current tab's displayed list and
        /// hands it to the view model. For example, with [Pending, Accepted, Declined] a declined
        /// header click sends 2. The view then changes through SectionStatus_CollectionChanged; a
        /// kind that is not displayed does nothing.
        /// </summary>
        private void UpdateSection(FeedbackStatusEnum feedbackStatus)
        {

            switch (ViewModel.FeedbackEnum)
            {
                case FeedbackEnum.AboutMe:
                {
                    for (int i = 0; i < ViewModel.SectionsDisplayedAboutMe.Count; i++)
                    {
                        if (ViewModel.SectionsDisplayedAboutMe[i] == feedbackStatus)
                        {
                            ViewModel.UpdateSection(i);

                            return;
                        }
                    }

                    break;
                }
                case FeedbackEnum.AboutOther:
                {
                    for (int i = 0; i < ViewModel.SectionsDisplayedAboutOthers.Count; i++)
                    {
                        if (ViewModel.SectionsDisplayedAboutOthers[i] == feedbackStatus)
                        {
                            ViewModel.UpdateSection(i);

                            return;
                        }
                    }

                    break;
                }
                case FeedbackEnum.AboutMyTeam:
                {
                    for (int i = 0; i < ViewModel.SectionsDisplayedAboutMyTeam.Count; i++)
                    {
                        if (ViewModel.SectionsDisplayedAboutMyTeam[i] == feedbackStatus)
                        {
                            ViewModel.UpdateSection(i);

                            return;
                        }
                    }

                    break;
                }
            }
        }

        private void AccountHeader_MenuClicked(int position)
        {
            // Scrolls to the top before switching so the new tab's lists start under the header.
            _scrollView.SmoothScrollTo(0, 0);

            switch (position)
            {
                case 0:
                    ViewModel.FeedbackEnum = FeedbackEnum.AboutMe;
                    break;
                case 1:
                    ViewModel.FeedbackEnum = FeedbackEnum.AboutOther;

                    break;
                case 2:
                    ViewModel.FeedbackEnum = FeedbackEnum.AboutMyTeam;

                    break;
            }

            // Also runs for positions other than 0 to 2, rebuilding the lists of the unchanged
            // tab.
            ChangeTabEvent();
        }

        #region Listener

        private void OnFilterClick(int id)
        {
            // Maps each filter menu id to a view model sort order; other ids are ignored.
            switch (id)
            {
                case Resource.Id.popup_filter_rc:
                    ViewModel.OrderBy(OrderByEnum.ByDateDesc);
                    break;
                case Resource.Id.popup_filter_team_member:
                    ViewModel.OrderBy(OrderByEnum.ByNameAsc);
                    break;
                case Resource.Id.popup_filter_feedback:
                    ViewModel.OrderBy(OrderByEnum.Feedback);
                    break;
                case Resource.Id.popup_filter_category:
                    ViewModel.OrderBy(OrderByEnum.Category);
                    break;
                default:
                    break;
            }
        }

        private void OnBackButtonClick()
        {
            // Pops synchronously, returning to whatever fragment sits below on the back stack.
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        private void ScrollView_ScrollChange(object sender, NestedScrollView.ScrollChangeEventArgs e)
        {
            //Faire en sorte que le tab layout soit scrollé avec le recyclerview horizontal

            if (ViewModel.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                _stickyTabComponent.Visibility = ViewStates.Gone;
                return;
            }

            // A null threshold makes both comparisons below false, so the sticky tab cannot change
            // until a measurement succeeds.
            if (_stickyTabContainerHeight <= 0 || !_stickyTabContainerHeight.HasValue)
            {
                InitStickyTab();
            }

            // Past the threshold, the sticky bar takes the header tab bar's horizontal offset and
            // selected index before it appears, so the swap is seamless.
            if (e.ScrollY > _stickyTabContainerHeight && _stickyTabComponent.Visibility != ViewStates.Visible && _stickyTabContainerHeight.HasValue)
            {
                _stickyTabComponent.SetOffsetScrollView(_accountHeader.Tab.RecyclerViewScrollX);
                _stickyTabComponent.Visibility = ViewStates.Visible;
                _stickyTabComponent.UpdatePosition(_accountHeader.Tab.CurrentIndexPageSelected);
                _accountHeader.Tab.UpdatePosition(_accountHeader.Tab.CurrentIndexPageSelected);
            }
            else if (e.ScrollY < _stickyTabContainerHeight && _stickyTabComponent.Visibility == ViewStates.Visible)
            {
                _stickyTabComponent.UpdatePosition(_stickyTabComponent.CurrentIndexPageSelected);
                _accountHeader.Tab.UpdatePosition(_stickyTabComponent.CurrentIndexPageSelected);
                _accountHeader.SetOffsetScrollView(_stickyTabComponent.RecyclerViewScrollX);
                _stickyTabComponent.Visibility = ViewStates.Invisible;
            }
        }

        private void StickyTabComponent_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            InitStickyTab();

        }

        private void InitStickyTab()
        {
            // The threshold is the header tab bar's screen Y, minus the top bar height and the
            // status bar height. For example, 900 − 168 − 72 gives 660. The layout-change handler
            // is detached after this first measurement, so later retries come only from scrolling.
            if (_stickyTabContainerHeight <= 0 || !_stickyTabContainerHeight.HasValue)
            {
                int[] location = new int[2];
                _accountHeader.TabContainer.GetLocationOnScreen(location);

                _stickyTabContainerHeight = location[1] - _headerComponent.Height - Utils.ViewHelper.GetStatusBarHeight(Resources);

                _stickyTabComponent.LayoutChange -= StickyTabComponent_LayoutChange;

            }

            // A negative measurement, such as one taken before layout, keeps the sticky bar
            // invisible; the scroll handler measures again on the next scroll.
            if (_stickyTabContainerHeight < 0 || !_stickyTabContainerHeight.HasValue)
            {
                _stickyTabComponent.Visibility = ViewStates.Invisible;

            }
        }
        #endregion

    }
}
