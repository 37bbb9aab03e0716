using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using CheeseBind;
using ValvoZo.Droid.UI.Adapter.Component;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Horizontal tab strip of an account page. It is used twice on a page: inside the account
    /// header and as the copy that sticks under the top header while the page scrolls, so both
    /// hand over the selected tab and the scroll offset. Pages with fixed tabs get them from
    /// SetPage; the others set them with SetMenuList.
    /// </summary>
    public class ComponentAccountHeaderStickyTab : ConstraintLayout
    {
        public enum Page
        {
            DevelopmentPage,
            DirectTeamDevelopmentPage,
            FeedbackPage,
            FeedbackPMPage,
            DirectTeamFeedbackPage,
            BusinessObjectivePage,
            AssignmentPage,
            AssignmentManagerPage,
            AssignmentTeamPage,
            LearningPage,
            SavedDocumentPage
        }

        #region Variables

        private List<string> _menuList = new List<string>();

        private AccountHeaderMenuItemAdapter _adapter;

        [BindView(Resource.Id.rv_account_header_tab_container_sticky_tab)]
        private RecyclerView _recyclerView;

        #endregion Variables

        #region Events

        public event AccountHeader.AccountHeaderMenuItemClickedHandler MenuClicked;

        #endregion Events

        #region Constructor

        public ComponentAccountHeaderStickyTab(Context context) : base(context)
        {
            Init();
        }

        public ComponentAccountHeaderStickyTab(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentAccountHeaderStickyTab(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentAccountHeaderStickyTab(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_account_header_sticky_tab, this);
            Cheeseknife.Bind(this, view);
            _recyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
        }

        #endregion Init

        #region Action

        /// <summary>
        /// The index of the selected tab; the first tab until one is chosen.
        /// </summary>
        public int CurrentIndexPageSelected => _adapter?.CurrentPosition ?? 0;

        /// <summary>
        /// How far the strip is scrolled horizontally, in pixels.
        /// </summary>
        public int RecyclerViewScrollX => _recyclerView.ComputeHorizontalScrollOffset();

        /// <summary>
        /// Scrolls the strip to the offset read from the other copy of the tab bar.
        /// </summary>
        public void SetOffsetScrollView(int offset)
        {
            _recyclerView.ScrollBy(offset - RecyclerViewScrollX, 0);
        }

        /// <summary>
        /// Pages with fixed tabs get their labels here, in the order of the view model's enum
        /// that the page casts the tab index to (DevelopmentEnum, FeedbackEnum). Other pages keep
        /// the labels given by SetMenuList and only change their colours.
        /// </summary>
        public void SetPage(Page page)
        {
            switch (page)
            {
                case Page.DevelopmentPage:
                case Page.DirectTeamDevelopmentPage:
                    SetMenuList(new List<string> { Translation.Instance.Translations["OBJECTIVES"], Translation.Instance.Translations["VALUES"], Translation.Instance.Translations["CHECK_IN"] }, page);
                    break;
                case Page.FeedbackPage:
                case Page.DirectTeamFeedbackPage:
                    SetMenuList(new List<string> { Translation.Instance.Translations["ABOUT_ME"], Translation.Instance.Translations["ABOUT_OTHERS"] }, page);
                    break;
                case Page.FeedbackPMPage:
                    SetMenuList(new List<string> { Translation.Instance.Translations["ABOUT_ME"], Translation.Instance.Translations["ABOUT_OTHERS"], Translation.Instance.Translations["ABOUT_MY_TEAM"] }, page);
                    break;
                default:
                    SetMenuList(_menuList, page);
                    break;
            }
        }

        /// <summary>
        /// Shows the given tabs. The selected index is kept when it still names a tab, so a reload
        /// of the same list does not move the selection; otherwise the first tab is selected.
        /// </summary>
        public void SetMenuList(List<string> menuList, Page page)
        {
            var position = CurrentIndexPageSelected < menuList.Count ? CurrentIndexPageSelected : 0;
            if (_adapter != null)
            {
                _adapter.MenuClicked -= Adapter_MenuClicked;
            }
            _menuList = menuList;
            _adapter = new AccountHeaderMenuItemAdapter(_menuList, page) { CurrentPosition = position };
            _adapter.MenuClicked += Adapter_MenuClicked;
            _recyclerView.SetAdapter(_adapter);
        }

        /// <summary>
        /// Selects a tab without raising MenuClicked, e.g. to match the other copy of the tab bar.
        /// </summary>
        public void UpdatePosition(int position)
        {
            if (_adapter != null)
            {
                _adapter.CurrentPosition = position;
                _recyclerView.ScrollToPosition(position);
            }
        }

        #endregion Action

        #region CallBackListener

        /// <summary>
        /// The adapter has already selected the tab, so subscribers reading
        /// CurrentIndexPageSelected see the new one.
        /// </summary>
        private void Adapter_MenuClicked(int position)
        {
            MenuClicked?.Invoke(position);
        }

        #endregion CallBackListener
    }
}
