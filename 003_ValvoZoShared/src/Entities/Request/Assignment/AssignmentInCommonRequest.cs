/*
 * Request pairing one UserId with a list of other user ids, both decimal like User.Id.
 */
using System.Collections.Generic;
namespace ValvoZo.Shared.Entities.Request.Assignment
{
    public class AssignmentInCommonRequest
    {
        public List<decimal> RequestMadeToUserIds { get; set; }

        public decimal UserId { get; set; }
    }
}
