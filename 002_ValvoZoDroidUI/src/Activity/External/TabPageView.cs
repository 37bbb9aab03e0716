/*
 * Two tab pages of an external view: News (0) and Jobs (1).
 */
namespace ValvoZo.Droid.UI.Activity.External
{

    public enum TabPageView
    {
        News,
        Jobs,
    }
}
