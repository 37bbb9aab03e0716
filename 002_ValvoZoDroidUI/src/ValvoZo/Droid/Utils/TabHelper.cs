using Android.Content.Res;
using Android.Graphics;

using ValvoZo.Droid.UI.Components;

namespace ValvoZo.Droid.Utils
{
    /// <summary>
    /// Colours of the account header tabs: on the pages about a team member (white header) the
    /// titles are dark and the underline blue; on the user's own pages (coloured header) both are
    /// white.
    /// </summary>
    public static class TabHelper
    {
        public static Color GetColorTextForPage(ComponentAccountHeaderStickyTab.Page page)
        {
            return IsTeamPage(page) ? ColorHelper.GreyishBrown : ColorHelper.White;
        }

        public static ColorStateList GetColorFooterForPage(ComponentAccountHeaderStickyTab.Page page)
        {
            return ColorStateList.ValueOf(IsTeamPage(page) ? ColorHelper.WaterBlueTwo : ColorHelper.White);
        }

        private static bool IsTeamPage(ComponentAccountHeaderStickyTab.Page page)
        {
            switch (page)
            {
                case ComponentAccountHeaderStickyTab.Page.DirectTeamDevelopmentPage:
                case ComponentAccountHeaderStickyTab.Page.DirectTeamFeedbackPage:
                case ComponentAccountHeaderStickyTab.Page.AssignmentManagerPage:
                case ComponentAccountHeaderStickyTab.Page.AssignmentTeamPage:
                    return true;
                default:
                    return false;
            }
        }
    }
}
