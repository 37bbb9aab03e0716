/*
 * Five top-level views numbered by declaration order, Home = 0 to Account = 4.
 */
namespace ValvoZo.Shared.Model
{
    public enum ViewTypeEnum
    {
        Home,
        Search,
        Feedbacks,
        Notification,
        Account
    }
}
