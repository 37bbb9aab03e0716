/*
 * Orders objective statuses as Pending, Approved, Achieved, Archived, then Deleted, so an
 * ascending sort puts open objectives first and deleted ones last. For example, [Deleted, Pending,
 * Achieved] sorts to [Pending, Achieved, Deleted].
 */
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Utils.Comparers
{
    public class ObjectiveStatusComparer : System.Collections.Generic.IComparer<ObjectiveStatus>
    {
        public int Compare(ObjectiveStatus x, ObjectiveStatus y)
        {
            // Equal statuses, including two identical unranked ones, return 0 here, so each inner
            // switch need only list the other four.
            if (x == y) return 0;

            // Each outer case fixes x's position relative to y, and returning -1 puts x earlier.
            switch (x)
            {
                // Pending is first and precedes all four other ranked statuses.
                case ObjectiveStatus.Pending:
                    switch (y)
                    {
                        case ObjectiveStatus.Approved:
                        case ObjectiveStatus.Achieved:
                        case ObjectiveStatus.Deleted:
                        case ObjectiveStatus.Archived:
                            return -1;
                    }
                    // This break is reached only when y is unranked, falling through to the tie at
                    // the end.
                    break;
                // Approved is second: after Pending, before Achieved, Archived and Deleted.
                case ObjectiveStatus.Approved:
                    switch (y)
                    {
                        case ObjectiveStatus.Achieved:
                        case ObjectiveStatus.Deleted:
                        case ObjectiveStatus.Archived:
                            return -1;
                        case ObjectiveStatus.Pending:
                            return 1;
                    }
                    break;
                // Achieved is third: after Pending and Approved, before Archived and Deleted.
                case ObjectiveStatus.Achieved:
                    switch (y)
                    {
                        case ObjectiveStatus.Deleted:
                        case ObjectiveStatus.Archived:
                            return -1;
                        case ObjectiveStatus.Approved:
                        case ObjectiveStatus.Pending:
                            return 1;
                    }
                    break;
                // Archived is fourth, placed ahead of Deleted only.
                case ObjectiveStatus.Archived:
                    switch (y)
                    {
                        case ObjectiveStatus.Deleted:
                            return -1;
                        case ObjectiveStatus.Approved:
                        case ObjectiveStatus.Achieved:
                        case ObjectiveStatus.Pending:
                            return 1;
                    }
                    break;
                // Deleted is last, following every other ranked status.
                case ObjectiveStatus.Deleted:
                    switch (y)
                    {
                        case ObjectiveStatus.Pending:
                        case ObjectiveStatus.Approved:
                        case ObjectiveStatus.Achieved:
                        case ObjectiveStatus.Archived:
                            return 1;
                    }
                    break;
            }

            // ApprovedEdit, ApprovedDelete, WaitingAchievement and WaitingApproval are not ranked and
            // land here, tying with every status. ObjectiveHelper.MapStatus folds them into Pending
            // before comparison.
            return 0;
        }
    }
}
