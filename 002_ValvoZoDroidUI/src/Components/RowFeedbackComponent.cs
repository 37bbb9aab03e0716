/*
 * Inflates one feedback row, binds its views and exposes most of them publicly, so adapters can
 * set texts, images and the checkbox directly. The give and decline buttons stay private; their
 * taps come out as GiveButtonClicked and DeclineButtonClicked. AddElement only ever sets views to
 * Visible. A row reused for another item therefore keeps whatever earlier calls showed, unless the
 * caller hides those views itself.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// One feedback (or check-in) row: content and date are always shown; the other parts start
    /// hidden and each AddElement call shows the views of one part. The adapters fill the texts
    /// and images, and show the give/decline buttons themselves.
    /// </summary>
    public class RowFeedbackComponent : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// Each value names the set of views that AddElement makes visible. FeedbackWithRequestedBy
        /// and FeedbackExternalPendingAboutMyTeam share the same set.
        /// </summary>
        public enum FeedbackType
        {
            FeedbackExternal,
            FeedbackExternalPending,
            FeedbackExternalPendingAboutMyTeam,
            FeedbackForOtherTeamTab,
            FeedbackWithCheckBox,
            FeedbackWithObjective,
            FeedbackWithProject,
            FeedbackWithRequestedBy,
            FeedbackWithSender
        }

        /// <summary>
        /// Made visible only by FeedbackWithSender, together with SenderName and SenderRole.
        /// </summary>
        [BindView(Resource.Id.iv_feedback_accepted_sender)]
        public RoundedImageView TopImage;

        /// <summary>
        /// Made visible by FeedbackWithRequestedBy, FeedbackExternalPendingAboutMyTeam and
        /// FeedbackForOtherTeamTab.
        /// </summary>
        [BindView(Resource.Id.iv_account_feedback_received_pending_sender)]
        public RoundedImageView BottomImage;

        /// <summary>
        /// Made visible only by FeedbackForOtherTeamTab.
        /// </summary>
        [BindView(Resource.Id.iv_row_feedback_sent_for)]
        public RoundedImageView SentForImage;

        /// <summary>
        /// Shown by both FeedbackWithSender and FeedbackExternal; only the former also shows the
        /// role and top image.
        /// </summary>
        [BindView(Resource.Id.tv_account_feedback_received_sender_name)]
        public TextView SenderName;

        [BindView(Resource.Id.tv_account_feedback_received_sender_role)]
        public TextView SenderRole;

        [BindView(Resource.Id.tv_account_feedback_received_feedback_content)]
        public TextView Content;

        [BindView(Resource.Id.tv_account_feedback_received_date)]
        public TextView Date;

        /// <summary>
        /// Made visible by four types: FeedbackExternalPending, FeedbackExternalPendingAboutMyTeam,
        /// FeedbackWithRequestedBy and FeedbackForOtherTeamTab.
        /// </summary>
        [BindView(Resource.Id.tv_row_feedback_action)]
        public TextView FeedbackAction;

        [BindView(Resource.Id.tv_row_feedback_project_name)]
        public TextView ProjectName;

        [BindView(Resource.Id.tv_row_feedback_nb_objectives)]
        public TextView NbObjectives;

        /// <summary>
        /// AddElement(FeedbackWithCheckBox) shows this container, not the CheckBox inside it, so
        /// the CheckBox's own visibility comes from the layout.
        /// </summary>
        [BindView(Resource.Id.cl_row_feedback_checkbox_container)]
        public ConstraintLayout CheckBoxContainer;

        [BindView(Resource.Id.cb_account_feedback_received_check)]
        public CheckBox CheckBox;

        /// <summary>
        /// AddElement never touches this container; callers show it directly when the give and
        /// decline buttons are needed.
        /// </summary>
        [BindView(Resource.Id.cl_row_feedback_buttons)]
        public ConstraintLayout ButtonsContainer;

        [BindView(Resource.Id.bt_row_feedback_give)]
        private Button _giveButton;

        [BindView(Resource.Id.bt_row_feedback_decline)]
        private Button _declineButton;

        [BindView(Resource.Id.view_row_feedback_bottom_line)]
        public View BottomLine;

        #endregion Variables

        #region Events

        public delegate void GiveButtonClickedHandler();

        public delegate void DeclineButtonClickedHandler();

        public event GiveButtonClickedHandler GiveButtonClicked;

        public event DeclineButtonClickedHandler DeclineButtonClicked;

        #endregion Events

        #region Constructor

        public RowFeedbackComponent(Context context) : base(context)
        {
            Init();
        }

        public RowFeedbackComponent(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public RowFeedbackComponent(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected RowFeedbackComponent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            Inflate(Context, Resource.Layout.component_row_feedback, this);
            // Binds against the component itself, because Inflate with this as root attaches the
            // layout's views as its children.
            Cheeseknife.Bind(this, this);

            _giveButton.Text = Translation.Instance.Translations["GIVE"];
            _declineButton.Text = Translation.Instance.Translations["DECLINE"];

            // When nothing has subscribed, the ?.Invoke makes a tap do nothing. Each handler is
            // attached once, since every constructor calls Init once.
            _giveButton.Click += (sender, e) => GiveButtonClicked?.Invoke();
            _declineButton.Click += (sender, e) => DeclineButtonClicked?.Invoke();
        }

        /// <summary>
        /// Shows the views of one part of the row; parts already shown stay shown.
        /// </summary>
        public void AddElement(FeedbackType type)
        {
            // A type with no case changes nothing. For example, AddElement(FeedbackWithSender)
            // followed by AddElement(FeedbackWithProject) leaves TopImage, SenderName, SenderRole
            // and ProjectName all visible.
            switch (type)
            {
                case FeedbackType.FeedbackWithSender:
                    Show(TopImage, SenderName, SenderRole);
                    break;
                case FeedbackType.FeedbackExternal:
                    Show(SenderName);
                    break;
                case FeedbackType.FeedbackWithRequestedBy:
                case FeedbackType.FeedbackExternalPendingAboutMyTeam:
                    Show(BottomImage, FeedbackAction);
                    break;
                case FeedbackType.FeedbackExternalPending:
                    Show(FeedbackAction);
                    break;
                case FeedbackType.FeedbackForOtherTeamTab:
                    Show(BottomImage, SentForImage, FeedbackAction);
                    break;
                case FeedbackType.FeedbackWithObjective:
                    Show(NbObjectives);
                    break;
                case FeedbackType.FeedbackWithProject:
                    Show(ProjectName);
                    break;
                case FeedbackType.FeedbackWithCheckBox:
                    Show(CheckBoxContainer);
                    break;
            }
        }

        /// <summary>
        /// params lets each case pass one to three views. Setting Visibility on a null entry would
        /// throw.
        /// </summary>
        private static void Show(params View[] views)
        {
            foreach (var view in views)
            {
                view.Visibility = ViewStates.Visible;
            }
        }
    }
}
