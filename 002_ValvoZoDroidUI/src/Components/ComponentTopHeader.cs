/*
 * Account page header that turns taps into two events. Init inflates the layout, binds its views,
 * then builds one popup menu from the feedback_filter_menu resource, anchored to the more button.
 * A tap on the more button only opens that menu; MoreClicked fires once an item is picked and
 * carries that item's id. The setters restyle the back title and both icons, and can hide the more
 * button.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using PopupMenu = Android.Support.V7.Widget.PopupMenu;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Top bar of an account page: a back button with the name of the previous page, and a more
    /// button that opens the sort menu of the page and raises MoreClicked with the chosen item's
    /// id.
    /// </summary>
    public class ComponentTopHeader : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// Built once in Init and reused for every tap, so the menu's items stay the same for the
        /// life of the header.
        /// </summary>
        private PopupMenu _moreMenu;

        [BindView(Resource.Id.cl_component_top_header_back_container)]
        private ConstraintLayout _backContainer;

        [BindView(Resource.Id.iv_component_top_header_back_image)]
        private ImageView _backImage;

        [BindView(Resource.Id.tv_component_top_header_back_title)]
        private TextView _backTitle;

        [BindView(Resource.Id.cl_component_top_header_more_container)]
        private ConstraintLayout _moreContainer;

        [BindView(Resource.Id.iv_component_top_header_more_image)]
        private ImageView _moreImage;

        #endregion Variables

        #region Events

        public event BackButtonClickedHandler BackButtonClicked;

        public event MoreClickedHandler MoreClicked;

        public delegate void BackButtonClickedHandler();

        public delegate void MoreClickedHandler(int id);

        #endregion Events

        #region Constructor

        public ComponentTopHeader(Context context) : base(context)
        {
            Init();
        }

        public ComponentTopHeader(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentTopHeader(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentTopHeader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_top_header, this);
            Cheeseknife.Bind(this, view);

            // This must come after Bind, because _moreContainer, the anchor the menu opens from,
            // is a bound field. The ContextThemeWrapper applies popUpMenuStyle to the menu alone.
            _moreMenu = new PopupMenu(new ContextThemeWrapper(Context, Resource.Style.popUpMenuStyle), _moreContainer);
            // Fills the menu from the resource; the ids of its items are what MoreClicked later
            // passes on.
            _moreMenu.MenuInflater.Inflate(Resource.Menu.feedback_filter_menu, _moreMenu.Menu);

            _backContainer.Click += BackContainer_Click;
            _moreContainer.Click += MoreContainer_Click;
            _moreMenu.MenuItemClick += MoreMenu_MenuItemClick;
        }

        #endregion Init

        #region Action

        public void SetBackTitle(string title)
        {
            _backTitle.Text = title;
        }

        public void SetBackTitleColor(Color color)
        {
            _backTitle.SetTextColor(color);
        }

        public void SetTintBackImage(Color color)
        {
            // SetColorFilter replaces any tint set before, so the last call wins.
            _backImage.SetColorFilter(color);
        }

        public void SetTintMoreImage(Color color)
        {
            _moreImage.SetColorFilter(color);
        }

        /// <summary>
        /// The new image gets its colour right after it is set, so one call swaps both the icon and
        /// the tint.
        /// </summary>
        public void SetMoreImage(int drawable, Color color)
        {
            _moreImage.SetImageResource(drawable);
            _moreImage.SetColorFilter(color);
        }

        /// <summary>
        /// Gone takes the more button out of the layout, so the menu can no longer be opened; no
        /// method here shows it again.
        /// </summary>
        public void HideMoreContainer()
        {
            _moreContainer.Visibility = ViewStates.Gone;
        }

        #endregion Action

        #region CallBackListener

        private void BackContainer_Click(object sender, EventArgs e)
        {
            BackButtonClicked?.Invoke();
        }

        private void MoreContainer_Click(object sender, EventArgs e)
        {
            _moreMenu.Show();
        }

        private void MoreMenu_MenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            // The owner matches this id against the item ids in feedback_filter_menu.
            MoreClicked?.Invoke(e.Item.ItemId);
        }

        #endregion CallBackListener
    }
}
