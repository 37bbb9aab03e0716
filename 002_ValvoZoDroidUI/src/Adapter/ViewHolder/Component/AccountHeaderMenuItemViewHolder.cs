/*
 * Draws one tab of an account header menu and marks whether it is the current tab. Its views are
 * BindView fields filled by Cheeseknife.Bind, and a tap reports the holder's AdapterPosition
 * through MenuClicked. Init records the page, and through IsDirectTeam the page decides whether
 * the current-tab mark is the underline or the footer image; Init then calls UpdateButton. Later
 * UpdateButton calls switch only that mark, the title typeface and its alpha, so Init must run
 * first.
 */
using System;
using Android.Support.V7.Widget;
using CheeseBind;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Components;
using Android.Graphics;
using Plugin.CurrentActivity;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.Component.AccountHeaderMenuItemViewHolder;
using ValvoZo.Droid.Utils;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Component
{
    public class AccountHeaderMenuItemViewHolder : RecyclerView.ViewHolder
    {
        #region Callback
        public delegate void AccountHeaderMenuItemClickedHandler(int position);
        public event AccountHeaderMenuItemClickedHandler MenuClicked;
        #endregion

        [BindView(Resource.Id.account_header_holder_title)]
        public TextView Title;

        [BindView(Resource.Id.account_header_holder_footer)]
        public ImageView Footer;

        [BindView(Resource.Id.account_header_holder_button_line_view)]
        public View UnderLine;

        ComponentAccountHeaderStickyTab.Page _page;

        /// <summary>
        /// True only for the three direct-team and manager pages listed; every other page,
        /// including any not listed, gets false and so uses the footer as its mark.
        /// </summary>
        private bool IsDirectTeam
        {
            get
            {
                switch (_page)
                {
                    case ComponentAccountHeaderStickyTab.Page.DevelopmentPage:
                    case ComponentAccountHeaderStickyTab.Page.FeedbackPage:
                    case ComponentAccountHeaderStickyTab.Page.FeedbackPMPage:
                    case ComponentAccountHeaderStickyTab.Page.SavedDocumentPage:
                    case ComponentAccountHeaderStickyTab.Page.LearningPage:
                    case ComponentAccountHeaderStickyTab.Page.AssignmentPage:
                    case ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage:
                        return false;
                    case ComponentAccountHeaderStickyTab.Page.DirectTeamDevelopmentPage:
                    case ComponentAccountHeaderStickyTab.Page.DirectTeamFeedbackPage:
                    case ComponentAccountHeaderStickyTab.Page.AssignmentManagerPage:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Both typefaces are built when the holder is created, from fonts loaded through the
        /// current activity's resources, so an activity must be current at that point.
        /// </summary>
        Typeface _selectedTypeface = Typeface.Create(CrossCurrentActivity.Current.Activity.Resources.GetFont(Resource.Font.cgsans_bold), TypefaceStyle.Bold);
        Typeface _unSelectedTypeface = Typeface.Create(CrossCurrentActivity.Current.Activity.Resources.GetFont(Resource.Font.cgsans_regular), TypefaceStyle.Normal);

        public AccountHeaderMenuItemViewHolder(View itemView) : base(itemView)
        {
            // Fills Title, Footer and UnderLine from ItemView; these fields stay null until this
            // call runs.
            Cheeseknife.Bind(this, ItemView);

            ItemView.Click += ItemView_Click;
        }

        void ItemView_Click(object sender, EventArgs e)
        {
            MenuClicked?.Invoke(AdapterPosition);
        }

        public void SetVisibilityFooter(bool visible)
        {
            Footer.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void Init(String title, bool isCurrent, ComponentAccountHeaderStickyTab.Page page)
        {
            _page = page;

            Title.Text = title;
            Title.SetTextColor(TabHelper.GetColorTextForPage(page));

            // Direct-team pages show the tinted underline and hide the footer, and other pages do
            // the reverse; UpdateButton then hides the page's mark again if this tab is not
            // current.
            if (IsDirectTeam)
            {
                UnderLine.Visibility = ViewStates.Visible;
                UnderLine.BackgroundTintList = TabHelper.GetColorFooterForPage(page);
                Footer.Visibility = ViewStates.Gone;
            }
            else
            {
                UnderLine.Visibility = ViewStates.Gone;
                Footer.Visibility = ViewStates.Visible;
            }


            UpdateButton(isCurrent);
        }

        /// <summary>
        /// Selected tabs get the bold typeface at full opacity, others get the regular one at 0.4
        /// alpha; only the mark that IsDirectTeam picks is toggled, so the other mark stays as Init
        /// left it.
        /// </summary>
        public void UpdateButton(bool isCurrent)
        {
            if (isCurrent)
            {
                if (IsDirectTeam)
                {
                    UnderLine.Visibility = ViewStates.Visible;
                }
                else
                {
                    Footer.Visibility = ViewStates.Visible;
                }
                Title.Typeface = _selectedTypeface;
                Title.Alpha = 1f;
            }
            else
            {
                if (IsDirectTeam)
                {
                    UnderLine.Visibility = ViewStates.Gone;
                }
                else
                {
                    Footer.Visibility = ViewStates.Gone;
                }
                Title.Alpha = 0.4f;
                Title.Typeface = _unSelectedTypeface;
            }
        }
    }
}
