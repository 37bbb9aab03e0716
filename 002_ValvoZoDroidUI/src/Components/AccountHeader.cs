using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Header of an account page: the page title, the development progress on development pages,
    /// and the page's tab strip, whose tab taps it passes on as MenuClicked.
    /// </summary>
    public class AccountHeader : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.account_header_tab)]
        public ComponentAccountHeaderStickyTab Tab;

        /// <summary>
        /// Holds the tab strip; its place on screen tells the page when the sticky copy must show.
        /// </summary>
        [BindView(Resource.Id.cl_account_header_tab_1)]
        public ConstraintLayout TabContainer;

        [BindView(Resource.Id.progress_bar_view)]
        public ProgressBarView ProgressBarView;

        [BindView(Resource.Id.tv_account_header_title)]
        private TextView _title;

        [BindView(Resource.Id.cl_account_header_percentage)]
        private ConstraintLayout _percentageContainer;

        [BindView(Resource.Id.percent)]
        private TextView _percentage;

        #endregion Variables

        #region Events

        public event AccountHeaderMenuItemClickedHandler MenuClicked;

        public delegate void AccountHeaderMenuItemClickedHandler(int position);

        #endregion Events

        #region Constructor

        public AccountHeader(Context context) : base(context)
        {
            Init();
        }

        public AccountHeader(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public AccountHeader(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected AccountHeader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_account_header, this);
            Cheeseknife.Bind(this, view);
            Tab.MenuClicked += Tab_MenuClicked;
        }

        #endregion Init

        #region Action

        /// <summary>
        /// Sets the tabs of the page and its title, in the tab colour of the page.
        /// </summary>
        public void SetPage(ComponentAccountHeaderStickyTab.Page page)
        {
            Tab.SetPage(page);
            switch (page)
            {
                case ComponentAccountHeaderStickyTab.Page.DevelopmentPage:
                case ComponentAccountHeaderStickyTab.Page.DirectTeamDevelopmentPage:
                    _title.Text = Translation.Instance.Translations["DEVELOPMENT_TITLE"];
                    break;
                case ComponentAccountHeaderStickyTab.Page.FeedbackPage:
                case ComponentAccountHeaderStickyTab.Page.FeedbackPMPage:
                case ComponentAccountHeaderStickyTab.Page.DirectTeamFeedbackPage:
                    _title.Text = Translation.Instance.Translations["FEEDBACKS_TITLE"];
                    break;
                case ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage:
                    _title.Text = Translation.Instance.Translations["BUSINESS_OBJECTIVES"];
                    break;
            }
            _title.SetTextColor(TabHelper.GetColorTextForPage(page));
        }

        /// <summary>
        /// A manager looking at a team member's development sees the header on white, like the
        /// top header of that page.
        /// </summary>
        public void SetIsDirectTeamDevelopmentPage()
        {
            SetBackgroundColor(ColorHelper.White);
            _percentage.SetTextColor(ColorHelper.GreyishBrown);
        }

        /// <summary>
        /// Shows the share of development objectives done, e.g. 40 as "40%".
        /// </summary>
        public void SetPercentage(int percentage)
        {
            _percentageContainer.Visibility = ViewStates.Visible;
            _percentage.Text = $"{percentage}%";
        }

        public void SetOffsetScrollView(int offset)
        {
            Tab.SetOffsetScrollView(offset);
        }

        #endregion Action

        #region CallBackListener

        private void Tab_MenuClicked(int position)
        {
            MenuClicked?.Invoke(position);
        }

        #endregion CallBackListener
    }
}
