/*
 * Declares asynchronous target role calls: listing roles grouped as a ProfessionalFamilyList,
 * fetching one role by id, and selecting, approving or declining a role.
 */
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.ProfessionalFamily;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Entities.Request.TargetRole;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service.Interface
{
    public interface ITargetRoleService
    {
        Task<ProfessionalFamilyList> GetTargetRole();
        Task<TargetRole> GetTargetRoleForUser(int targetRoleId);
        Task<TargetRole> GetTargetRole(int targetRoleId);
        Task<ValvoZo.Shared.Entities.Model.Model> SelectTargetRole();
        /// <summary>
        /// Approval takes only a user id, a decline carries a TargetRoleReplyRequest, and
        /// SelectTargetRole takes no argument at all.
        /// </summary>
        Task<ValvoZo.Shared.Entities.Model.Model> ApproveTargetRole(decimal userId);
        Task<ValvoZo.Shared.Entities.Model.Model> DeclineTargetRole(TargetRoleReplyRequest targetRoleRequest);
    }
}
