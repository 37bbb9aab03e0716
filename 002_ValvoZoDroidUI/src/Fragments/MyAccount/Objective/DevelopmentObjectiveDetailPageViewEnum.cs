/*
 * Three detail-page views, numbered 0 to 2 by default declaration order.
 */
namespace ValvoZo.Droid.UI.Fragments.MyAccount.Objective
{
    enum DevelopmentObjectiveDetailPageViewEnum
    {
        Learning,
        Feedback,
        Comment
    }
}
