/*
 * Sort choices, numbered 0 to 5 from ByDateAsc to Category.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum OrderByEnum { ByDateAsc, ByDateDesc, ByNameAsc, ByNameDesc, Feedback, Category }
}
