/*
 * Drives the assessments tab of an assignment page as a passive view: the owner calls setup
 * methods, shows or hides parts and listens to six click events that carry no data. Init inflates
 * the layout, binds the annotated fields, gives both lists a vertical layout manager, turns both
 * arrows to the open angle and wires each click to its event. A pending request replaces the
 * request and spontaneous buttons until HideAssessmentRequestedContainer brings the request button
 * back, except on the assignment team page. The received and declined sections keep their open
 * flag here; the Show methods respect it and the Handle methods replace it with ViewHelper's
 * result. SetAssignment should come before SetAssessmentRequest, because the request falls back to
 * the assignment's manager.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;
using ValvoZo.Droid.UI.Adapter.Assignment;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Components.Assignments
{
    /// <summary>
    /// Assessments tab of an assignment: the request area (request button, spontaneous give
    /// button, or the pending request with its person and text, and give/decline for the
    /// assignment manager), then the collapsible received and declined lists. As in
    /// ComponentAssignmentObjective, a section tap only raises its event; the view model's section
    /// state comes back through Handle*SectionVisibility.
    /// </summary>
    public class ComponentAssignmentAssessment : ConstraintLayout
    {
        #region Variables

        private View _view;

        /// <summary>
        /// These adapters are public fields for the owner to hold; nothing in this class reads or
        /// assigns them.
        /// </summary>
        public ProjectAssessmentAdapter ReceivedAdapter;
        public ProjectAssessmentAdapter DeclinedAdapter;

        private Shared.Entities.Model.Assignment.Assignment _assignment;

        /// <summary>
        /// The assignment manager gives assessments and never asks for one.
        /// </summary>
        private bool _isAssignmentTeamPage;

        /// <summary>
        /// Both sections start open, matching the arrows rotated to -90 in Init; only the Handle
        /// methods change these flags.
        /// </summary>
        private bool _receivedOpen = true;
        private bool _declinedOpen = true;

        /// <summary>
        /// Cheeseknife.Bind fills every annotated field in Init, so each id must exist in
        /// component_assignment_detail_assessment and the fields are null before binding.
        /// </summary>
        [BindView(Resource.Id.rv_project_detail_assessment_received)]
        public RecyclerView ReceivedRecyclerView;

        [BindView(Resource.Id.rv_project_detail_assessment_declined)]
        public RecyclerView DeclinedRecyclerView;

        [BindView(Resource.Id.tv_project_detail_assessment_button_request_assessment)]
        private TextView _requestButton;

        [BindView(Resource.Id.bt_project_detail_assessment_button_give_spontaneous)]
        private Button _giveSpontaneousButton;

        [BindView(Resource.Id.cl_project_detail_assessment_requested)]
        private ConstraintLayout _requestedContainer;

        [BindView(Resource.Id.tv_project_detail_assessment_waiting_sent_to)]
        private TextView _requestedTitle;

        [BindView(Resource.Id.iv_project_detail_assessment_assignment_manager)]
        private RoundedImageView _requestedPersonImage;

        [BindView(Resource.Id.tv_project_detail_assessment_assignment_manager_label)]
        private TextView _requestedPersonName;

        [BindView(Resource.Id.tv_project_detail_assessment_assignment_manager_role)]
        private TextView _requestedPersonRole;

        [BindView(Resource.Id.tv_project_detail_assessment_waiting_description)]
        private TextView _requestedDescription;

        [BindView(Resource.Id.bt_project_detail_assessment_waiting_accept)]
        private Button _giveButton;

        [BindView(Resource.Id.bt_project_detail_assessment_waiting_decline)]
        private Button _declineButton;

        [BindView(Resource.Id.cl_project_detail_assessment_received_container)]
        private ConstraintLayout _receivedContainer;

        [BindView(Resource.Id.tv_project_detail_assessment_received_title)]
        private TextView _receivedTitle;

        [BindView(Resource.Id.iv_project_detail_assessment_received_image)]
        private ImageView _receivedExpandImage;

        [BindView(Resource.Id.view_project_detail_assessment_received_separator)]
        private View _receivedSeparator;

        [BindView(Resource.Id.cl_project_detail_assessment_declined_container)]
        private ConstraintLayout _declinedContainer;

        [BindView(Resource.Id.tv_project_detail_assessment_declined_title)]
        private TextView _declinedTitle;

        [BindView(Resource.Id.iv_project_detail_assessment_declined_image)]
        private ImageView _declinedExpandImage;

        #endregion Variables

        #region Events

        /// <summary>
        /// None of these events carries data; each is raised by exactly one click handler in
        /// InitListener.
        /// </summary>
        public event RequestClickedHandler RequestClicked;

        public event GiveClickedHandler GiveClicked;

        public event DeclineClickedHandler DeclineClicked;

        public event GiveSpontaneousHandler GiveSpontaneous;

        public event ReceivedContainerClickedHandler ReceivedContainerClicked;

        public event DeclinedContainerClickedHandler DeclinedContainerClicked;

        public delegate void RequestClickedHandler();

        public delegate void GiveClickedHandler();

        public delegate void DeclineClickedHandler();

        public delegate void GiveSpontaneousHandler();

        public delegate void ReceivedContainerClickedHandler();

        public delegate void DeclinedContainerClickedHandler();

        #endregion Events

        #region Constructor

        /// <summary>
        /// Every constructor runs Init, so the bound fields, labels and click handlers are ready
        /// once the object exists.
        /// </summary>
        public ComponentAssignmentAssessment(Context context) : base(context)
        {
            Init();
        }

        public ComponentAssignmentAssessment(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentAssignmentAssessment(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentAssignmentAssessment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            // Inflating with this as the root attaches the layout's children to this
            // ConstraintLayout, which is why binding against _view finds them.
            _view = Inflate(Context, Resource.Layout.component_assignment_detail_assessment, this);
            // Binding must come before the loop and the other Init steps, which all use bound
            // fields.
            Cheeseknife.Bind(this, _view);
            foreach (var recyclerView in new[] { ReceivedRecyclerView, DeclinedRecyclerView })
            {
                recyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
                // With nested scrolling off, the list does not dispatch nested scroll events to a
                // nested-scrolling parent.
                recyclerView.NestedScrollingEnabled = false;
            }
            // Each arrow goes from 0 to -90 degrees, the angle that goes with the open flags
            // starting at true.
            ViewHelper.RotateView(_receivedExpandImage, 0f, -90f, false);
            ViewHelper.RotateView(_declinedExpandImage, 0f, -90f, false);
            // Labels are read once from Translation.Instance, so they keep the text they had at
            // construction.
            SetTranslationLabel();
            InitListener();
        }

        private void SetTranslationLabel()
        {
            _requestButton.Text = Translation.Instance.Translations["ASSESSMENT_REQUEST"];
            _giveSpontaneousButton.Text = Translation.Instance.Translations["GIVE_ASSESSMENT_TITLE"];
            _giveButton.Text = Translation.Instance.Translations["GIVE"];
            _declineButton.Text = Translation.Instance.Translations["DECLINE"];
            _receivedTitle.Text = Translation.Instance.Translations["RECEIVED_TITLE"];
            _declinedTitle.Text = Translation.Instance.Translations["DECLINED_TITLE"];
        }

        private void InitListener()
        {
            // Each handler uses ?.Invoke, so a click with no subscriber does nothing.
            _requestButton.Click += (sender, e) => RequestClicked?.Invoke();
            _giveSpontaneousButton.Click += (sender, e) => GiveSpontaneous?.Invoke();
            _giveButton.Click += (sender, e) => GiveClicked?.Invoke();
            _declineButton.Click += (sender, e) => DeclineClicked?.Invoke();
            _receivedContainer.Click += (sender, e) => ReceivedContainerClicked?.Invoke();
            _declinedContainer.Click += (sender, e) => DeclinedContainerClicked?.Invoke();
        }

        /// <summary>
        /// Kept for the pending request: a request not yet addressed to anyone is shown as sent to
        /// the assignment manager.
        /// </summary>
        public void SetAssignment(Shared.Entities.Model.Assignment.Assignment assignment)
        {
            // A null assignment is accepted; SetAssessmentRequest then has no fallback person.
            _assignment = assignment;
        }

        public void SetIsAssignmentTeamPage()
        {
            // The flag must be set before HideAssessmentRequestedContainer runs, since that method
            // reads it to keep the request button hidden.
            _isAssignmentTeamPage = true;
            _requestButton.Visibility = ViewStates.Gone;
            SetManagerLook();
        }

        public void SetIsDirectTeamPage()
        {
            // The direct team page takes the manager colours but leaves the request button and
            // _isAssignmentTeamPage as they were.
            SetManagerLook();
        }

        /// <summary>
        /// Manager pages use dark titles on a light background, as the assignment header does.
        /// </summary>
        private void SetManagerLook()
        {
            _requestedTitle.SetTextColor(ColorHelper.GreyishBrown);
            _receivedTitle.SetTextColor(ColorHelper.GreyishBrown);
            _declinedTitle.SetTextColor(ColorHelper.GreyishBrown);
        }

        #endregion Init

        #region Request

        public void ShowGiveSpontaneousButton()
        {
            // This only shows the button; within this class, only SetAssessmentRequest hides it
            // again.
            _giveSpontaneousButton.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Shows the pending request in place of the request button. The assignment manager sees
        /// who asked, with give and decline; anyone else sees to whom the request was sent.
        /// </summary>
        public void SetAssessmentRequest(AssessmentAssignment assessmentRequest, AccountViewTypeEnum accountView)
        {
            // A null request changes nothing, so an earlier request stays on screen until
            // HideAssessmentRequestedContainer is called.
            if (assessmentRequest == null)
                return;

            // Only the AssignmentTeam value counts as the manager; every other AccountViewTypeEnum
            // value gets the requester's view.
            bool isAssignmentManager = accountView == AccountViewTypeEnum.AssignmentTeam;
            // The ?? binds tighter than ?:, so the fallback applies only to the non-manager
            // branch. Example: a non-manager request with Emitter null and _assignment.Manager set
            // shows the manager; with both null, person is null.
            User person = isAssignmentManager ? assessmentRequest.Creator : assessmentRequest.Emitter ?? _assignment?.Manager;

            _requestButton.Visibility = ViewStates.Gone;
            _giveSpontaneousButton.Visibility = ViewStates.Gone;
            _requestedContainer.Visibility = ViewStates.Visible;
            _requestedTitle.Text = isAssignmentManager ? Translation.Instance.Translations["FEEDBACKS_REQUEST_BY"] : Translation.Instance.Translations["DEMAND_SEND_TO"];
            // When person is null, both parts interpolate to empty and the name becomes a single
            // space.
            _requestedPersonName.Text = $"{person?.FirstName} {person?.LastName}";
            _requestedPersonRole.Text = person?.Role;
            GlideUtils.LoadUserImageWithGlide(Context, person?.Image, _requestedPersonImage);
            _requestedDescription.Text = assessmentRequest.RequestContent;
            // Give and decline are set both ways, so the buttons match this call's view type
            // whatever an earlier call showed.
            _giveButton.Visibility = isAssignmentManager ? ViewStates.Visible : ViewStates.Gone;
            _declineButton.Visibility = isAssignmentManager ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The request has been answered or declined: the request button comes back, except for
        /// the assignment manager.
        /// </summary>
        public void HideAssessmentRequestedContainer()
        {
            // The spontaneous button is not restored here; only ShowGiveSpontaneousButton shows
            // it.
            _requestedContainer.Visibility = ViewStates.Gone;
            if (!_isAssignmentTeamPage)
            {
                _requestButton.Visibility = ViewStates.Visible;
            }
        }

        #endregion Request

        #region Sections

        public void ShowReceivedContainer()
        {
            _receivedContainer.Visibility = ViewStates.Visible;
            // The list follows _receivedOpen, so a section collapsed earlier stays collapsed when
            // shown again.
            ReceivedRecyclerView.Visibility = _receivedOpen ? ViewStates.Visible : ViewStates.Gone;
            // Only the received section has a separator; ShowDeclinedContainer shows just the
            // container and the list.
            _receivedSeparator.Visibility = ViewStates.Visible;
        }

        public void ShowDeclinedContainer()
        {
            _declinedContainer.Visibility = ViewStates.Visible;
            DeclinedRecyclerView.Visibility = _declinedOpen ? ViewStates.Visible : ViewStates.Gone;
        }

        public void HandleReceivedSectionVisibility(bool visibility)
        {
            // ViewHelper gets the requested state, the stored flag, the arrow and the list; its
            // return value becomes the flag that ShowReceivedContainer reads.
            _receivedOpen = ViewHelper.HandleSectionVisibility(visibility, _receivedOpen, _receivedExpandImage, ReceivedRecyclerView);
        }

        public void HandleDeclinedSectionVisibility(bool visibility)
        {
            // Same pattern as the received section, with the declined arrow, list and flag.
            _declinedOpen = ViewHelper.HandleSectionVisibility(visibility, _declinedOpen, _declinedExpandImage, DeclinedRecyclerView);
        }

        #endregion Sections
    }
}
