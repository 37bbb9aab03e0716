/*
 * Declares asynchronous assessment operations: list calls, option and period lookups, and writes
 * that send an assignment or user request and return the shared base Model. ListByUserId takes no
 * argument, so the caller cannot pass the user it acts on.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Request.Assessment;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IAssessmentService
    {
        Task<AssessmentList> ListByUser();
        Task<AssessmentList> ListByUserId();
        Task<AssessmentOptionList> GetValuesOptions();
        Task<AssessmentPeriod> GetCurrentPeriod();
        Task<Entities.Model.Model> PostToAssignment(AssessmentAssignmentRequest assessmentAssignmentRequest);
        Task<Entities.Model.Model> PostToUser(AssessmentUserRequest assessmentUserRequest);
        Task<Entities.Model.Model> EditToUser(AssessmentUserRequest assessmentUserRequest);
        /// <summary>
        /// RequestAssessment is the only call here that takes both a request and a separate
        /// assignment id.
        /// </summary>
        Task<Entities.Model.Model> RequestAssessment(AssessmentAssignmentRequest assessmentAssignmentRequest, long assignmentId);
        Task<Entities.Model.Model> DeclineAssessment(AssessmentAssignmentRequest assessmentAssignmentRequest);
        Task<Entities.Model.Model> PublishValue(long valueId);
    }
}
