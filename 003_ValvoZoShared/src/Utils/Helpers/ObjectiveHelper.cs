using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Utils.Helpers
{
    public static class ObjectiveHelper
    {
        /// <summary>
        /// Folds the waiting states (the pending ones of the assignment and business lists) into
        /// Pending so ObjectiveStatusComparer can rank them. Every other status passes through unchanged.
        /// </summary>
        public static ObjectiveStatus MapStatus(ObjectiveStatus status)
        {
            var statusToSet = status;

            switch (status)
            {
                case ObjectiveStatus.ApprovedEdit:
                case ObjectiveStatus.ApprovedDelete:
                case ObjectiveStatus.WaitingAchievement:
                case ObjectiveStatus.WaitingApproval:
                    statusToSet = ObjectiveStatus.Pending;
                    break;
            }

            return statusToSet;
        }
    }
}
