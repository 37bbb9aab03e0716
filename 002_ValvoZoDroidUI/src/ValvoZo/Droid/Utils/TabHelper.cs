using Android.Content.Res;
using Android.Graphics;

using ValvoZo.Droid.UI.Components;

namespace ValvoZo.Droid.Utils
{
    /// <summary>
    /// Colours of the account tabs. Own pages sit on the dark account header and use white; the
    /// pages seen by a manager (direct team, assignment manager and team) sit on a white header
    /// and use greyish brown, with an ocean blue underline under the selected tab.
    /// </summary>
    public static class TabHelper
    {
        public static Color GetColorTextForPage(ComponentAccountHeaderStickyTab.Page page)
        {
            return IsManagerPage(page) ? ColorHelper.GreyishBrown : ColorHelper.White;
        }

        public static ColorStateList GetColorFooterForPage(ComponentAccountHeaderStickyTab.Page page)
        {
            return ColorStateList.ValueOf(IsManagerPage(page) ? ColorHelper.OceanBlue : ColorHelper.White);
        }

        private static bool IsManagerPage(ComponentAccountHeaderStickyTab.Page page)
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
