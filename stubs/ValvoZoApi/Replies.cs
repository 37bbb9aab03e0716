// Stand-in for the ValvoZo backend: turns the store's records into the app's response DTOs (003),
// with every list the app enumerates filled, never null.
using System;
using System.Collections.Generic;
using System.Linq;
using ValvoZo.Shared.Entities.Response.Assessment;
using ValvoZo.Shared.Entities.Response.Assignment;
using ValvoZo.Shared.Entities.Response.CheckIn;
using ValvoZo.Shared.Entities.Response.Feedback;
using ValvoZo.Shared.Entities.Response.Notification;
using ValvoZo.Shared.Entities.Response.Objective;
using ValvoZo.Shared.Entities.Response.Project;
using ValvoZo.Shared.Entities.Response.TargetRole;
using ValvoZo.Shared.Entities.Response.User;

namespace ValvoZo.Api
{
    public partial class Store
    {
        public const string Achieved = "OBJ_STA_REF_ACHIEVED";
        public const string AssignmentType = "OBJ_TYP_REF_ASSIGNMENT";
        public const string BusinessType = "OBJ_TYP_REF_ANNUAL_CONTRIB";

        /// <summary>
        /// A user with everything the profile screens read. Users nested inside a user (manager,
        /// check-in receiver, target role author) come without their own nested parts.
        /// </summary>
        public UserResponse UserReply(UserRecord user, bool nested = true)
        {
            var development = Development(user.Id).ToList();
            var manager = Users.FirstOrDefault(m => m.Id == user.ManagerId);
            var checkIn = CheckIns.Where(c => c.RequesterId == user.Id).OrderByDescending(c => c.CreationDate).FirstOrDefault();
            return new UserResponse
            {
                Id = user.Id,
                LastName = user.LastName,
                FirstName = user.FirstName,
                Email = user.Email,
                Grade = user.Grade,
                BusinessUnit = user.BusinessUnit,
                Location = user.Location,
                Language = user.Language,
                Role = user.Role,
                AppRoles = AppRoles(user),
                ListSectionsVisible = user.Sections.ToArray(),
                CountObjectives = development.Count,
                CountObjectivesDone = development.Count(o => o.Status == Achieved),
                TargetRole = nested ? UserTargetRoles.Where(t => t.UserId == user.Id).Select(t => TargetRoleReply(t.TargetRoleId, t.UserId)).ToList() : new List<TargetRoleResponse>(),
                PeopleManager = nested && manager != null ? UserReply(manager, false) : null,
                CheckIn = nested && checkIn != null ? CheckInReply(checkIn) : null,
            };
        }

        public UserResponse UserReply(long? id) => id == null ? null : UserReply(User(id.Value));

        /// <summary>A user's development objectives: neither assignment nor business ones.</summary>
        public IEnumerable<ObjectiveRecord> Development(long userId)
        {
            return Objectives.Where(o => o.OwnerId == userId && o.Type != AssignmentType && o.Type != BusinessType);
        }

        public CheckInResponse CheckInReply(CheckInRecord checkIn)
        {
            return new CheckInResponse
            {
                Id = checkIn.Id,
                Receiver = UserReply(User(checkIn.ReceiverId), false),
                Status = checkIn.Status,
                Message = checkIn.Message,
                CreationDate = checkIn.CreationDate,
                AnswerDate = checkIn.AnswerDate,
            };
        }

        /// <summary>A target role with the status of the given user's demand for it, if any.</summary>
        public TargetRoleResponse TargetRoleReply(int id, long userId)
        {
            var role = Find(TargetRoles, r => r.Id == id);
            var demand = UserTargetRoles.FirstOrDefault(t => t.TargetRoleId == id && t.UserId == userId);
            return new TargetRoleResponse
            {
                Id = role.Id,
                Name = role.Name,
                Description = role.Description,
                Status = demand?.Status.ToString(),
                Family = Families.FirstOrDefault(f => f.Id == role.FamilyId)?.Name,
                UsersCount = UserTargetRoles.Count(t => t.TargetRoleId == id),
                DateCreation = role.DateCreation,
                DateModification = role.DateModification,
                ModifiedBy = role.ModifiedById == null ? null : UserReply(User(role.ModifiedById.Value), false),
                Objectives = role.Objectives.Select((title, i) => new ObjectiveResponse
                {
                    Id = i + 1,
                    Title = title,
                    Type = "OBJ_TYP_REF_DEV_PRE_TARGETROLE",
                    Category = "OBJ_CAT_ROLE",
                    CategoryId = (int)Categories.First(c => c.Type == "OBJ_CAT_ROLE").Id,
                    CreationDate = role.DateCreation,
                }).ToList(),
                NbObjectives = role.Objectives.Count,
            };
        }

        public ObjectiveResponse ObjectiveReply(ObjectiveRecord objective)
        {
            var assignment = Assignments.FirstOrDefault(a => a.Id == objective.AssignmentId);
            return new ObjectiveResponse
            {
                Id = objective.Id,
                Title = objective.Title,
                Description = objective.Description,
                Type = objective.Type,
                Category = Categories.FirstOrDefault(c => c.Id == objective.CategoryId)?.Type,
                CategoryId = objective.CategoryId,
                NewCategory = Categories.FirstOrDefault(c => c.Id == objective.NewCategoryId)?.Type,
                NewCategoryId = objective.NewCategoryId ?? 0,
                Status = objective.Status,
                AssignmentName = assignment == null ? null : Projects.FirstOrDefault(p => p.Id == assignment.ProjectId)?.Name,
                NbContents = Comments.Count(c => c.ObjectiveId == objective.Id),
                NbFeedbacks = Links.Count(l => l.ObjectiveId == objective.Id),
                CreationDate = objective.CreationDate,
                ReminderDate = objective.ReminderDate,
                DueDate = objective.DueDate,
                NewDueDate = objective.NewDueDate,
                ModificationDate = objective.ModificationDate,
                DoneDate = objective.DoneDate,
            };
        }

