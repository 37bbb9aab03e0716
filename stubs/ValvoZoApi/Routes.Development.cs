// Stand-in for the ValvoZo backend: objectives and their comments, attached content, analytics,
// check-ins, target roles and the values (user assessments).
using System;
using System.Collections.Generic;
using System.Linq;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Content;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Request.CheckIn;
using ValvoZo.Shared.Entities.Request.Content;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Entities.Request.TargetRole;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.Analytics;
using ValvoZo.Shared.Entities.Response.Assessment;
using ValvoZo.Shared.Entities.Response.CheckIn;
using ValvoZo.Shared.Entities.Response.Content;
using ValvoZo.Shared.Entities.Response.Objective;
using ValvoZo.Shared.Entities.Response.ProfessionalFamily;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Api
{
    public sealed partial class Backend
    {
        private const string Draft = "OBJ_STA_REF_DRAFT";
        private const string WaitApproval = "OBJ_STA_REF_WAIT_APPROVAL";
        private const string Approved = "OBJ_STA_REF_APPROVED";
        private const string Deleted = "OBJ_STA_REF_DELETED";
        private const string WaitAchievement = "OBJ_STA_REF_WAIT_ACHIEVEMENT";
        private const string WaitDeleted = "OBJ_STA_REF_WAIT_DELETED";
        private const string Past = "OBJ_STA_REF_PAST_OBJECTIVES";

        private void MapDevelopment()
        {
            Map("GET", ApisEnum.GetDevelopmentObjectivesList, c => Objectives(c, c.Store.Development(c.Me.Id)));
            Map("GET", ApisEnum.GetDevelopmentObjectiveListByUserId, c => Objectives(c, c.Store.Development(c.UserArg(0).Id)));
            Map("GET", ApisEnum.GetBusinessObjectivesList, c => Objectives(c, c.Store.Objectives.Where(o => o.OwnerId == c.Me.Id && o.Type == Store.BusinessType)));
            Map("GET", ApisEnum.GetBusinessObjectivesListByUserId, c => Objectives(c, c.Store.Objectives.Where(o => o.OwnerId == c.UserArg(0).Id && o.Type == Store.BusinessType)));
            // The objectives of the user the feedback is about that are not linked to it yet.
            Map("GET", ApisEnum.GetNotAttachObjectivesList, c =>
            {
                var feedback = Store.Find(c.Store.Feedbacks, f => f.Id == c.Id(0));
                return Objectives(c, c.Store.Objectives.Where(o => o.OwnerId == feedback.ReceiverId && o.Type != Store.BusinessType
                    && !c.Store.Links.Any(l => l.FeedbackId == feedback.Id && l.ObjectiveId == o.Id)));
            });
            Map("GET", ApisEnum.GetNotAttachObjectivesListToPlaylistObject, c => Objectives(c, c.Store.Objectives.Where(o => o.OwnerId == c.UserArg(0).Id && o.Type != Store.BusinessType)));
            Map("GET", ApisEnum.GetObjectiveCategories, c => new CategoryListResponse { Result = c.Store.Categories });
            Map("GET", ApisEnum.GetObjective, c => c.Store.ObjectiveReply(Objective(c, c.Id(0))));

            Map("POST", ApisEnum.PostDevelopmentObjective, c => Add(c, c.Read<DevelopmentObjectiveRequest>(), c.Me.Id, null, WaitApproval));
            Map("POST", ApisEnum.PostDevelopmentObjectiveCM, c =>
            {
                var request = c.Read<DevelopmentObjectiveRequest>();
                return Add(c, request, c.Store.User((long)request.UserId).Id, null, Approved);
            });
            Map("POST", ApisEnum.PostAssignmentObjective, c => AddToAssignment(c, WaitApproval));
            Map("POST", ApisEnum.PostAssignmentObjectiveAM, c => AddToAssignment(c, Approved));

            // The owner's edit of an approved objective waits for the manager as new values; a
            // deleted one is resubmitted. A manager's edit applies at once.
            Map("PUT", ApisEnum.PutObjectiveTM, c =>
            {
                var request = c.Read<DevelopmentObjectiveRequest>();
                var objective = Edit(c, request);
                if (objective.Status == Approved || objective.Status == Draft)
                {
                    objective.NewDueDate = request.DateDue;
                    objective.NewCategoryId = request.CategoryId;
                    objective.Status = Draft;
                }
                else
                {
                    objective.DueDate = request.DateDue;
                    objective.CategoryId = request.CategoryId;
                    if (objective.Status == Deleted) objective.Status = WaitApproval;
                }

                return new Response { Message = Keys.ObjectiveSaved };
            });
            Map("PUT", ApisEnum.PutObjectiveCM, c =>
            {
                var request = c.Read<DevelopmentObjectiveRequest>();
                var objective = Edit(c, request);
                objective.DueDate = request.DateDue;
                objective.CategoryId = request.CategoryId;
                return new Response { Message = Keys.ObjectiveSaved };
            });
            Map("PUT", ApisEnum.PutObjectiveAM, c =>
            {
                var request = c.Read<AssignmentObjectiveRequest>();
                Edit(c, request).DueDate = request.DateDue;
                return new Response { Message = Keys.ObjectiveSaved };
            });

            Map("PUT", ApisEnum.AcceptObjective, c =>
            {
                var objective = Objective(c, c.Id(0));
                switch (objective.Status)
                {
                    case WaitApproval:
                        objective.Status = Approved;
                        break;
                    case Draft:
                        objective.DueDate = objective.NewDueDate ?? objective.DueDate;
                        objective.CategoryId = objective.NewCategoryId ?? objective.CategoryId;
                        DropNewValues(objective, Approved);
                        break;
                    case WaitDeleted:
                        objective.Status = Deleted;
                        break;
                    case WaitAchievement:
                        Achieve(c, objective, null);
                        break;
                    default:
                        throw new ApiError(Keys.NotAllowed);
                }

                objective.ModificationDate = DateTime.Now;
                return new Response { Message = Keys.ObjectiveAccepted };
            });
            // The decline reason becomes a comment whose status tells what was declined.
            Map("PUT", ApisEnum.DeclineObjective, c =>
            {
                var request = c.Read<ActionObjectiveRequest>();
                var objective = Objective(c, request.ObjectiveId);
                var declined = objective.Status switch
                {
                    WaitApproval => ObjectiveCommentStatusEnum.DECLINE_FOR_NEW,
                    Draft => ObjectiveCommentStatusEnum.DECLINE_FOR_EDITED,
                    WaitDeleted => ObjectiveCommentStatusEnum.DECLINE_FOR_DELETED,
                    WaitAchievement => ObjectiveCommentStatusEnum.DECLINE_FOR_ACHIEVEMENT,
                    _ => throw new ApiError(Keys.NotAllowed),
                };
                DropNewValues(objective, objective.Status == WaitApproval ? Deleted : Approved);
                Comment(c, objective, request.Content, declined);
                return new Response { Message = Keys.ObjectiveDeclined };
            });
            // The owner asks for completion; the manager confirms it (Accept) or marks it achieved.
            Map("PUT", ApisEnum.DoneObjective, c =>
            {
                var request = c.Read<ActionObjectiveRequest>();
                var objective = Move(Objective(c, request.ObjectiveId), WaitAchievement, Approved);
                if (!string.IsNullOrEmpty(request.Content)) Comment(c, objective, request.Content, ObjectiveCommentStatusEnum.NONE);
                return new Response { Message = Keys.ObjectiveDone };
            });
            Map("POST", ApisEnum.AchieveObjective, c =>
            {
                var request = c.Read<ActionObjectiveRequest>();
                var objective = Objective(c, request.ObjectiveId);
                if (objective.Status != Approved && objective.Status != WaitAchievement) throw new ApiError(Keys.NotAllowed);
                Achieve(c, objective, request.Content);
                return new Response { Message = Keys.ObjectiveDone };
            });
            Map("PUT", ApisEnum.UndoObjective, c => Touch(Move(Objective(c, c.Id(0)), Approved, WaitAchievement), Keys.ObjectiveReopened));
            Map("PUT", ApisEnum.ArchiveObjective, c => Touch(Move(Objective(c, c.Id(0)), Past, Deleted), Keys.ObjectiveArchived));
            // The owner's delete of an approved objective waits for the manager.
            Map("PUT", ApisEnum.DeleteObjective, c =>
            {
                var objective = Objective(c, c.Id(0));
                objective.Status = objective.Status switch
                {
                    Approved or Draft when objective.OwnerId == c.Me.Id => WaitDeleted,
                    WaitApproval or Approved => Deleted,
                    _ => throw new ApiError(Keys.NotAllowed),
                };
                return Touch(objective, Keys.ObjectiveDeleted);
            });
            Map("POST", ApisEnum.AddObjectiveComments, AddComment);
            Map("POST", ApisEnum.AddAssignmentObjectiveComment, AddComment);

            Map("GET", ApisEnum.GetContents, Contents);
            Map("POST", ApisEnum.AttachContent, c =>
            {
                var request = c.Read<ContentRequest>();
                foreach (var id in request.ObjectToAttachId)
                {
                    var link = request.AnchorType == "feedback" ? Link(c, request.AnchorId, id) : Link(c, id, request.AnchorId);
                    if (!c.Store.Links.Any(l => l.FeedbackId == link.FeedbackId && l.ObjectiveId == link.ObjectiveId)) c.Store.Links.Add(link);
                }

                return new Response { Message = Keys.ContentLinked };
            });
            Map("PUT", ApisEnum.DeleteContent, c =>
            {
                var link = c.Args[0] == nameof(ContentTypeEnum.feedback) ? Link(c, c.Id(1), c.Id(3)) : Link(c, c.Id(3), c.Id(1));
                c.Store.Links.Remove(Store.Find(c.Store.Links, l => l.FeedbackId == link.FeedbackId && l.ObjectiveId == link.ObjectiveId));
                return new Response { Message = Keys.ContentUnlinked };
            });

            Map("GET", ApisEnum.GetMyDevelopmentAnalytics, c => DevelopmentAnalytics(c, c.Me));
            Map("GET", ApisEnum.GetDevelopmentAnalytics, c => DevelopmentAnalytics(c, c.UserArg(0)));
            Map("GET", ApisEnum.GetMyFeedbackAnalytics, c => FeedbackAnalytics(c, c.Me));
            Map("GET", ApisEnum.GetFeedbackAnalytics, c => FeedbackAnalytics(c, c.UserArg(0)));

            Map("POST", ApisEnum.PostCheckIn, c =>
            {
                var manager = c.Store.User(c.Me.ManagerId ?? 0);
                if (c.Store.CheckIns.Any(i => i.RequesterId == c.Me.Id && i.Status == CheckInStatusEnum.WAITING)) throw new ApiError(Keys.NotAllowed);
                c.Store.CheckIns.Add(new CheckInRecord
                {
                    Id = Store.NextId(c.Store.CheckIns, i => i.Id),
                    RequesterId = c.Me.Id,
                    ReceiverId = manager.Id,
                    Status = CheckInStatusEnum.WAITING,
                    Message = c.Read<CheckInRequest>().Message,
                    CreationDate = DateTime.Now,
                });
                return new Response { Message = Keys.CheckInRequested };
            });
            Map("PUT", ApisEnum.PutCheckInDecline, c =>
            {
                Close(WaitingCheckIn(c, c.UserArg(0).Id, c.Me.Id), CheckInStatusEnum.DECLINED).DeclineMessage = c.Read<CheckInRequest>().Message;
                return new Response { Message = Keys.CheckInAnswered };
            });
            Map("PUT", ApisEnum.PutCheckInApprove, c =>
            {
                Close(WaitingCheckIn(c, c.UserArg(0).Id, c.Me.Id), CheckInStatusEnum.ACCEPTED);
                return new Response { Message = Keys.CheckInAnswered };
            });
            Map("PUT", ApisEnum.PutCancelCheckIn, c =>
            {
                var checkIn = Store.Find(c.Store.CheckIns, i => i.Id == c.Id(0) && i.RequesterId == c.Me.Id && i.Status == CheckInStatusEnum.WAITING);
                Close(checkIn, CheckInStatusEnum.CANCELED);
                return new Response { Message = Keys.CheckInCanceled };
            });
            Map("GET", ApisEnum.GetCheckInList, c => CheckIns(c, c.Me.Id));
            Map("GET", ApisEnum.GetCheckInListByUser, c => CheckIns(c, c.UserArg(0).Id));

            Map("GET", ApisEnum.GetTargetRoles, c => new ProfessionalFamilyListResponse
            {
                Result = c.Store.Families.Select(f => new ProfessionalFamilyResponse
                {
                    Id = f.Id,
                    Name = f.Name,
                    DateCreation = f.DateCreation,
                    TargetRoles = c.Store.TargetRoles.Where(r => r.FamilyId == f.Id).Select(r => c.Store.TargetRoleReply(r.Id, c.Me.Id)).ToList(),
                }).ToList()
            });
            Map("GET", ApisEnum.GetTargetRole, c => c.Store.TargetRoleReply((int)c.Id(1), c.Me.Id));
            Map("GET", ApisEnum.GetTargetRoleForUser, c => c.Store.TargetRoleReply((int)c.Id(1), c.UserArg(0).Id));
            // Choosing a role replaces the user's demands that are not accepted yet.
            Map("PUT", ApisEnum.SelectTargetRole, c =>
            {
                var role = Store.Find(c.Store.TargetRoles, r => r.Id == c.Id(0));
                c.Store.UserTargetRoles.RemoveAll(t => t.UserId == c.Me.Id && (t.Status != TargetRoleStatusEnum.Accepted || t.TargetRoleId == role.Id));
                c.Store.UserTargetRoles.Add(new UserTargetRoleRecord { UserId = c.Me.Id, TargetRoleId = role.Id, Status = TargetRoleStatusEnum.Pending });
                return new Response { Message = Keys.TargetRoleRequested };
            });
            // An approved demand becomes the user's one accepted role.
            Map("PUT", ApisEnum.ApproveTargetRole, c =>
            {
                var demand = PendingRole(c, c.UserArg(0).Id);
                c.Store.UserTargetRoles.RemoveAll(t => t.UserId == demand.UserId && t.Status == TargetRoleStatusEnum.Accepted);
                demand.Status = TargetRoleStatusEnum.Accepted;
                return new Response { Message = Keys.TargetRoleAnswered };
            });
            Map("PUT", ApisEnum.DeclineTargetRole, c =>
            {
                var request = c.Read<TargetRoleReplyRequest>();
                var demand = PendingRole(c, c.Store.User(request.UserId).Id);
                demand.Status = TargetRoleStatusEnum.Declined;
                demand.DeclineReason = request.Content;
                return new Response { Message = Keys.TargetRoleAnswered };
            });

            // The user sees the values published to them; the manager sees all of a report's.
            Map("GET", ApisEnum.GetAllValues, c => Values(c, c.Me, v => v.Status == "ASSESS_STA_PUBLISHED"));
            Map("GET", ApisEnum.GetAllValuesByUserId, c => Values(c, c.UserArg(0), v => true));
            // The options and the period are the same for every user; the user must exist.
            Map("GET", ApisEnum.GetValuesOptions, c => new AssessmentOptionListResponse { Result = c.UserArg(0) != null ? c.Store.AssessmentOptions : null });
            Map("GET", ApisEnum.GetCurrentPeriod, c => c.UserArg(0) != null ? CurrentPeriod(c) : null);
            Map("POST", ApisEnum.PostValue, c =>
            {
                var request = c.Read<AssessmentUserRequest>();
                var value = new ValueRecord
                {
                    Id = Store.NextId(c.Store.Values, v => v.Id),
                    EmitterId = c.Me.Id,
                    ReceiverId = c.Store.User((long)request.ReceiverId).Id,
                    PeriodId = CurrentPeriod(c).Id,
                    AssessDate = DateTime.Now,
                };
                SetValue(c, value, request);
                c.Store.Values.Add(value);
                return new Response { Message = Keys.ValueSaved };
            });
            Map("PUT", ApisEnum.EditValue, c =>
            {
                var request = c.Read<AssessmentUserRequest>();
                var value = Store.Find(c.Store.Values, v => v.Id == request.Id);
                SetValue(c, value, request);
                value.UpdateDate = DateTime.Now;
                return new Response { Message = Keys.ValueSaved };
            });
            Map("PUT", ApisEnum.PublishValue, c =>
            {
                Store.Find(c.Store.Values, v => v.Id == c.Id(0)).Status = "ASSESS_STA_PUBLISHED";
                return new Response { Message = Keys.ValuePublished };
            });
        }

        private static ObjectiveRecord Objective(Call c, long id) => Store.Find(c.Store.Objectives, o => o.Id == id);

        private static ObjectiveListResponse Objectives(Call c, IEnumerable<ObjectiveRecord> objectives)
        {
            return new ObjectiveListResponse { Result = objectives.Select(c.Store.ObjectiveReply).ToList() };
        }

        /// <summary>The request's ObjectiveId and UserId of a creation are placeholders; the owner is given.</summary>
        private static Response Add(Call c, ObjectiveRequest request, long ownerId, long? assignmentId, string status)
        {
            c.Store.Objectives.Add(new ObjectiveRecord
            {
                Id = Store.NextId(c.Store.Objectives, o => o.Id),
                OwnerId = ownerId,
                Type = assignmentId == null ? "OBJ_TYP_REF_DEV_IND" : Store.AssignmentType,
                Status = status,
                CategoryId = (request as DevelopmentObjectiveRequest)?.CategoryId ?? 0,
                Title = request.Title,
                Description = request.Description,
                AssignmentId = assignmentId,
                CreationDate = DateTime.Now,
                DueDate = request.DateDue,
            });
            return new Response { Message = Keys.ObjectiveSaved };
        }

        private static Response AddToAssignment(Call c, string status)
        {
            var request = c.Read<AssignmentObjectiveRequest>();
            var assignment = Store.Find(c.Store.Assignments, a => a.Id == (long)request.AssignmentId);
            return Add(c, request, assignment.UserId, assignment.Id, status);
        }

        private static ObjectiveRecord Edit(Call c, ObjectiveRequest request)
        {
            var objective = Objective(c, request.ObjectiveId);
            objective.Title = request.Title;
            objective.Description = request.Description;
            objective.ModificationDate = DateTime.Now;
            return objective;
        }

        private static ObjectiveRecord Move(ObjectiveRecord objective, string to, string from)
        {
            if (objective.Status != from) throw new ApiError(Keys.NotAllowed);
            objective.Status = to;
            return objective;
        }

        private static Response Touch(ObjectiveRecord objective, string key)
        {
            objective.ModificationDate = DateTime.Now;
            return new Response { Message = key };
        }

        private static void DropNewValues(ObjectiveRecord objective, string status)
        {
            objective.NewDueDate = null;
            objective.NewCategoryId = null;
            objective.Status = status;
        }

        private static void Achieve(Call c, ObjectiveRecord objective, string content)
        {
            objective.Status = Store.Achieved;
            objective.DoneDate = DateTime.Now;
            Comment(c, objective, content, ObjectiveCommentStatusEnum.ACHIEVE);
        }

        private static void Comment(Call c, ObjectiveRecord objective, string content, ObjectiveCommentStatusEnum status)
        {
            c.Store.Comments.Add(new CommentRecord
            {
                Id = Store.NextId(c.Store.Comments, m => m.Id),
                ObjectiveId = objective.Id,
                AuthorId = c.Me.Id,
                Content = content,
                Status = status,
                Date = DateTime.Now,
            });
        }

        private static Response AddComment(Call c)
        {
            var request = c.Read<ActionObjectiveRequest>();
            Comment(c, Objective(c, request.ObjectiveId), request.Content, ObjectiveCommentStatusEnum.NONE);
            return new Response { Message = Keys.CommentAdded };
        }

        private static LinkRecord Link(Call c, long feedbackId, long objectiveId)
        {
            return new LinkRecord
            {
                FeedbackId = Store.Find(c.Store.Feedbacks, f => f.Id == feedbackId).Id,
                ObjectiveId = Objective(c, objectiveId).Id,
            };
        }

        /// <summary>content/list/{objective|feedback}/{id}/{kind}: an objective's comments or linked feedbacks, a feedback's linked objectives.</summary>
        private static Response Contents(Call c)
        {
            var reply = new ContentListResponse
            {
                ObjectiveList = new List<ObjectiveResponse>(),
                FeedbackList = new List<ValvoZo.Shared.Entities.Response.Feedback.FeedbackResponse>(),
                DocumentList = new List<DocumentResponse>(),
                CommentList = new List<CommentResponse>(),
            };
            var id = c.Id(1);
            if (c.Args[0] == nameof(ContentTypeEnum.feedback))
            {
                var feedback = Store.Find(c.Store.Feedbacks, f => f.Id == id);
                if (c.Args[2] == nameof(AttachmentTypeEnum.Objective))
                {
                    reply.ObjectiveList = c.Store.Links.Where(l => l.FeedbackId == feedback.Id).Select(l => c.Store.ObjectiveReply(Objective(c, l.ObjectiveId))).ToList();
                }
            }
            else
            {
                var objective = Objective(c, id);
                if (c.Args[2] == nameof(AttachmentTypeEnum.Comment))
                {
                    reply.CommentList = c.Store.Comments.Where(m => m.ObjectiveId == objective.Id).Select(c.Store.CommentReply).ToList();
                }
                else if (c.Args[2] == nameof(AttachmentTypeEnum.Feedback))
                {
                    reply.FeedbackList = c.Store.Links.Where(l => l.ObjectiveId == objective.Id).Select(l => c.Store.FeedbackReply(Store.Find(c.Store.Feedbacks, f => f.Id == l.FeedbackId))).ToList();
                }
            }

            return reply;
        }

        /// <summary>Counts over the user's development objectives, leaving out the deleted and past ones; the done count is that of the predefined ones.</summary>
        private static Response DevelopmentAnalytics(Call c, UserRecord user)
        {
            var objectives = c.Store.Development(user.Id).Where(o => o.Status != Deleted && o.Status != Past).ToList();
            var now = DateTime.Now;
            return new AnalyticsDevelopmentResponse
            {
                CountObjectives = objectives.Count,
                CountObjectivesDone = objectives.Count(o => o.Status == Store.Achieved && o.Type.StartsWith("OBJ_TYP_REF_DEV_PRE_")),
                CountPredefinedObjectives = objectives.Count(o => o.Type.StartsWith("OBJ_TYP_REF_DEV_PRE_")),
                CountPersonalizedObjectives = objectives.Count(o => o.Type == "OBJ_TYP_REF_DEV_IND"),
                CountDueThisMonthObjectives = objectives.Count(o => o.Status != Store.Achieved && o.DueDate?.Year == now.Year && o.DueDate?.Month == now.Month),
            };
        }

        private static Response FeedbackAnalytics(Call c, UserRecord user)
        {
            var feedbacks = c.Store.Feedbacks;
            var last = feedbacks.Where(f => f.ReceiverId == user.Id && f.Status == "ACCEPTED").OrderByDescending(f => f.DateResponse).FirstOrDefault();
            return new AnalyticsFeedbackResponse
            {
                LastFeedback = last == null ? null : c.Store.FeedbackReply(last),
                RequestsReceivedPending = feedbacks.Count(f => f.SenderId == user.Id && f.Status == "PENDING"),
                Received = feedbacks.Count(f => f.ReceiverId == user.Id && f.Status == "ACCEPTED"),
                Requested = feedbacks.Count(f => f.RequestedById == user.Id),
                Given = feedbacks.Count(f => f.SenderId == user.Id && f.Status == "ACCEPTED"),
            };
        }

        /// <summary>The requester's check-in waiting for this manager's answer.</summary>
        private static CheckInRecord WaitingCheckIn(Call c, long requesterId, long managerId)
        {
            return Store.Find(c.Store.CheckIns, i => i.RequesterId == requesterId && i.ReceiverId == managerId && i.Status == CheckInStatusEnum.WAITING);
        }

        private static CheckInRecord Close(CheckInRecord checkIn, CheckInStatusEnum status)
        {
            checkIn.Status = status;
            checkIn.AnswerDate = DateTime.Now;
            return checkIn;
        }

        private static Response CheckIns(Call c, long userId)
        {
            return new CheckInListResponse { Result = c.Store.CheckIns.Where(i => i.RequesterId == userId).Select(c.Store.CheckInReply).ToList() };
        }

        private static UserTargetRoleRecord PendingRole(Call c, long userId)
        {
            return Store.Find(c.Store.UserTargetRoles, t => t.UserId == userId && t.Status == TargetRoleStatusEnum.Pending);
        }

        private static Response Values(Call c, UserRecord user, Func<ValueRecord, bool> shown)
        {
            return new AssessmentUserListResponse
            {
                Assessments = c.Store.Values.Where(v => v.ReceiverId == user.Id && shown(v)).Select(c.Store.ValueReply).ToList(),
                // Only the person's manager is offered to add a value (never the person on their own list).
                ShowAssessValue = user.ShowAssessValue && user.ManagerId == c.Me.Id,
            };
        }

        private static AssessmentPeriodResponse CurrentPeriod(Call c)
        {
            return Store.Find(c.Store.Periods, p => p.Status == "PERIOD_STA_OPENED");
        }

        /// <summary>A new or edited value waits to be published.</summary>
        private static void SetValue(Call c, ValueRecord value, AssessmentUserRequest request)
        {
            value.Content = request.Content;
            value.Value = request.Elements?.Value;
            value.Options = (request.Elements?.Options ?? new List<AssessementOptionRequest>())
                .Select(o => new AssessementOptionRequest { Id = Store.Find(c.Store.AssessmentOptions, d => d.Id == o.Id).Id, Duration = o.Duration }).ToList();
            value.Status = "ASSESS_STA_TO_PUBLISH";
        }
    }
}
