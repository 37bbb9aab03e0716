/*
 * Builds the section menu of an account page from one inflated layout. It has four tappable
 * blocks: development, feedback, assignments and business objectives. Construction inflates and
 * binds the views, sets the fixed titles and turns each block's click into its own parameterless
 * event. Callers then fill the development progress and description and the feedback count, and
 * choose which blocks show with a flags value. Setters can be called in any order and again later,
 * since each one overwrites only its own views.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// The list of account sections (development with its progress, feedback with its pending
    /// requests, assignments, business objectives) shown on a person's account page; a tap on a
    /// section raises its event.
    /// </summary>
    public class AccountSectionListComponent : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// The inflated layout that Cheeseknife binds the fields below from.
        /// </summary>
        private View _view;

        [BindView(Resource.Id.cl_my_account_menu_development)]
        private ConstraintLayout _developmentContainer;

        [BindView(Resource.Id.tv_my_account_menu_development_title)]
        private TextView _developmentTitle;

        [BindView(Resource.Id.pb_my_account_menu_development)]
        private ProgressBar _developmentProgressBar;

        [BindView(Resource.Id.tv_my_account_menu_development_pourcent)]
        private TextView _developmentPercent;

        [BindView(Resource.Id.tv_my_account_menu_development_goals_description)]
        private TextView _developmentDescription;

        [BindView(Resource.Id.cl_my_account_menu_feedbacks)]
        private ConstraintLayout _feedbackContainer;

        [BindView(Resource.Id.tv_my_account_menu_feedback_title)]
        private TextView _feedbackTitle;

        [BindView(Resource.Id.tv_my_account_menu_feedback_request_awaiting)]
        private TextView _feedbackDescription;

        [BindView(Resource.Id.cl_my_account_menu_assignments)]
        private ConstraintLayout _assignmentContainer;

        [BindView(Resource.Id.tv_my_account_menu_assignment_title)]
        private TextView _assignmentTitle;

        [BindView(Resource.Id.cl_my_account_menu_business_objective)]
        private ConstraintLayout _businessObjectiveContainer;

        [BindView(Resource.Id.tv_my_account_menu_business_objective_title)]
        private TextView _businessObjectiveTitle;

        #endregion Variables

        #region Events

        /// <summary>
        /// The four events carry no data, so a subscriber knows which section was tapped only by
        /// which event fired.
        /// </summary>
        public event DevelopmentClickedHandler DevelopmentClicked;

        public event FeedbackClickedHandler FeedbackClicked;

        public event AssignmentClickedHandler AssignmentClicked;

        public event BusinessObjectiveClickedHandler BusinessObjectiveClicked;

        public delegate void DevelopmentClickedHandler();

        public delegate void FeedbackClickedHandler();

        public delegate void AssignmentClickedHandler();

        public delegate void BusinessObjectiveClickedHandler();

        #endregion Events

        #region Constructor

        public AccountSectionListComponent(Context context) : base(context)
        {
            Init();
        }

        public AccountSectionListComponent(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public AccountSectionListComponent(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected AccountSectionListComponent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        /// <summary>
        /// Every constructor runs this, so the bound fields are set before any public setter can
        /// use them.
        /// </summary>
        private void Init()
        {
            _view = Inflate(Context, Resource.Layout.component_account_section_list, this);
            Cheeseknife.Bind(this, _view);
            // Titles are read once here, so a language change needs a new component.
            _developmentTitle.Text = Translation.Instance.Translations["DEVELOPMENT_TITLE"];
            _feedbackTitle.Text = Translation.Instance.Translations["FEEDBACKS_TITLE"];
            _assignmentTitle.Text = Translation.Instance.Translations["ASSIGNMENTS_TITLE"];
            _businessObjectiveTitle.Text = Translation.Instance.Translations["BUSINESS_OBJECTIVES"];
            // Each handler looks up the event when a tap happens, so subscribers added after
            // construction still get the tap. With no subscriber a tap does nothing.
            _developmentContainer.Click += (sender, e) => DevelopmentClicked?.Invoke();
            _feedbackContainer.Click += (sender, e) => FeedbackClicked?.Invoke();
            _assignmentContainer.Click += (sender, e) => AssignmentClicked?.Invoke();
            _businessObjectiveContainer.Click += (sender, e) => BusinessObjectiveClicked?.Invoke();
        }

        #endregion Init

        #region Public methods

        /// <summary>
        /// The bar and the text get the same number. Android keeps the bar within its range,
        /// default 0 to 100, but the text does not: 120 fills the bar and reads "120%".
        /// </summary>
        public void SetDevopmentPercent(int percent)
        {
            _developmentProgressBar.Progress = percent;
            _developmentPercent.Text = String.Format("{0}%", percent);
        }

        /// <summary>
        /// With 2 objectives done out of 5 predefined: "2 {OUT_OF} 5 {HAVE_BEEN_ACHIEVED}".
        /// </summary>
        public void SetDevelopmentDescription(int countObjectivesDone, int predefined)
        {
            // The order is count, "out of", total, "have been achieved". A total of 0 still
            // prints, e.g. "0 {OUT_OF} 0 …".
            _developmentDescription.Text = String.Format("{0} {1} {2} {3}",
                                                         countObjectivesDone,
                                                         Translation.Instance.Translations["OUT_OF"],
                                                         predefined,
                                                         Translation.Instance.Translations["HAVE_BEEN_ACHIEVED"]);
        }

        public void SetFeedbackDescription(int requested)
        {
            // The count comes first, then a space and the translated label, e.g. 3 gives "3
            // {MOBILE_PROFILE_FEEDBACK_STATS}".
            _feedbackDescription.Text = requested.ToString() + " " + Translation.Instance.Translations["MOBILE_PROFILE_FEEDBACK_STATS"];
        }

        /// <summary>
        /// Shows exactly the sections whose flag is set, e.g. Feedback | Assignment hides
        /// development and business objectives.
        /// </summary>
        public void SetVisibilitySections(MyAccountSectionEnum sections)
        {
            // Each block is decided on its own. Gone removes a block's space, so the visible
            // blocks close up. A later call replaces all four states.
            _developmentContainer.Visibility = sections.HasFlag(MyAccountSectionEnum.Development) ? ViewStates.Visible : ViewStates.Gone;
            _feedbackContainer.Visibility = sections.HasFlag(MyAccountSectionEnum.Feedback) ? ViewStates.Visible : ViewStates.Gone;
            _assignmentContainer.Visibility = sections.HasFlag(MyAccountSectionEnum.Assignment) ? ViewStates.Visible : ViewStates.Gone;
            _businessObjectiveContainer.Visibility = sections.HasFlag(MyAccountSectionEnum.BusinessObjective) ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion Public methods
    }
}