        public CommentResponse CommentReply(CommentRecord comment)
        {
            return new CommentResponse
            {
                Id = comment.Id,
                Content = comment.Content,
                Status = comment.Status,
                Author = UserReply(comment.AuthorId),
                DateCreation = comment.Date,
            };
        }

        public FeedbackResponse FeedbackReply(FeedbackRecord feedback)
        {
            var objectives = Links.Where(l => l.FeedbackId == feedback.Id).Select(l => ObjectiveReply(Find(Objectives, o => o.Id == l.ObjectiveId))).ToList();
            var assignment = Assignments.FirstOrDefault(a => a.Id == feedback.AssignmentId);
            return new FeedbackResponse
            {
                Id = feedback.Id,
                Status = feedback.Status,
                Type = feedback.Type,
                RequestText = feedback.RequestText,
                ResponseText = feedback.ResponseText,
                Sender = UserReply(feedback.SenderId),
                Receiver = UserReply(feedback.ReceiverId),
                RequestedBy = UserReply(feedback.RequestedById),
                DateCreation = feedback.DateCreation,
                DateResponse = feedback.DateResponse,
                NbObjectives = objectives.Count,
                Objectives = objectives,
                ProjectName = assignment == null ? null : Projects.FirstOrDefault(p => p.Id == assignment.ProjectId)?.Name,
                ExternalName = feedback.ExternalName,
                ExternalMail = feedback.ExternalMail,
            };
        }

        public AssessmentUserResponse ValueReply(ValueRecord value)
        {
            return new AssessmentUserResponse
            {
                Id = value.Id,
                Content = value.Content,
                Emitter = UserReply(value.EmitterId),
                Receiver = UserReply(value.ReceiverId),
                AssessDate = value.AssessDate,
                UpdateDate = value.UpdateDate,
                Status = value.Status,
                Value = value.Value,
                Period = Find(Periods, p => p.Id == value.PeriodId),
                // Each chosen option comes with the one due period its duration picked.
                Options = value.Options.Select(chosen => AssessmentOptions.First(o => o.Id == chosen.Id)).Select(o => new AssessmentOptionResponse
                {
                    Id = o.Id,
                    Label = o.Label,
                    PeriodDue = o.PeriodDue.Where(d => d.MonthsToAdd == value.Options.First(c => c.Id == o.Id).Duration).ToList(),
                }).ToList(),
            };
        }

        public ProjectResponse ProjectReply(ProjectRecord project)
        {
            return new ProjectResponse
            {
                Id = project.Id,
                Name = project.Name,
                StartDate = project.StartDate,
                EndDate = project.EndDate,
                NbUsers = Assignments.Where(a => a.ProjectId == project.Id).Select(a => a.UserId).Distinct().Count(),
            };
        }

        public AssignmentResponse AssignmentReply(AssignmentRecord assignment)
        {
            var project = ProjectReply(Find(Projects, p => p.Id == assignment.ProjectId));
            var objectives = Objectives.Where(o => o.AssignmentId == assignment.Id).Select(ObjectiveReply).ToList();
            var assessments = AssignmentAssessments.Where(a => a.AssignmentId == assignment.Id).Select(AssessmentReply).ToList();
            return new AssignmentResponse
            {
                Id = assignment.Id,
                User = UserReply(assignment.UserId),
                Manager = UserReply(assignment.ManagerId),
                Project = project,
                Status = assignment.Status,
                CurrentRole = assignment.CurrentRole,
                CreationDate = assignment.CreationDate,
                StartDate = assignment.StartDate,
                EndDate = assignment.EndDate,
                Objectives = objectives,
                NbObjectives = objectives.Count,
                Assessments = assessments,
                NbAssessments = assessments.Count,
                NbUser = project.NbUsers,
            };
        }

        public AssessmentAssignmentResponse AssessmentReply(AssignmentAssessmentRecord assessment)
        {
            return new AssessmentAssignmentResponse
            {
                Id = assessment.Id,
                Content = assessment.Content,
                RequestContent = assessment.RequestContent,
                Emitter = UserReply(assessment.EmitterId),
                Receiver = UserReply(assessment.ReceiverId),
                Creator = UserReply(assessment.CreatorId),
                AssessDate = assessment.AssessDate,
                UpdateDate = assessment.UpdateDate,
                Status = assessment.Status,
            };
        }

        public NotificationResponse NotificationReply(NotificationRecord notification)
        {
            return new NotificationResponse
            {
                Id = notification.Id,
                Destination = notification.Destination,
                Description = notification.Description,
                Category = notification.Category,
                Status = notification.Read ? "NOT_STA_READ" : "NOT_STA_UNREAD",
                Content = notification.Type,
                DateCreation = notification.Date,
                IdObject = notification.IdObject,
                Author = UserReply(notification.AuthorId),
                Actionnable = notification.Actionnable,
                ContentMessage1 = notification.Message1,
                ContentMessage2 = notification.Message2,
            };
        }
    }
}
