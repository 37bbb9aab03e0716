/*
 * Request pairing an int UserId with reply Content.
 */
namespace ValvoZo.Shared.Entities.Request.TargetRole
{
    public class TargetRoleReplyRequest
    {
        public int UserId { get; set; }
        public string Content { get; set; }
    }
}
