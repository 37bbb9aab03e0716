using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Utils.Helpers
{
    public static class ObjectiveHelper
    {
        /// <summary>
        /// Folds the time- and approval-based states into Pending so ObjectiveStatusComparer can
        /// rank them. Every other status passes through unchanged.
        /// </summary>
        public static ObjectiveStatus MapStatus(ObjectiveStatus status)
        {
            var statusToSet = status;

            switch (status)
            {
                case ObjectiveStatus.OnTime:
                case ObjectiveStatus.AlmostOut:
                case ObjectiveStatus.OutOfTime:
                case ObjectiveStatus.WaitingApproval:
                    statusToSet = ObjectiveStatus.Pending;
                    break;
            }

            return statusToSet;
        }
    }
}
