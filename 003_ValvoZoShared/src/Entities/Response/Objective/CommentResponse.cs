/*
 * A comment on an objective, with its content, an enum status, its author and its creation date.
 */
namespace ValvoZo.Shared.Entities.Response.Objective
{
    using System;
    using ValvoZo.Shared.Entities.Enum;
    using ValvoZo.Shared.Entities.Response.User;

    public class CommentResponse : Response
    {
        public long Id { get; set; }

        public string Content { get; set; }

        public ObjectiveCommentStatusEnum Status { get; set; }

        public UserResponse Author { get; set; }

        public DateTime DateCreation { get; set; }
    }
}
