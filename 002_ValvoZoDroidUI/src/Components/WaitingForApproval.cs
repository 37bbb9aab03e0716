using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Banner of something that waits for a decision: a clock, a title, the number of items
    /// waiting, what the decision is about (for an objective) and a remind button raised as
    /// RemindClicked. The person who asked sees "waiting for a response" and can remind; the
    /// manager who must decide sees "pending decision" and no remind button.
    /// </summary>
    public class WaitingForApproval : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.iv_waiting_for_approval_component_clock)]
        private ImageView _clockImage;

        [BindView(Resource.Id.tv_waiting_for_approval_component_text)]
        private TextView _title;

        [BindView(Resource.Id.cl_waiting_for_approval_component_notif_container)]
        private ConstraintLayout _notificationContainer;

        [BindView(Resource.Id.tv_waiting_for_approval_component_notif_number)]
        private TextView _notificationNumber;

        [BindView(Resource.Id.tv_waiting_for_approval_component_remind_button)]
        private TextView _remindButton;

        [BindView(Resource.Id.cl_waiting_for_approval_objective_status)]
        private ConstraintLayout _objectiveStatusContainer;

        [BindView(Resource.Id.tv_waiting_for_approval_objective)]
        private TextView _objectiveStatus;

        #endregion Variables

        #region Events

        public event RemindClickedHandler RemindClicked;

        public delegate void RemindClickedHandler();

        #endregion Events

        #region Constructor

        public WaitingForApproval(Context context) : base(context)
        {
            Init();
        }

        public WaitingForApproval(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public WaitingForApproval(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected WaitingForApproval(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_waiting_for_approval, this);
            Cheeseknife.Bind(this, view);
            _title.Text = Translation.Instance.Translations["WAITING_RESPONSE"];
            _remindButton.Text = Translation.Instance.Translations["REMIND"];
            _remindButton.Click += RemindButton_Click;
        }

        #endregion Init

        #region Action

        /// <summary>
        /// A null title keeps the current text and only restyles it; the size is in sp.
        /// </summary>
        public void SetTitle(string title, Color color, int textSize)
        {
            if (title != null)
            {
                _title.Text = title;
            }
            _title.SetTextColor(color);
            _title.TextSize = textSize;
        }

        public void SetTitleColor(Color color)
        {
            _title.SetTextColor(color);
        }

        /// <summary>
        /// The clock icon size in dp, e.g. 24 x 24.
        /// </summary>
        public void SetIconSize(int width, int height)
        {
            var metrics = Context.Resources.DisplayMetrics;
            _clockImage.LayoutParameters = new ViewGroup.LayoutParams(ViewHelper.ConvertDpToPixel(width, metrics), ViewHelper.ConvertDpToPixel(height, metrics));
        }

        public void SetRemindButtonTitle(string title)
        {
            _remindButton.Text = title;
        }

        public void SetRemindButtonVisibility(bool isVisible)
        {
            _remindButton.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The badge shows how many items wait; with none it is hidden.
        /// </summary>
        public void SetNotificationNumber(int number)
        {
            _notificationNumber.Text = number.ToString();
            _notificationContainer.Visibility = number > 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Names the change of the objective that waits for approval: its creation, an edit, a
        /// deletion or its completion. Any other status has nothing waiting and hides the label.
        /// </summary>
        public void SetObjectiveStatus(ObjectiveStatus status)
        {
            string key;
            switch (status)
            {
                case ObjectiveStatus.WaitingApproval:
                    key = "CREATED";
                    break;
                case ObjectiveStatus.ApprovedEdit:
                    key = "MODIFIED";
                    break;
                case ObjectiveStatus.ApprovedDelete:
                    key = "DELETED";
                    break;
                case ObjectiveStatus.WaitingAchievement:
                    key = "DONE";
                    break;
                default:
                    _objectiveStatusContainer.Visibility = ViewStates.Gone;
                    return;
            }
            _objectiveStatus.Text = Translation.Instance.Translations[key];
            _objectiveStatusContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The manager of a team member is the one who decides, so nothing is left to remind.
        /// </summary>
        public void SetIsDirectTeamDevelopmentPage()
        {
            _title.Text = Translation.Instance.Translations["PENDING_DECISION"];
            SetRemindButtonVisibility(false);
        }

        /// <summary>
        /// The banner on the account page and on an objective only tells that an answer is
        /// awaited; reminding is done from the target role page.
        /// </summary>
        public void SetIsMyAccountTargetRoleWaitingComponent()
        {
            SetRemindButtonVisibility(false);
        }

        #endregion Action

        #region CallBackListener

        private void RemindButton_Click(object sender, EventArgs e)
        {
            RemindClicked?.Invoke();
        }

        #endregion CallBackListener
    }
}
