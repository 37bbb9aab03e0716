using System.Collections.Generic;
using System.Linq;

using ValvoZo.Droid.Enums;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Model.TargetRole;

namespace ValvoZo.Droid.Utils
{
    /// <summary>
    /// Reads a user's target roles: the pending demand, the accepted role, and which of the two
    /// exist. Declined roles count as neither.
    /// </summary>
    public static class TargetRoleUtils
    {
        public static TargetRoleCaseEnum GetTargetRoleCase(List<TargetRole> targetRoles)
        {
            var hasPending = targetRoles.GetPendingTargetRole() != null;
            var hasAccepted = targetRoles.GetAcceptedTargetRole() != null;

            if (hasPending && hasAccepted)
            {
                return TargetRoleCaseEnum.PendingAndAccepted;
            }
            if (hasPending)
            {
                return TargetRoleCaseEnum.OnePending;
            }
            return hasAccepted ? TargetRoleCaseEnum.OneAccepted : TargetRoleCaseEnum.NoTargetRole;
        }

        /// <summary>
        /// Null when there is none (or no list).
        /// </summary>
        public static TargetRole GetPendingTargetRole(this List<TargetRole> targetRoles)
        {
            return targetRoles?.FirstOrDefault(t => t.Status == TargetRoleStatusEnum.Pending);
        }

        /// <summary>
        /// Null when there is none (or no list).
        /// </summary>
        public static TargetRole GetAcceptedTargetRole(this List<TargetRole> targetRoles)
        {
            return targetRoles?.FirstOrDefault(t => t.Status == TargetRoleStatusEnum.Accepted);
        }
    }
}
