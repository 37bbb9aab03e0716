/*
 * Assessment that adds a Creator user, which starts as a new empty User rather than null.
 */
using ValvoZo.Shared.Entities.Enum.Assessment;
using ValvoZo.Shared.Entities.Model.User;

namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class AssessmentAssignment : Assessment
    {
        public User.User Creator { get; set; } = new User.User();
    }
}
