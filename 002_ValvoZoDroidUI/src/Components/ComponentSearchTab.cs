/*
 * Search category tab that only passes its taps on to the search screen. Init inflates the layout,
 * binds the title view and hooks its Click. A click then raises SearchTabClicked with no
 * arguments, so each listener must know which tab it subscribed to.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// One category tab of the search screen; a tap on it is raised as SearchTabClicked.
    /// </summary>
    public class ComponentSearchTab : ConstraintLayout
    {
        #region Variables

        /// <summary>
        /// Bound only to hear taps; this class never sets its text.
        /// </summary>
        [BindView(Resource.Id.tv_search_tab_component)]
        private TextView _title;

        #endregion Variables

        #region Events

        public event SearchTabClickedHandler SearchTabClicked;

        public delegate void SearchTabClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentSearchTab(Context context) : base(context)
        {
            Init();
        }

        public ComponentSearchTab(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentSearchTab(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentSearchTab(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_search_tab, this);
            Cheeseknife.Bind(this, view);
            // Only the title's Click is hooked, so a tap counts only when it lands on that view.
            _title.Click += Title_Click;
        }

        #endregion Init

        #region CallBackListener

        private void Title_Click(object sender, EventArgs e)
        {
            // Does nothing when no screen has subscribed.
            SearchTabClicked?.Invoke();
        }

        #endregion CallBackListener
    }
}
