// Stand-in for the ValvoZo backend: feedback, assignments, projects and the assessments given on
// assignments.
using System;
using System.Collections.Generic;
using System.Linq;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Request.Assignment;
using ValvoZo.Shared.Entities.Request.Feedback;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.Assignment;
using ValvoZo.Shared.Entities.Response.Date;
using ValvoZo.Shared.Entities.Response.Feedback;
using ValvoZo.Shared.Entities.Response.Project;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Api
{
    public sealed partial class Backend
    {
        private void MapWork()
        {
            Map("GET", ApisEnum.GetFeedbacks, c => Feedbacks(c, c.Me, c.Id(0)));
            Map("GET", ApisEnum.GetFeedbacksForUser, c => Feedbacks(c, c.UserArg(0), c.Id(1)));
            // The feedbacks about the objective's owner that are not linked to it yet.
            Map("GET", ApisEnum.GetFeedbacksNotAttach, c =>
            {
                var objective = Objective(c, c.Id(0));
                return FeedbackList(c, c.Store.Feedbacks.Where(f => f.ReceiverId == objective.OwnerId && !c.Store.Links.Any(l => l.FeedbackId == f.Id && l.ObjectiveId == objective.Id)));
            });
            Map("GET", ApisEnum.GetFeedback, c => c.Store.FeedbackReply(Store.Find(c.Store.Feedbacks, f => f.Id == c.Id(0))));
            Map("GET", ApisEnum.GetLastRequestFeedback, c => new DateTimeResponse
            {
                Date = c.Store.Feedbacks.Where(f => f.SenderId == c.Id(0) && f.ReceiverId == c.Id(1) && f.RequestedById != null).Select(f => (DateTime?)f.DateCreation).Max()
            });
            Map("PUT", ApisEnum.AcceptFeedback, c => Reply(c, "ACCEPTED", Keys.FeedbackSent));
            Map("PUT", ApisEnum.DeclineFeedback, c => Reply(c, "DECLINED", Keys.FeedbackDeclined));
            // One pending request per provider, internal or external (by e-mail).
            Map("POST", ApisEnum.RequestFeedback, c =>
            {
                var request = c.Read<FeedbackRequest>();
                var about = request.ReceiverId == null ? c.Me : c.Store.User((long)request.ReceiverId);
                var senders = (request.SenderId ?? new List<decimal>()).Select(id => (long?)c.Store.User((long)id).Id).ToList();
                if (request.ObjectiveId != null) Objective(c, request.ObjectiveId.Value);
                foreach (var (sender, mail) in senders.Select(id => (id, (string)null)).Concat((request.Emails ?? new List<string>()).Select(mail => ((long?)null, mail))))
                {
                    var feedback = NewFeedback(c, request, sender, about.Id, "PENDING");
                    feedback.RequestedById = c.Me.Id;
                    feedback.RequestText = request.Content;
                    feedback.Type = mail == null ? "FEEDBACK_FROM_INTERNAL" : "FEEDBACK_FROM_EXTERNAL";
                    feedback.ExternalMail = feedback.ExternalName = mail;
                    if (request.ObjectiveId != null) c.Store.Links.Add(new LinkRecord { FeedbackId = feedback.Id, ObjectiveId = request.ObjectiveId.Value });
                }

                return new Response { Message = Keys.FeedbackRequested };
            });
            Map("POST", ApisEnum.GiveSpontaneousFeedback, c =>
            {
                var request = c.Read<FeedbackRequest>();
                var about = c.Store.User((long)(request.ReceiverId ?? 0));
                foreach (var sender in request.SenderId.Select(id => c.Store.User((long)id)))
                {
                    var feedback = NewFeedback(c, request, sender.Id, about.Id, "ACCEPTED");
                    feedback.Type = "FEEDBACK_FROM_INTERNAL";
                    feedback.ResponseText = request.Content;
                    feedback.DateResponse = feedback.DateCreation;
                }

                return new Response { Message = Keys.FeedbackSent };
            });

            Map("GET", ApisEnum.GetAssignment, c => c.Store.AssignmentReply(Store.Find(c.Store.Assignments, a => a.Id == c.Id(0))));
            Map("GET", ApisEnum.GetAllAssignments, c => Assignments(c, c.Store.Assignments.Where(a => a.UserId == c.Me.Id)));
            Map("GET", ApisEnum.GetAllAssignmentsByUserId, c => Assignments(c, c.Store.Assignments.Where(a => a.UserId == c.UserArg(0).Id)));
            Map("GET", ApisEnum.GetAllAssignmentsByProjectId, c =>
            {
                var project = Store.Find(c.Store.Projects, p => p.Id == c.Args[0]);
                return Assignments(c, c.Store.Assignments.Where(a => a.ProjectId == project.Id));
            });
            // The request's UserId is a placeholder here: the assignments are the caller's.
            Map("POST", ApisEnum.GetAssignmentsInCommon, c => InCommon(c, c.Me.Id));
            Map("POST", ApisEnum.GetAssignmentsInCommonByUserId, c => InCommon(c, c.Store.User((long)c.Read<AssignmentInCommonRequest>().UserId).Id));
            Map("POST", ApisEnum.PostAssignment, c =>
            {
                var assignment = new AssignmentRecord { Id = Store.NextId(c.Store.Assignments, a => a.Id), UserId = c.Me.Id, CreationDate = DateTime.Now };
                SetAssignment(c, assignment, c.Read<AssignmentRequest>());
                c.Store.Assignments.Add(assignment);
                return new Response { Message = Keys.AssignmentSaved };
            });
            Map("PUT", ApisEnum.PutAssignment, c =>
            {
                var request = c.Read<AssignmentRequest>();
                SetAssignment(c, Store.Find(c.Store.Assignments, a => a.Id == request.Id), request);
                return new Response { Message = Keys.AssignmentSaved };
            });
            // assignment/project/{code}/{new code}/{base64 name}: the project's assignments take the new code, that of
            // another project (the app picks it among the searched projects) or else a code the project takes.
            Map("PUT", ApisEnum.PutAssignmentProject, c =>
            {
                var project = Store.Find(c.Store.Projects, p => p.Id == c.Args[0]);
                if (string.IsNullOrEmpty(c.Args[1]) || c.Args[1] == project.Id) throw new ApiError(Keys.NotAllowed);
                foreach (var assignment in c.Store.Assignments.Where(a => a.ProjectId == project.Id))
                {
                    assignment.ProjectId = c.Args[1];
                }

                if (!c.Store.Projects.Any(p => p.Id == c.Args[1]))
                {
                    project.Id = c.Args[1];
                }
                return new Response { Message = Keys.ProjectSaved };
            });

            // Projects whose code or name holds the text, by code, one page (pageIndex starts at 1).
            Map("GET", ApisEnum.GetProjects, c =>
            {
                var size = int.TryParse(c.Args[1], out var s) && s > 0 ? s : 10;
                var index = int.TryParse(c.Args[2], out var i) ? Math.Max(i, 1) : 1;
                return new ProjectListResponse
                {
                    Result = c.Store.Projects.Where(p => (p.Id + " " + p.Name).Contains(c.Args[0] ?? "", StringComparison.OrdinalIgnoreCase))
                        .OrderBy(p => p.Id).Skip((index - 1) * size).Take(size).Select(c.Store.ProjectReply).ToList()
                };
            });
            // The projects of the assignments the caller manages: ongoing while one of them is.
            Map("GET", ApisEnum.GetAllProjectsForManager, c =>
            {
                var managed = c.Store.Assignments.Where(a => a.ManagerId == c.Me.Id).ToList();
                Func<ProjectRecord, string> state = p => managed.Any(a => a.ProjectId == p.Id && a.Status == "ASSIGN_STA_ONGOING") ? "ASSIGN_STA_ONGOING" : "ASSIGN_STA_FINISHED";
                var projects = c.Store.Projects.Where(p => managed.Any(a => a.ProjectId == p.Id)).ToList();
                return new ProjectListManagerResponse
                {
                    Result = new[] { "ASSIGN_STA_ONGOING", "ASSIGN_STA_FINISHED" }.ToDictionary(k => k, k => projects.Where(p => state(p) == k).Select(c.Store.ProjectReply).ToList()),
                };
            });

            // Id is the pending request being answered, or 0 for an assessment nobody asked for.
            Map("POST", ApisEnum.PostAssessmentAssignment, c =>
            {
                var request = c.Read<AssessmentAssignmentRequest>();
                var assignment = Store.Find(c.Store.Assignments, a => a.Id == c.Id(0));
                var assessment = request.Id == 0 ? NewAssessment(c, assignment) : Requested(c, request.Id, assignment.Id);
                assessment.EmitterId = c.Me.Id;
                assessment.Content = request.Content;
                assessment.Status = "ASSESS_STA_RECEIVED";
                assessment.AssessDate = DateTime.Now;
                return new Response { Message = Keys.AssessmentSent };
            });
            Map("POST", ApisEnum.RequestAssessment, c =>
            {
                var assessment = NewAssessment(c, Store.Find(c.Store.Assignments, a => a.Id == c.Id(0)));
                assessment.RequestContent = c.Read<AssessmentAssignmentRequest>().Content;
                assessment.Status = "ASSESS_STA_REQUESTED";
                return new Response { Message = Keys.AssessmentRequested };
            });
            Map("PUT", ApisEnum.DeclineAssessment, c =>
            {
                var request = c.Read<AssessmentAssignmentRequest>();
                var assessment = Requested(c, request.Id, null);
                assessment.Content = request.Content;
                assessment.Status = "ASSESS_STA_DECLINED";
                assessment.UpdateDate = DateTime.Now;
                return new Response { Message = Keys.AssessmentDeclined };
            });
        }

        /// <summary>
        /// AboutMe: feedbacks about the user. AboutOther: the ones the user gives about others.
        /// AboutMyTeam: the ones about the user's direct reports or asked by the user about others.
        /// </summary>
        private static Response Feedbacks(Call c, UserRecord user, long type)
        {
            var reports = c.Store.Reports(user.Id).Select(u => u.Id).ToList();
            Func<FeedbackRecord, bool> shown = (FeedbackEnum)type switch
            {
                FeedbackEnum.AboutMe => f => f.ReceiverId == user.Id,
                FeedbackEnum.AboutOther => f => f.SenderId == user.Id && f.ReceiverId != user.Id,
                FeedbackEnum.AboutMyTeam => f => reports.Contains(f.ReceiverId) || (f.RequestedById == user.Id && f.ReceiverId != user.Id && f.SenderId != user.Id),
                _ => throw new ApiError(Keys.NotFound),
            };
            return FeedbackList(c, c.Store.Feedbacks.Where(shown));
        }

        private static FeedbackListResponse FeedbackList(Call c, IEnumerable<FeedbackRecord> feedbacks)
        {
            return new FeedbackListResponse { Result = feedbacks.OrderByDescending(f => f.DateCreation).Select(c.Store.FeedbackReply).ToList() };
        }

        private static FeedbackRecord NewFeedback(Call c, FeedbackRequest request, long? senderId, long aboutId, string status)
        {
            var feedback = new FeedbackRecord
            {
                Id = Store.NextId(c.Store.Feedbacks, f => f.Id),
                Status = status,
                SenderId = senderId,
                ReceiverId = aboutId,
                AssignmentId = request.AssignmentId == null ? null : Store.Find(c.Store.Assignments, a => a.Id == request.AssignmentId).Id,
                DateCreation = DateTime.Now,
            };
            c.Store.Feedbacks.Add(feedback);
            return feedback;
        }

        /// <summary>The provider answers a pending request: the content is the feedback or the decline reason.</summary>
        private static Response Reply(Call c, string status, string key)
        {
            var request = c.Read<ReplyToFeedbackRequest>();
            var feedback = Store.Find(c.Store.Feedbacks, f => f.Id == request.FeedbackId && f.SenderId == c.Me.Id && f.Status == "PENDING");
            feedback.Status = status;
            feedback.ResponseText = request.Content;
            feedback.DateResponse = DateTime.Now;
            return new Response { Message = key };
        }

        private static AssignmentListResponse Assignments(Call c, IEnumerable<AssignmentRecord> assignments)
        {
            return new AssignmentListResponse { Result = assignments.OrderByDescending(a => a.StartDate).Select(c.Store.AssignmentReply).ToList() };
        }

        /// <summary>The user's assignments on projects where every listed user works or manages too.</summary>
        private static Response InCommon(Call c, long userId)
        {
            var others = c.Read<AssignmentInCommonRequest>().RequestMadeToUserIds ?? new List<decimal>();
            return Assignments(c, c.Store.Assignments.Where(a => a.UserId == userId && others.All(other =>
                c.Store.Assignments.Any(b => b.ProjectId == a.ProjectId && (b.UserId == (long)other || b.ManagerId == (long)other)))));
        }

        private static void SetAssignment(Call c, AssignmentRecord assignment, AssignmentRequest request)
        {
            assignment.ProjectId = Store.Find(c.Store.Projects, p => p.Id == request.ProjectId).Id;
            assignment.ManagerId = c.Store.User(request.ManagerGlobalId).Id;
            assignment.CurrentRole = request.AssignmentRole;
            assignment.StartDate = request.StartDate;
            assignment.EndDate = request.EndDate;
            assignment.Status = request.EndDate.Date < DateTime.Today ? "ASSIGN_STA_FINISHED" : "ASSIGN_STA_ONGOING";
        }

        private static AssignmentAssessmentRecord NewAssessment(Call c, AssignmentRecord assignment)
        {
            var assessment = new AssignmentAssessmentRecord
            {
                Id = Store.NextId(c.Store.AssignmentAssessments, a => a.Id),
                AssignmentId = assignment.Id,
                EmitterId = assignment.ManagerId,
                ReceiverId = assignment.UserId,
                CreatorId = c.Me.Id,
                AssessDate = DateTime.Now,
            };
            c.Store.AssignmentAssessments.Add(assessment);
            return assessment;
        }

        private static AssignmentAssessmentRecord Requested(Call c, long id, long? assignmentId)
        {
            return Store.Find(c.Store.AssignmentAssessments, a => a.Id == id && (assignmentId == null || a.AssignmentId == assignmentId) && a.Status == "ASSESS_STA_REQUESTED");
        }
    }
}
