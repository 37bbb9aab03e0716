/*
 * Declares asynchronous assignment reads returning one Assignment or an AssignmentList, and writes
 * returning the base Model.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Request.Assignment;
using ValvoZo.Shared.Entities.Model;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IAssignmentService
    {
        Task<Assignment> Get(long id);
        Task<AssignmentList> List();
        /// <summary>
        /// List is overloaded with no argument or with a decimal userId, while Get takes a long id,
        /// so the two kinds of id differ in type.
        /// </summary>
        Task<AssignmentList> List(decimal userId);
        Task<AssignmentList> ListInCommon(AssignmentInCommonRequest assignmentInCommonRequest);
        Task<AssignmentList> ListInCommonByUserId(AssignmentInCommonRequest assignmentInCommonRequest);
        Task<AssignmentList> GetByProject();
        Task<Entities.Model.Model> Post(AssignmentRequest assignmentRequest);
        Task<Entities.Model.Model> Put(AssignmentRequest assignmentRequest);
        /// <summary>
        /// PutProjectCode takes only a project code string and no request object.
        /// </summary>
        Task<Entities.Model.Model> PutProjectCode(string projectCode);
    }
}
