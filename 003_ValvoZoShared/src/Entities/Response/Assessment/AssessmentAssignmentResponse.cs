/*
 * An assessment as attached to an assignment, adding the creator's user record.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    using ValvoZo.Shared.Entities.Response.User;

    public class AssessmentAssignmentResponse : AssessmentResponse
    {
        public UserResponse Creator { get; set; }
    }
}
