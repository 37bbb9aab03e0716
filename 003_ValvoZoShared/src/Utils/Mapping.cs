/*
 * Turns server response objects into the app's model objects. Most methods are extension methods
 * that either fill a target the caller already created or build and return a new one. Nested data
 * is handled by these methods calling one another, so one call can walk a whole response tree: a
 * user maps its check-in, manager and target roles, a target role maps its objectives, and a
 * feedback maps its users and objectives. String codes from the server become enums through
 * switches or Enum parsing, and a code that matches nothing usually leaves the target property as
 * it was. Most list mappers append to the target's existing Result, so mapping twice into the same
 * list duplicates entries; the check-in, content and notification-settings mappers start from
 * fresh lists instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValvoZo.Shared.Entities.Response.User;
using ValvoZo.Shared.Entities.Response.CheckIn;
using ValvoZo.Shared.Entities.Response.TargetRole;
using ValvoZo.Shared.Entities.Response.Objective;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Response.Assessment;
using ValvoZo.Shared.Entities.Response.Assignment;
using ValvoZo.Shared.Entities.Response.Project;
using ValvoZo.Shared.Entities.Response.ProfessionalFamily;
using ValvoZo.Shared.Entities.Response.Date;
using ValvoZo.Shared.Entities.Model.Content;
using ValvoZo.Shared.Entities.Response.Content;
using ValvoZo.Shared.Entities.Model.Analytics;
using ValvoZo.Shared.Entities.Response.Analytics;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Response.Feedback;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Shared.Entities.Enum.Assessment;
using ValvoZo.Shared.Entities.Response.Settings;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Entities.Response.Notification;
using ValvoZo.Shared.Entities.Enum;

using ValvoZo.Shared.Entities.Model.Faq;
using ValvoZo.Shared.Entities.Response.Faq;
using ValvoZo.Shared.Entities.Model.Notification;
using ValvoZo.Shared.Entities.Response.External.News;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.Entities.Response.External.Job;
using ValvoZo.Shared.Entities.Response.PushNotification;

namespace ValvoZo.Shared.Utils
{
	public static class Mapping
	{
		/// <summary>
		/// Copies a user response onto an existing model user, overwriting scalar fields and
		/// rebuilding nested objects. The manager is mapped by calling this same method again, so a
		/// response whose manager has its own manager is mapped down the whole chain. Target roles
		/// and visible sections are always rebuilt, so those two collections in the response must
		/// be non-null.
		/// </summary>
		public static void MapToUser(this Entities.Model.User.User user, UserResponse userReponse)
		{
			user.Id = userReponse.Id;
			user.LastName = userReponse.LastName;
			user.FirstName = userReponse.FirstName;
			// A null image in the response keeps the image already on the model. The other fields
			// are overwritten even when the response holds null.
			user.Image = userReponse.Image ?? user.Image;
			user.Email = userReponse.Email;
			user.Role = userReponse.Role;
			user.Grade = userReponse.Grade;
			user.Location = userReponse.Location;
			user.BusinessUnit = userReponse.BusinessUnit;
			user.Language = userReponse.Language;

			//User extended properties
			//Check in
			if (userReponse.CheckIn != null) 
			{
				// A fresh check-in is created on each mapping so nothing from an earlier check-in
				// survives. When the response has none, the existing CheckIn is left in place.
				user.CheckIn = new Entities.Model.CheckIn.CheckIn();
				user.CheckIn.MapToCheckIn(userReponse.CheckIn);
			}

			if (userReponse.PeopleManager != null)
			{
				// The manager likewise gets a new user object only when present; otherwise the
				// previous PeopleManager stays.
				user.PeopleManager = new Entities.Model.User.User();
				user.PeopleManager.MapToUser(userReponse.PeopleManager);
			}

			//Target Roles
			user.MapToTargetRole(userReponse.TargetRole);
			// When AppRoles is null, AppRole keeps its prior value. Role names are compared
			// lowercased, so "Direct_Team_Manager" counts the same as "direct_team_manager".
			if (userReponse.AppRoles != null)
			{
				// Holding both manager roles gives ROLE_SUPER_MANAGER. Only the direct one gives
				// ROLE_PEOPLE_MANAGER, and only the assignment one gives ROLE_PROJECT_MANAGER. A
				// list with neither, including an empty list, gives ROLE_USER.
				if (userReponse.AppRoles.Select(role => role.ToLower()).Contains("direct_team_manager")
					&& userReponse.AppRoles.Select(role => role.ToLower()).Contains("assignment_team_manager"))
				{
					user.AppRole = UserTypeEnum.ROLE_SUPER_MANAGER;
				}
				else
				{
					if (userReponse.AppRoles.Select(role => role.ToLower()).Contains("direct_team_manager")) 
					{
						user.AppRole = UserTypeEnum.ROLE_PEOPLE_MANAGER;
					}
					else if (userReponse.AppRoles.Select(role => role.ToLower()).Contains("assignment_team_manager")) 
					{
						user.AppRole = UserTypeEnum.ROLE_PROJECT_MANAGER;
					}
					else 
					{
						user.AppRole = UserTypeEnum.ROLE_USER;
					}
				}
			}

			// Each section name is parsed ignoring case. A name that is not a SectionEnum member
			// makes Enum.Parse throw ArgumentException, which leaves this list unassigned.
			user.ListSectionsVisible = userReponse.ListSectionsVisible.Select(s => (Entities.Enum.SectionEnum)Enum.Parse(typeof(Entities.Enum.SectionEnum), s, true)).ToList<Entities.Enum.SectionEnum>();
		}

		/// <summary>
		/// Appends one newly mapped user per response entry to the existing Result; earlier entries
		/// are kept.
		/// </summary>
		public static void MapToUserList(this Entities.Model.User.UserList result, UserListResponse userListResponse)
		{
			foreach (UserResponse userResponse in userListResponse.Result)
			{
				Entities.Model.User.User currentUser = new Entities.Model.User.User();
				currentUser.MapToUser(userResponse);
				result.Result.Add(currentUser);
			}
		}

		/// <summary>
		/// Copies check-in fields. The receiver is mapped through MapToUser only when present, so a
		/// missing receiver leaves the old one in place.
		/// </summary>
		public static void MapToCheckIn(this Entities.Model.CheckIn.CheckIn checkIn, CheckInResponse checkInResponse)
		{
			checkIn.Id = checkInResponse.Id;
			checkIn.AnswerDate = checkInResponse.AnswerDate;
			checkIn.CreationDate = checkInResponse.CreationDate;
			checkIn.Message = checkInResponse.Message;
			checkIn.Status = checkInResponse.Status;
			if (checkInResponse.Receiver != null)
			{
				checkIn.Receiver = new Entities.Model.User.User();
				checkIn.Receiver.MapToUser(checkInResponse.Receiver);
			}
		}

		public static void MapToCheckInList(this Entities.Model.CheckIn.CheckInList checkInList, CheckInListResponse checkInListResponse)
		{
			// Result is replaced first, so repeated calls do not accumulate check-ins.
			checkInList.Result = new List<Entities.Model.CheckIn.CheckIn>();
			foreach (CheckInResponse checkInResponse in checkInListResponse.Result)
			{
				Entities.Model.CheckIn.CheckIn checkIn = new Entities.Model.CheckIn.CheckIn();
				checkIn.MapToCheckIn(checkInResponse);
				checkInList.Result.Add(checkIn);
			}
		}

		/// <summary>
		/// Builds the model roles from the response list and swaps them in as the user's whole
		/// TargetRole list, dropping any earlier roles. An empty response list leaves the user with
		/// an empty list.
		/// </summary>
		public static void MapToTargetRole(this Entities.Model.User.User user, List<TargetRoleResponse> targetRoleResponses)
		{
			List<Entities.Model.TargetRole.TargetRole> targetRoles = new List<Entities.Model.TargetRole.TargetRole>();
			foreach (TargetRoleResponse targetRoleResponse in targetRoleResponses) 
			{
				Entities.Model.TargetRole.TargetRole targetRole = new Entities.Model.TargetRole.TargetRole();
				targetRole.MapToTargetRole(targetRoleResponse);
				targetRoles.Add(targetRole);
			}
			user.TargetRole = new List<Entities.Model.TargetRole.TargetRole>(targetRoles);
		}
		/// <summary>
		/// Appends to Result without clearing it, mapping each family with its roles and their
		/// objectives.
		/// </summary>
		public static void MapToProfessionalFamilyList(this Entities.Model.ProfessionalFamily.ProfessionalFamilyList result, ProfessionalFamilyListResponse professionalFamilyListResponse)
		{
			foreach (ProfessionalFamilyResponse professionalFamilyResponse in professionalFamilyListResponse.Result)
			{
				Entities.Model.ProfessionalFamily.ProfessionalFamily professionalFamily = new Entities.Model.ProfessionalFamily.ProfessionalFamily();
				professionalFamily.MapToProfessionalFamily(professionalFamilyResponse);
				result.Result.Add(professionalFamily);
			}
		}

        /// <summary>
        /// Copies the family and rebuilds its TargetRoles list from scratch, mapping each role
        /// together with all its objectives.
        /// </summary>
        public static void MapToProfessionalFamily(this Entities.Model.ProfessionalFamily.ProfessionalFamily result, ProfessionalFamilyResponse professionalFamilyResponse)
        {
			result.Id = professionalFamilyResponse.Id;
			result.Name = professionalFamilyResponse.Name;
			result.Message = professionalFamilyResponse.Message;
			result.DateCreation = professionalFamilyResponse.DateCreation;
			result.DateModification = professionalFamilyResponse.DateModification;
			result.TargetRoles = new List<Entities.Model.TargetRole.TargetRole>();
            foreach (TargetRoleResponse targetRoleResponse in professionalFamilyResponse.TargetRoles)
            {
				Entities.Model.TargetRole.TargetRole targetRole = new Entities.Model.TargetRole.TargetRole();
				targetRole.MapToTargetRole(targetRoleResponse);
				result.TargetRoles.Add(targetRole);
            }
        }

        /// <summary>
        /// Copies a target role, rebuilds its objectives list and parses the status string. Unlike
        /// the feedback, assignment and content mappers, this one keeps objectives whose status
        /// maps to None.
        /// </summary>
        public static void MapToTargetRole(this Entities.Model.TargetRole.TargetRole result, TargetRoleResponse targetRoleResponse)
		{
            result.Id = targetRoleResponse.Id;
            result.Name = targetRoleResponse.Name;
            result.FamilyName = targetRoleResponse.Family;
            result.Description = targetRoleResponse.Description;
            result.DateCreation = targetRoleResponse.DateCreation;
            result.DateModification = targetRoleResponse.DateModification;
            result.UsersCount = targetRoleResponse.UsersCount;
            result.Objectives = new List<Entities.Model.Objective.Objective>();
			result.NbOjectives = targetRoleResponse.NbObjectives;

			foreach (Entities.Response.Objective.ObjectiveResponse objectiveResponse in targetRoleResponse.Objectives)
			{
				Entities.Model.Objective.Objective objective = new Entities.Model.Objective.Objective();
				objective.MapToObjective(objectiveResponse);
				result.Objectives.Add(objective);
			}

			Entities.Enum.User.TargetRoleStatusEnum status;
			// This Enum.TryParse overload is case-sensitive. A null or unknown status leaves
			// Status at its prior value.
			if (Enum.TryParse(targetRoleResponse.Status, out status))
			{
				result.Status = status;
			}
        }

		/// <summary>
		/// Appends every objective, including ones whose status maps to None.
		/// </summary>
		public static void MapToObjectiveList(this Entities.Model.Objective.ObjectiveList result, ObjectiveListResponse objectiveListResponse)
		{
			foreach (ObjectiveResponse objResponse in objectiveListResponse.Result)
			{
				Entities.Model.Objective.Objective objective = new Entities.Model.Objective.Objective();
				objective.MapToObjective(objResponse);
				result.Result.Add(objective);
			}
		}

		/// <summary>
		/// Copies an objective and converts its type, category and status codes. The category and
		/// the new category each arrive as an id and a type code in separate fields. Each pair is
		/// wrapped in a temporary CategoryResponse so MapToCategory can be reused.
		/// </summary>
		public static void MapToObjective(this Entities.Model.Objective.Objective result, ObjectiveResponse objectiveResponse)
		{
			result.Id = objectiveResponse.Id;
			result.Title = objectiveResponse.Title;
			result.Description = objectiveResponse.Description;
			result.CreationDate = objectiveResponse.CreationDate;
			result.ReminderDate = objectiveResponse.ReminderDate;
			result.DueDate = objectiveResponse.DueDate;
			result.NewDueDate = objectiveResponse.NewDueDate;
			result.ModificationDate = objectiveResponse.ModificationDate;
			result.AssignmentName = objectiveResponse.AssignmentName;
			result.NbFeedbacks = objectiveResponse.NbFeedbacks;
			result.NbContents = objectiveResponse.NbContents;
			result.DoneDate = objectiveResponse.DoneDate;
			// A type code outside these five leaves Type unchanged.
			switch (objectiveResponse.Type)
			{
				case "OBJ_TYP_REF_ASSIGNMENT":
					result.Type = ObjectiveTypeEnum.Assignment;
					break;
				case "OBJ_TYP_REF_DEV_IND":
					result.Type = ObjectiveTypeEnum.DevelopmentPersonnalized;
					break;
				case "OBJ_TYP_REF_DEV_PRE_GLOBALGRADE":
					result.Type = ObjectiveTypeEnum.DevelopmentPredefinedGrade;
					break;
				case "OBJ_TYP_REF_DEV_PRE_TARGETROLE":
					result.Type = ObjectiveTypeEnum.DevelopmentPredefinedTargetRole;
					break;
				case "OBJ_TYP_REF_ANNUAL_CONTRIB":
					result.Type = ObjectiveTypeEnum.AnnualContrib;
					break;
			}
			result.Category = MapToCategory(new CategoryResponse { Id = objectiveResponse.CategoryId, Type = objectiveResponse.Category });
			result.NewCategory = MapToCategory(new CategoryResponse { Id = objectiveResponse.NewCategoryId, Type = objectiveResponse.NewCategory });
			// Status goes through GetObjectiveStatus, so a null or unknown code yields None.
			// Several callers use None to drop the objective.
			result.Status = GetObjectiveStatus(objectiveResponse.Status);
		}

		/// <summary>
		/// Appends each category built by MapToCategory to the existing Result.
		/// </summary>
		public static void MapToCategoryList(this Entities.Model.Objective.CategoryList result, CategoryListResponse categoryListResponse)
		{
			foreach (CategoryResponse categoryResponse in categoryListResponse.Result)
			{
				result.Result.Add(MapToCategory(categoryResponse));
			}
		}

		/// <summary>
		/// Builds a category that keeps the raw type code in Type and sets CategoryEnum from it. An
		/// unknown or null code leaves CategoryEnum at its default value.
		/// </summary>
		public static Entities.Model.Objective.Category MapToCategory(this CategoryResponse categoryResponse)
		{
			Entities.Model.Objective.Category res = new Entities.Model.Objective.Category { Id = categoryResponse.Id, Type = categoryResponse.Type };

			switch (categoryResponse.Type)
			{
				case "OBJ_CAT_SOFTSKILLS":
					res.CategoryEnum = ObjectiveCategoryEnum.SoftSkill;
					break;
				case "OBJ_CAT_DOMAIN":
					res.CategoryEnum = ObjectiveCategoryEnum.Domain;
					break;
				case "OBJ_CAT_LEADERSHIP":
					res.CategoryEnum = ObjectiveCategoryEnum.Leadership;
					break;
				case "OBJ_CAT_TECHNICAL":
					res.CategoryEnum = ObjectiveCategoryEnum.Technical;
					break;
				case "OBJ_CAT_ROLE":
					res.CategoryEnum = ObjectiveCategoryEnum.TargetRole;
					break;
				case "OBJ_CAT_NOCATEGORY":
					res.CategoryEnum = ObjectiveCategoryEnum.None;
					break;
				default:
					break;
			}

			return res;
		}

		/// <summary>
		/// Builds a comment; Author stays null unless the response carries one.
		/// </summary>
		public static Entities.Model.Objective.Comment MapToComment(this CommentResponse commentResponse)
		{
			Entities.Model.Objective.Comment comment = new Entities.Model.Objective.Comment
			{
				Content = commentResponse.Content,
				DateCreation = commentResponse.DateCreation,
				Id = commentResponse.Id,
				Status = commentResponse.Status
			};

			if (commentResponse.Author != null)
			{
				comment.Author = new Entities.Model.User.User();
				comment.Author.MapToUser(commentResponse.Author);
			}



			return comment;
		}

		/// <summary>
		/// Turns a status code into ObjectiveStatus. Null, OBJ_STA_REF_NONE and any unlisted code
		/// all give None. MapToFeedback, MapToAssignment and MapToContentList skip objectives with
		/// that status.
		/// </summary>
		private static ObjectiveStatus GetObjectiveStatus(string status)
		{
			if (status == null)
			{
				return ObjectiveStatus.None;
			}

			switch (status)
			{
				// Codes and members do not line up by name: draft gives ApprovedEdit,
				// waiting-deleted gives ApprovedDelete, and past objectives give Archived.
				case "OBJ_STA_REF_DRAFT":
					return ObjectiveStatus.ApprovedEdit;
				case "OBJ_STA_REF_WAIT_APPROVAL":
					return ObjectiveStatus.WaitingApproval;
				case "OBJ_STA_REF_APPROVED":
					return ObjectiveStatus.Approved;
				case "OBJ_STA_REF_DELETED":
					return ObjectiveStatus.Deleted;
				case "OBJ_STA_REF_WAIT_ACHIEVEMENT":
					return ObjectiveStatus.WaitingAchievement;
				case "OBJ_STA_REF_ACHIEVED":
					return ObjectiveStatus.Achieved;
				case "OBJ_STA_REF_WAIT_DELETED":
					return ObjectiveStatus.ApprovedDelete;
				case "OBJ_STA_REF_PAST_OBJECTIVES":
					return ObjectiveStatus.Archived;
				case "OBJ_STA_REF_NONE":
					return ObjectiveStatus.None;
				default:
					return ObjectiveStatus.None;
			}
		}

		/// <summary>
		/// Appends one newly mapped feedback per response entry to the existing Result.
		/// </summary>
		public static void MapToFeedbackList(this Entities.Model.Feedback.FeedbackList result, FeedbackListResponse feedbackListResponse)
		{
			foreach (FeedbackResponse feedbackResponse in feedbackListResponse.Result)
			{
				Entities.Model.Feedback.Feedback feedback = new Entities.Model.Feedback.Feedback();
				feedback.MapToFeedback(feedbackResponse);
				result.Result.Add(feedback);
			}
		}

		/// <summary>
		/// Copies a feedback with its type, status, related users and objectives. The Objectives
		/// list is always created new, so it is empty rather than null when the response has none.
		/// </summary>
		public static void MapToFeedback(this Entities.Model.Feedback.Feedback result, FeedbackResponse feedbackResponse)
		{
			result.Id = feedbackResponse.Id;
			result.RequestText = feedbackResponse.RequestText;
			result.ResponseText = feedbackResponse.ResponseText;
			result.DateCreation = feedbackResponse.DateCreation;
			result.DateResponse = feedbackResponse.DateResponse;
			result.NbObjectives = feedbackResponse.NbObjectives;
			result.Objectives = new List<Entities.Model.Objective.Objective>();
			result.ProjectName = feedbackResponse.ProjectName;
			result.ExternalName = feedbackResponse.ExternalName;
			result.ExternalMail = feedbackResponse.ExternalMail;
			// Unknown type codes leave Type unchanged.
			switch (feedbackResponse.Type)
			{
				case "FEEDBACK_FROM_INTERNAL":
					result.Type = Entities.Enum.Feedback.FeedbackTypeEnum.InternalFeedback;
					break;
				case "FEEDBACK_FROM_EXTERNAL":
					result.Type = Entities.Enum.Feedback.FeedbackTypeEnum.ExternalFeedback;
					break;
			}
			if (feedbackResponse.Objectives != null)
			{
                foreach (Entities.Response.Objective.ObjectiveResponse objectiveResponse in feedbackResponse.Objectives)
                {
                    Entities.Model.Objective.Objective objective = new Entities.Model.Objective.Objective();
                    objective.MapToObjective(objectiveResponse);
                    // Objectives whose status maps to None are dropped. NbObjectives is copied
                    // from the response, so it can be larger than the number of objectives kept;
                    // for example, three objectives with one unknown status keep two against a
                    // count of three.
                    if (objective.Status != ObjectiveStatus.None)
                    {
                        result.Objectives.Add(objective);
                    }
                }
			}

			// Only PENDING, ACCEPTED and DECLINED are recognized, matched exactly; anything else
			// leaves Status as it was.
			switch (feedbackResponse.Status)
			{
				case "PENDING":
					result.Status = Entities.Enum.Feedback.FeedbackStatusEnum.Pending;
					break;
				case "ACCEPTED":
					result.Status = Entities.Enum.Feedback.FeedbackStatusEnum.Accepted;
					break;
				case "DECLINED":
					result.Status = Entities.Enum.Feedback.FeedbackStatusEnum.Declined;
					break;
			}

			// Each of the three users is created and mapped only when present; otherwise the field
			// keeps its prior value.
			if (feedbackResponse.Sender != null)
			{
				result.Sender = new Entities.Model.User.User();
				result.Sender.MapToUser(feedbackResponse.Sender);
			}

			if (feedbackResponse.Receiver != null)
			{
				result.Receiver = new Entities.Model.User.User();
				result.Receiver.MapToUser(feedbackResponse.Receiver);
			}

			if (feedbackResponse.RequestedBy != null)
			{
				result.RequestedBy = new Entities.Model.User.User();
				result.RequestedBy.MapToUser(feedbackResponse.RequestedBy);
			}
		}


		/// <summary>
		/// Appends each mapped FAQ entry to the existing Result.
		/// </summary>
		public static void MapToFaqList(this Entities.Model.Faq.FaqList result, FaqListResponse listResponse)
	    {
	        foreach (FaqResponse faqeResponse in listResponse.Result)
	        {
                Entities.Model.Faq.Faq faq = new Entities.Model.Faq.Faq();
				faq.MapToFaq(faqeResponse);
				result.Result.Add(faq);
	        }
	    }

	    public static void MapToFaq(this Entities.Model.Faq.Faq result, FaqResponse response)
	    {
	        result.IdQuestion = response.IdQuestion;
	        result.Question = response.Question;
	        result.Answer = response.Answer;
	        result.ExternalLink = response.ExternalLink;
	    }

		/// <summary>
		/// Appends projects built by MapToProject to the existing Result.
		/// </summary>
		public static void MapToProjectList(this Entities.Model.Project.ProjectList result, ProjectListResponse projectListResponse)
		{
			foreach (ProjectResponse projectResponse in projectListResponse.Result)
			{
				result.Result.Add(MapToProject(projectResponse));
			}
		}

		/// <summary>
		/// Builds a new project from the scalar fields only; nothing nested is mapped.
		/// </summary>
		public static Entities.Model.Project.Project MapToProject(this ProjectResponse projectResponse)
		{
			return new Entities.Model.Project.Project
			{
				Id = projectResponse.Id,
				Name = projectResponse.Name,
				StartDate = projectResponse.StartDate,
				EndDate = projectResponse.EndDate,
                NbUsers = projectResponse.NbUsers
			};
		}

        /// <summary>
        /// Splits projects into ongoing and finished groups keyed by assignment status. A status
        /// key missing from the response yields an empty list, so both keys are always added to
        /// result.
        /// </summary>
        public static void MapToProjectListManager(this Entities.Model.Project.ProjectListManager result, ProjectListManagerResponse projectResponse)
        {
            List<ProjectResponse> ongoingProjectRest;
            // TryGetValue sets the out variable to null when the key is missing, and the ?? below
            // turns that into an empty list. Any other status keys in the response are ignored.
            projectResponse.Result.TryGetValue("ASSIGN_STA_ONGOING", out ongoingProjectRest);
            List<Entities.Model.Project.Project> ongoingProjectModel = new List<Entities.Model.Project.Project>();
            foreach (ProjectResponse ongoingProject in ongoingProjectRest ?? new List<ProjectResponse>())
            {
                ongoingProjectModel.Add(MapToProject(ongoingProject));
            }

            List<ProjectResponse> endedProjectRest;
            projectResponse.Result.TryGetValue("ASSIGN_STA_FINISHED", out endedProjectRest);
            List<Entities.Model.Project.Project> endedProjectModel = new List<Entities.Model.Project.Project>();
            foreach (ProjectResponse endedProject in endedProjectRest ?? new List<ProjectResponse>())
            {
                endedProjectModel.Add(MapToProject(endedProject));
            }

            result.Result.Add(Entities.Enum.Assignment.AssignmentStatusEnum.OnGoing, ongoingProjectModel);
            result.Result.Add(Entities.Enum.Assignment.AssignmentStatusEnum.Finished, endedProjectModel);
        }

		/// <summary>
		/// Builds an assessment tied to an assignment. Emitter and Receiver are always non-null:
		/// they start as empty users and are filled only when the response carries them.
		/// </summary>
		public static AssessmentAssignment MapToAssessment(this AssessmentAssignmentResponse assessmentAssignmentResponse)
		{
			AssessmentAssignment assessmentAssignment = new AssessmentAssignment
			{
				Id = assessmentAssignmentResponse.Id,
				Content = assessmentAssignmentResponse.Content,
				Emitter = new Entities.Model.User.User(),
				Receiver = new Entities.Model.User.User(),
				AssessDate = assessmentAssignmentResponse.AssessDate,
				UpdateDate = assessmentAssignmentResponse.UpdateDate,
				RemindDate = assessmentAssignmentResponse.RemindDate,
				RequestContent = assessmentAssignmentResponse.RequestContent
			};

			if (assessmentAssignmentResponse.Emitter != null)
			{
				assessmentAssignment.Emitter.MapToUser(assessmentAssignmentResponse.Emitter);
			}

			if (assessmentAssignmentResponse.Receiver != null)
			{
				assessmentAssignment.Receiver.MapToUser(assessmentAssignmentResponse.Receiver);
			}

			if (assessmentAssignmentResponse.Creator != null)
			{
				assessmentAssignment.Creator.MapToUser(assessmentAssignmentResponse.Creator);
			}

			// Only these four status codes are recognized; any other leaves Status at the value a
			// new AssessmentAssignment starts with.
			switch (assessmentAssignmentResponse.Status)
			{
				case "ASSESS_STA_REQUESTED":
					assessmentAssignment.Status = AssessmentStatusEnum.ASSESS_STA_REQUESTED;
					break;
				case "ASSESS_STA_RECEIVED":
					assessmentAssignment.Status = AssessmentStatusEnum.ASSESS_STA_RECEIVED;
					break;
				case "ASSESS_STA_DECLINED":
					assessmentAssignment.Status = AssessmentStatusEnum.ASSESS_STA_DECLINED;
					break;
				case "ASSESS_STA_DELETED":
					assessmentAssignment.Status = AssessmentStatusEnum.ASSESS_STA_DELETED;
					break;
			}

			return assessmentAssignment;
		}

		/// <summary>
		/// Appends mapped assessments to Result, then copies the ShowAssessValue flag.
		/// </summary>
		public static void MapToValuesList(this AssessmentList result, AssessmentUserListResponse assignmentListResponse)
		{
			foreach (AssessmentUserResponse assessmentResponse in assignmentListResponse.Assessments)
			{
				result.Result.Add(MapToValue(assessmentResponse));
			}
			result.ShowAssessValue = assignmentListResponse.ShowAssessValue;
		}

		/// <summary>
		/// Builds a user assessment with its period, value, status, options and users. Period,
		/// Options, Emitter and Receiver are mapped without null checks, so the response must carry
		/// all four.
		/// </summary>
		public static Entities.Model.Assessment.AssessmentUser MapToValue(this AssessmentUserResponse assessmentUserResponse)
		{
			Entities.Model.Assessment.AssessmentUser assessmentUser = new Entities.Model.Assessment.AssessmentUser
			{
				Id = assessmentUserResponse.Id,
				Content = assessmentUserResponse.Content,
				RequestContent = assessmentUserResponse.RequestContent,
				Emitter = new Entities.Model.User.User(),
				Receiver = new Entities.Model.User.User(),
				AssessDate = assessmentUserResponse.AssessDate,
				UpdateDate = assessmentUserResponse.UpdateDate,
				RemindDate = assessmentUserResponse.RemindDate,
				Options = new List<Entities.Model.Assessment.AssessmentOption>()
			};

			assessmentUser.Period = new Entities.Model.Assessment.AssessmentPeriod();
			assessmentUser.Period.MapToAssessmentPeriod(assessmentUserResponse.Period);

			// The server score becomes an enum: 3 gives Exceptional, 2 gives Good, 1 gives
			// NeedsAttention, and 0 or null gives None. Any other number leaves Value at its
			// default.
			if (assessmentUserResponse.Value != null) 
			{
				switch (assessmentUserResponse.Value) 
				{
					case 3:
						assessmentUser.Value = Entities.Enum.Development.AssessmentValueEnum.Exceptional;
						break;
					case 2:
						assessmentUser.Value = Entities.Enum.Development.AssessmentValueEnum.Good;
						break;
					case 1:
						assessmentUser.Value = Entities.Enum.Development.AssessmentValueEnum.NeedsAttention;
						break;
					case 0:
						assessmentUser.Value = Entities.Enum.Development.AssessmentValueEnum.None;
						break;
				}
			}
			else
			{
				assessmentUser.Value = Entities.Enum.Development.AssessmentValueEnum.None;
			}

			// Three server states (to review, updated and confirmed) collapse into the single
			// PENDING status. Unknown codes leave Status unset.
			switch (assessmentUserResponse.Status)
			{
				case "ASSESS_STA_NEW":
					assessmentUser.Status = AssessmentStatusEnum.ASSESS_STA_NEW;
					break;
				case "ASSESS_STA_TO_REVIEW":
				case "ASSESS_STA_UPDATED":
				case "ASSESS_STA_CONFIRMED":
					assessmentUser.Status = AssessmentStatusEnum.ASSESS_STA_PENDING;
					break;
				case "ASSESS_STA_TO_PUBLISH":
					assessmentUser.Status = AssessmentStatusEnum.ASSESS_STA_TO_PUBLISH;
					break;
				case "ASSESS_STA_PUBLISHED":
					assessmentUser.Status = AssessmentStatusEnum.ASSESS_STA_PUBLISHED;
					break;
				case "ASSESS_STA_DELETED":
					assessmentUser.Status = AssessmentStatusEnum.ASSESS_STA_DELETED;
					break;
			}

			// Each option is built by MapToAssessmentOption, so each label goes through the
			// translation table.
			foreach (AssessmentOptionResponse assessmentOptionReponse in assessmentUserResponse.Options)
			{
				assessmentUser.Options.Add(assessmentOptionReponse.MapToAssessmentOption());
			}

			assessmentUser.Emitter.MapToUser(assessmentUserResponse.Emitter);
			assessmentUser.Receiver.MapToUser(assessmentUserResponse.Receiver);

			return assessmentUser;
		}

		/// <summary>
		/// Appends each mapped option to the existing Result.
		/// </summary>
		public static void MapToAssessmentOptionList(this AssessmentOptionList result, AssessmentOptionListResponse assessmentOptionListResponse)
		{
			foreach (AssessmentOptionResponse assessmentOptionResponse in assessmentOptionListResponse.Result)
			{
				result.Result.Add(MapToAssessmentOption(assessmentOptionResponse));
			}
		}

		/// <summary>
		/// Builds an option whose Label is the entry in the shared translation table keyed by the
		/// server label, not the server label itself. The nested period-due labels are copied
		/// untranslated.
		/// </summary>
		public static AssessmentOption MapToAssessmentOption(this AssessmentOptionResponse assessmentOptionResponse)
		{
			AssessmentOption option = new AssessmentOption
			{
				Id = assessmentOptionResponse.Id,
				Label = Model.Translation.Instance.Translations[assessmentOptionResponse.Label],
				PeriodDue = new List<AssessmentPeriodDue>()
			};

			// A null PeriodDue leaves an empty list rather than null.
			if (assessmentOptionResponse.PeriodDue != null)
			{
				foreach (AssessmentPeriodDueResponse apd in assessmentOptionResponse.PeriodDue)
				{
					option.PeriodDue.Add(new AssessmentPeriodDue
					{
						Id = apd.Id,
						Label = apd.Label,
						MonthsToAdd = apd.MonthsToAdd
					});
				}
			}

			return option;
		}

		/// <summary>
		/// Copies a period and derives its Type and Title from the start and end months. Day and
		/// time are ignored; only the month distance between the two dates decides.
		/// </summary>
		public static void MapToAssessmentPeriod(this AssessmentPeriod result, AssessmentPeriodResponse assessmentPeriodResponse)
		{
			result.Id = assessmentPeriodResponse.Id;
			result.StartDate = assessmentPeriodResponse.StartDate;
			result.EndDate = assessmentPeriodResponse.EndDate;
			switch (assessmentPeriodResponse.Status)
			{
				case "PERIOD_STA_OPENED":
					result.Status = Entities.Enum.Assessment.AssessmentPeriodStatus.PERIOD_STA_OPENED;
					break;
				case "PERIOD_STA_LOCKED":
					result.Status = Entities.Enum.Assessment.AssessmentPeriodStatus.PERIOD_STA_LOCKED;
					break;
				case "PERIOD_STA_VALIDATED":
					result.Status = Entities.Enum.Assessment.AssessmentPeriodStatus.PERIOD_STA_VALIDATED;
					break;
			}

			// The month distance counts calendar months across years. Starting in October and
			// ending in January of the next year gives 1*12 + 1 - 10 = 3, a quarter titled "4th
			// Quarter". Starting in January and ending in July gives 6. Every distance other than
			// 3, including 2 or 12, is treated as a semester.
			if ((result.EndDate.Year - result.StartDate.Year) * 12 + result.EndDate.Month - result.StartDate.Month == 3)
			{
				result.Type = AssessmentPeriodType.QUARTER;
				// Only quarters starting in month 1, 4, 7 or 10 get a title; others keep their
				// prior Title.
				switch (result.StartDate.Month)
				{
					case 1:
						result.Title = "1st Quarter";
						break;
					case 4:
						result.Title = "2nd Quarter";
						break;
					case 7:
						result.Title = "3rd Quarter";
						break;
					case 10:
						result.Title = "4th Quarter";
						break;
				}
			}
			else 
			{
				result.Type = AssessmentPeriodType.SEMESTER;
				// Only semesters starting in January or July get a title; any other start month
				// leaves Title unchanged.
				switch (result.StartDate.Month)
				{
					case 1:
						result.Title = "1st Semester";
						break;
					case 7:
						result.Title = "2nd Semester";
						break;
				}
			}
		}

		/// <summary>
		/// Appends one newly mapped assignment per response entry to the existing Result.
		/// </summary>
		public static void MapToAssignmentList(this Entities.Model.Assignment.AssignmentList result, AssignmentListResponse assignmentListResponse)
		{
			foreach (AssignmentResponse assignmentResponse in assignmentListResponse.Result)
			{
				Entities.Model.Assignment.Assignment assignment = new Entities.Model.Assignment.Assignment();
				assignment.MapToAssignment(assignmentResponse);
				result.Result.Add(assignment);
			}
		}

		/// <summary>
		/// Copies an assignment with its project, users, objectives, assessments and status. User
		/// and Manager are mapped into the instances already on result, while Project is replaced
		/// by a new object. Objectives and Assessments are iterated without null checks and
		/// appended to result's existing lists.
		/// </summary>
		public static void MapToAssignment(this Entities.Model.Assignment.Assignment result, AssignmentResponse assignmentResponse)
		{
			result.CurrentRole = assignmentResponse.CurrentRole;
			result.DateCreation = assignmentResponse.CreationDate;
			result.StartDate = assignmentResponse.StartDate;
			result.EndDate = assignmentResponse.EndDate;
			result.Id = assignmentResponse.Id;

			result.NbAssessments = assignmentResponse.NbAssessments;
			result.NbObjectives = assignmentResponse.NbObjectives;
			result.NbUsers = assignmentResponse.NbUser;

			if (assignmentResponse.Project != null) 
			{
				result.Project = assignmentResponse.Project.MapToProject();
			}

			if (assignmentResponse.User != null)
			{
				result.User.MapToUser(assignmentResponse.User);
			}

			if (assignmentResponse.Manager != null)
			{
				result.Manager.MapToUser(assignmentResponse.Manager);
			}

			foreach (ObjectiveResponse objectiveResponse in assignmentResponse.Objectives) 
			{
				Entities.Model.Objective.Objective objective = new Entities.Model.Objective.Objective();
				objective.MapToObjective(objectiveResponse);
				// Objectives whose status maps to None are left out, as in MapToFeedback.
				if (objective.Status != ObjectiveStatus.None)
				{
					result.Objectives.Add(objective);
				}
			}

			foreach (ValvoZo.Shared.Entities.Response.Assessment.AssessmentAssignmentResponse assessmentResponse in assignmentResponse.Assessments)
			{
				result.Assessments.Add(assessmentResponse.MapToAssessment());
			}

			// Unknown status codes leave Status unchanged.
			switch (assignmentResponse.Status)
			{
				case "ASSIGN_STA_ONGOING":
					result.Status = Entities.Enum.Assignment.AssignmentStatusEnum.OnGoing;
					break;
				case "ASSIGN_STA_FINISHED":
					result.Status = Entities.Enum.Assignment.AssignmentStatusEnum.Finished;
					break;
				case "ASSIGN_STA_DELETED":
					result.Status = Entities.Enum.Assignment.AssignmentStatusEnum.Deleted;
					break;
			}
		}

		public static void MapToDateTime(this Entities.Model.Date.CustomDateTime result, DateTimeResponse dateTimeResponse)
		{
			result.Date = dateTimeResponse.Date;
		}

		/// <summary>
		/// Gathers comments, documents, objectives and feedbacks into four freshly created lists,
		/// so earlier content is discarded. Each source list may be null and then yields an empty
		/// list.
		/// </summary>
		public static void MapToContentList(this Entities.Model.Content.ContentList result, ContentListResponse contentListResponse)
		{
			result.CommentList = new List<Entities.Model.Objective.Comment>();
			result.FeedbackList = new List<Entities.Model.Feedback.Feedback>();
			result.ObjectiveList = new List<Entities.Model.Objective.Objective>();
			result.DocumentList = new List<Entities.Model.Content.Document>();

			if (contentListResponse.CommentList != null)
			{
				foreach (CommentResponse commentResponse in contentListResponse.CommentList)
				{
					result.CommentList.Add(commentResponse.MapToComment());
				}
			}


			if (contentListResponse.DocumentList != null)
			{
				foreach (DocumentResponse documentResponse in contentListResponse.DocumentList)
				{
					result.DocumentList.Add(documentResponse.MapToDocument());
				}
			}

			if (contentListResponse.ObjectiveList != null)
			{
				foreach (ObjectiveResponse objectiveResponse in contentListResponse.ObjectiveList)
				{
					Entities.Model.Objective.Objective objective = new Entities.Model.Objective.Objective();
					objective.MapToObjective(objectiveResponse);
					// Objectives with a None status are skipped here too.
					if (objective.Status != ObjectiveStatus.None)
					{
						result.ObjectiveList.Add(objective);
					}
				}
			}

			if (contentListResponse.FeedbackList != null)
			{
				foreach (FeedbackResponse feedbackResponse in contentListResponse.FeedbackList)
				{
					Entities.Model.Feedback.Feedback feedback = new Entities.Model.Feedback.Feedback();
					feedback.MapToFeedback(feedbackResponse);
					result.FeedbackList.Add(feedback);
				}
			}
		}

		/// <summary>
		/// Builds a document from scalar fields only.
		/// </summary>
		public static Document MapToDocument(this DocumentResponse documentResponse)
		{
			return new Document
			{
				DateCreation = documentResponse.DateCreation,
				DateModification = documentResponse.DateModification,
				Description = documentResponse.Description,
				Id = documentResponse.Id,
				Public = documentResponse.Public,
				Title = documentResponse.Title,
				Type = documentResponse.Type
			};
		}

		/// <summary>
		/// Copies objective counters, moving the personalized, predefined and due-this-month counts
		/// into shorter model property names.
		/// </summary>
		public static void MapToAnalyticsDevelopment(this Entities.Model.Analytics.AnalyticsDevelopment result, AnalyticsDevelopmentResponse developmentResponse)
		{
			result.CountObjectivesDone = developmentResponse.CountObjectivesDone;
			result.CountObjectives = developmentResponse.CountObjectives;
			result.Personalized = developmentResponse.CountPersonalizedObjectives;
			result.Predefined = developmentResponse.CountPredefinedObjectives;
			result.DueThisMonth = developmentResponse.CountDueThisMonthObjectives;
		}

        /// <summary>
        /// Copies feedback counters. LastFeedback is replaced with a newly mapped feedback only
        /// when the response has one; otherwise it keeps its prior value.
        /// </summary>
        public static void MapToAnalyticsFeedback(this AnalyticsFeedback result, AnalyticsFeedbackResponse analyticsFeedbackResponse)
        {
            result.Given = analyticsFeedbackResponse.Given;
            result.Received = analyticsFeedbackResponse.Received;
            result.Requested = analyticsFeedbackResponse.Requested;
			result.RequestsReceivedPending = analyticsFeedbackResponse.RequestsReceivedPending;
            if (analyticsFeedbackResponse.LastFeedback != null)
            {
                result.LastFeedback = new Feedback();
                result.LastFeedback.MapToFeedback(analyticsFeedbackResponse.LastFeedback);
            }
        }

		/// <summary>
		/// Flattens a section-to-subjects map into one SettingsNotification per subject, tagged
		/// with its section in AccountView. Result is replaced first, so the output holds only the
		/// current response.
		/// </summary>
		public static void MapToSettingsNotification(this SettingsNotificationList result, NotificationSettingsResponse notificationSettingsResponse)
		{
			result.Result = new List<SettingsNotification>();
			foreach (KeyValuePair<NotificationSettingSectionEnum, List<NotificationSettingsSubjectsResponse>> correspondance in notificationSettingsResponse.Result)
			{
				foreach (NotificationSettingsSubjectsResponse notif in correspondance.Value)
				{
                    SettingsNotification notification = new SettingsNotification { Subject = notif.Subject, AccountView = correspondance.Key };
					// Each subject's options set the mail and push flags by format. Formats other
					// than EMAIL and PUSH are ignored, a missing format leaves its flag at its
					// default, and a repeated format lets the later entry win.
					foreach (NotificationSettingsFormatsResponse format in notif.Options)
					{
						switch (format.Format)
                        {
							case NotificationSettingFormatEnum.EMAIL:
                                notification.IsMailActive = format.IsActive;
								break;
							case NotificationSettingFormatEnum.PUSH:
								notification.IsPushActive = format.IsActive;
                                break;
						}
					}
					result.Result.Add(notification);
				}
			}
		}

		/// <summary>
		/// Appends each mapped language to the existing Result.
		/// </summary>
		public static void MapToLanguageSettingsList(this LanguageSettingsList result, LanguageSettingsListResponse languageSettingsListResponse)
		{
			foreach (LanguageSettingsResponse languageSettings in languageSettingsListResponse.Result)
			{
				result.Result.Add(MapToLanguageSettings(languageSettings));
			}
		}

		/// <summary>
		/// LanguageLabel is the language's own name taken from CultureInfo.NativeName and passed
		/// through FirstLetterToUpper; for "fr" the native name is "français".
		/// </summary>
		public static LanguageSettings MapToLanguageSettings(this LanguageSettingsResponse languageSettingsResponse)
		{
			return new LanguageSettings
			{
				LanguageCode = languageSettingsResponse.LanguageCode,
				LanguageLabel = new System.Globalization.CultureInfo(languageSettingsResponse.LanguageCode).NativeName.FirstLetterToUpper()
			};
		}

		/// <summary>
		/// Appends each mapped notification to the existing Result.
		/// </summary>
		public static void MapToNotificationList(this NotificationList result, NotificationListResponse notificationListResponse)
		{
			foreach (NotificationResponse notificationResponse in notificationListResponse.Result)
			{
				result.Result.Add(notificationResponse.MapToNotification());
			}
		}

		/// <summary>
		/// Builds a notification. Author is always a user object, left empty unless the response
		/// carries one.
		/// </summary>
		public static Notification MapToNotification(this NotificationResponse notificationResponse)
		{
			Notification notification = new Notification
			{ 
				Id = notificationResponse.Id,
				Destination = notificationResponse.Destination,
				Description = notificationResponse.Description,
				Author = new Entities.Model.User.User(),
				Actionnable = notificationResponse.Actionnable,
				DateCreation = notificationResponse.DateCreation,
				IdObject = notificationResponse.IdObject,
				ContentMessage1 = notificationResponse.ContentMessage1,
				ContentMessage2 = notificationResponse.ContentMessage2
			};

			// Only the read and unread codes are recognized; others leave Status at its default.
			switch (notificationResponse.Status)
			{
				case "NOT_STA_READ":
					notification.Status = ValvoZo.Shared.Model.Enum.Notification.NotificationStatus.Read;
					break;
				case "NOT_STA_UNREAD":
					notification.Status = ValvoZo.Shared.Model.Enum.Notification.NotificationStatus.UnRead;
					break;
			}

			NotificationCategory category;
			// When parsing fails, TryParse sets the out value to the enum's default. An unknown or
			// null category therefore becomes that default rather than leaving Category unset.
			// Matching is case-sensitive.
			Enum.TryParse(notificationResponse.Category, out category);
			notification.Category = category;

			NotificationType type;
			// The notification type is parsed from the Content string, not from a separate type
			// field, and falls back to the default value in the same way.
			Enum.TryParse(notificationResponse.Content, out type);
			notification.Type = type;

			//Author
			if (notificationResponse.Author != null)
			{
				notification.Author.MapToUser(notificationResponse.Author);
			}

			return notification;
		}

		public static void MapToNbUnreadNotification(this NotificationCount result, NotificationCountResponse notificationCountResponse)
		{
			result.NbUnread = notificationCountResponse.NbUnread;
		}

		/// <summary>
		/// Appends each mapped news item to the existing Result.
		/// </summary>
		public static void MapToExternalNewsList(this ExternalNewsList result, ExternalNewsListResponse externalNewsListResponse)
		{
			foreach (ExternalNewsResponse externalNewsResponse in externalNewsListResponse.Result)
			{
				result.Result.Add(externalNewsResponse.MapToExternalNews());
			}
		}

		public static ExternalNews MapToExternalNews(this ExternalNewsResponse externalNewsResponse)
		{
			return new ExternalNews
			{
				Author = externalNewsResponse.Author,
				Content = externalNewsResponse.Content,
				CreationDate = externalNewsResponse.CreationDate,
				Image = externalNewsResponse.Image,
				Link = externalNewsResponse.Link,
				Summary = externalNewsResponse.Summary,
				Title = externalNewsResponse.Title
			};
		}

		/// <summary>
		/// Appends each mapped job to the existing Result.
		/// </summary>
		public static void MapToExternalJobList(this ExternalJobList result, ExternalJobListResponse externalJobListResponse)
		{
			foreach (ExternalJobResponse externalJobResponse in externalJobListResponse.Result)
			{
				result.Result.Add(externalJobResponse.MapToExternalJob());
			}
		}

		public static ExternalJob MapToExternalJob(this ExternalJobResponse externalJobResponse)
		{
			return new ExternalJob
			{
				Content = externalJobResponse.Content,
				CreationDate = externalJobResponse.CreationDate,
				Link = externalJobResponse.Link,
				Summary = externalJobResponse.Summary,
				Title = externalJobResponse.Title,
				ContracType = externalJobResponse.ContracType,
				Country = externalJobResponse.Country,
				Department = externalJobResponse.Department,
				Location = externalJobResponse.Location,
				UpdatedDate = externalJobResponse.UpdatedDate
			};
		}

		/// <summary>
		/// Appends one interval per response entry and picks the model type from Type. CUSTOM
		/// becomes a custom interval carrying only its dates and IsChecked. Every other type
		/// becomes a predefined interval with its id, type and bounds.
		/// </summary>
		public static void MapToPushNotificationInterval(this SettingsPushNotificationIntervalList result, PushNotificationIntervalListResponse pushNotificationIntervalResponse)
        {
			foreach (PushNotificationIntervalResponse responseObject in pushNotificationIntervalResponse.Result)
            {
				if (responseObject.Type == PushNotificationSilentTypeEnum.CUSTOM)
				{
                    SettingsPushNotificationCustomInterval settingsPushNotificationCustomInterval = new SettingsPushNotificationCustomInterval
                    {
                        CustomEndDate = responseObject.CustomEndDate,
                        CustomStartDate = responseObject.CustomStartDate,
                        IsChecked = responseObject.IsChecked,
                    };
					// Custom dates are converted with ToLocalTime; a null date stays null.
					if (settingsPushNotificationCustomInterval.CustomStartDate.HasValue)
					{
						settingsPushNotificationCustomInterval.CustomStartDate = settingsPushNotificationCustomInterval.CustomStartDate.Value.ToLocalTime();
					}
                    if (settingsPushNotificationCustomInterval.CustomEndDate.HasValue)
					{
						settingsPushNotificationCustomInterval.CustomEndDate = settingsPushNotificationCustomInterval.CustomEndDate.Value.ToLocalTime();
					}
					result.Result.Add(settingsPushNotificationCustomInterval);
				}
				else
				{
					// IntervalStart and IntervalEnd are read through .Value, so a non-custom entry
					// missing either bound throws InvalidOperationException.
					result.Result.Add(new SettingsPushNotificationPredefinedInterval
					{
						IdPushInterval = responseObject.IdPushInterval,
						Type = responseObject.Type,
						IntervalStart = responseObject.IntervalStart.Value,
						IntervalEnd = responseObject.IntervalEnd.Value,
						IsChecked = responseObject.IsChecked
					});
                }
            }
        }
	}
}
