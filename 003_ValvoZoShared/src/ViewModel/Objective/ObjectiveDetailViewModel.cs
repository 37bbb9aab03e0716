using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Content;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Model.Content;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel.Objective
{
	using Model = ValvoZo.Shared.Entities.Model.Model;

	public class ObjectiveDetailViewModel : BaseViewModel
	{
		private readonly ISession _session;
		private readonly IObjectiveService _objectiveService;
		private readonly IContentService _contentService;

		private Entities.Model.Objective.Objective _objective;
		private CategoryList _categoryList;
		private List<Feedback> _feedbacks;
		private List<Comment> _comments;
		private ObjectiveCommentBannerStatusEnum _bannerStatus;
		private bool _dueDate;
		private bool _newDueDate;
		private bool _newObjectiveCategory;
		private bool _doneDate;
		private bool _deleted;
		private bool _modification;
		private bool _waiting;

		private bool _declineSuccess;
		private bool _doneSuccess;
		private bool _updateSuccess;
		private bool _deleteSuccess;
		private bool _undoSuccess;
		private bool _acceptSuccess;
		private bool _deleteFeedbackSuccess;
		private bool _addCommentSuccess;
		public AccountViewTypeEnum AccountViewTypeEnum => _session.AccountView;

		public Entities.Model.Objective.Objective Objective
		{
			get { return _objective; }
			set
			{
				if (Equals(_objective, value)) return;
				_objective = value;
				RaisePropertyChanged(() => Objective);
			}
		}

		public CategoryList CategoryList
		{
			get { return _categoryList; }
			set
			{
				if (Equals(_categoryList, value)) return;
				_categoryList = value;
				RaisePropertyChanged(() => CategoryList);
			}
		}

		public List<Feedback> Feedbacks
		{
			get { return _feedbacks; }
			set
			{
				if (Equals(_feedbacks, value)) return;
				_feedbacks = value;
				RaisePropertyChanged(() => Feedbacks);
			}
		}

		public List<Comment> Comments
		{
			get { return _comments; }
			set
			{
				if (Equals(_comments, value)) return;
				_comments = value;
				RaisePropertyChanged(() => Comments);
			}
		}

		public ObjectiveCommentBannerStatusEnum BannerStatus
		{
			get
			{
				return _bannerStatus;
			}
			set
			{
				if (_bannerStatus == value) return;
				_bannerStatus = value;
				RaisePropertyChanged(() => BannerStatus);
			}
		}

		public bool DueDate
		{
			get
			{
				return _dueDate;
			}
			set
			{
				if (_dueDate == value) return;
				_dueDate = value;
				RaisePropertyChanged(() => DueDate);
			}
		}

		public bool NewDueDate
		{
			get
			{
				return _newDueDate;
			}
			set
			{
				if (_newDueDate == value) return;
				_newDueDate = value;
				RaisePropertyChanged(() => NewDueDate);
			}
		}

		public bool NewObjectiveCategory
		{
			get
			{
				return _newObjectiveCategory;
			}
			set
			{
				if (_newObjectiveCategory == value) return;
				_newObjectiveCategory = value;
				RaisePropertyChanged(() => NewObjectiveCategory);
			}
		}

		public bool DoneDate
		{
			get
			{
				return _doneDate;
			}
			set
			{
				if (_doneDate == value) return;
				_doneDate = value;
				RaisePropertyChanged(() => DoneDate);
			}
		}

		public bool Deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				if (_deleted == value) return;
				_deleted = value;
				RaisePropertyChanged(() => Deleted);
			}
		}

		public bool Modification
		{
			get
			{
				return _modification;
			}
			set
			{
				if (_modification == value) return;
				_modification = value;
				RaisePropertyChanged(() => Modification);
			}
		}

		public bool Waiting
		{
			get
			{
				return _waiting;
			}
			set
			{
				if (_waiting == value) return;
				_waiting = value;
				RaisePropertyChanged(() => Waiting);
			}
		}

		#region Success Event
		public bool DeclineSuccess
		{
			get
			{
				return _declineSuccess;
			}

			set
			{
				if (_declineSuccess == value) return;
				_declineSuccess = value;
				RaisePropertyChanged(() => DeclineSuccess);
			}
		}

		public bool DoneSuccess
		{
			get
			{
				return _doneSuccess;
			}

			set
			{
				if (_doneSuccess == value) return;
				_doneSuccess = value;
				RaisePropertyChanged(() => DoneSuccess);
			}
		}

		public bool UpdateSuccess
		{
			get
			{
				return _updateSuccess;
			}

			set
			{
				if (_updateSuccess == value) return;
				_updateSuccess = value;
				RaisePropertyChanged(() => UpdateSuccess);
			}
		}
		public bool DeleteSuccess
		{
			get
			{
				return _deleteSuccess;
			}

			set
			{
				if (_deleteSuccess == value) return;
				_deleteSuccess = value;
				RaisePropertyChanged(() => DeleteSuccess);
			}
		}

		public bool UndoSuccess
		{
			get
			{
				return _undoSuccess;
			}

			set
			{
				if (_undoSuccess == value) return;
				_undoSuccess = value;
				RaisePropertyChanged(() => UndoSuccess);
			}
		}

		public bool AcceptSuccess
		{
			get
			{
				return _acceptSuccess;
			}

			set
			{
				if (_acceptSuccess == value) return;
				_acceptSuccess = value;
				RaisePropertyChanged(() => AcceptSuccess);
			}
		}

		public bool DeleteFeedbackSuccess
		{
			get
			{
				return _deleteFeedbackSuccess;
			}

			set
			{
				if (_deleteFeedbackSuccess == value) return;
				_deleteFeedbackSuccess = value;
				RaisePropertyChanged(() => DeleteFeedbackSuccess);
			}
		}

		public bool AddCommentSuccess
		{
			get
			{
				return _addCommentSuccess;
			}

			set
			{
				if (_addCommentSuccess == value) return;
				_addCommentSuccess = value;
				RaisePropertyChanged(() => AddCommentSuccess);
			}
		}
		#endregion



		public ObjectiveDetailViewModel(IObjectiveService objectiveService,
			ISession session,
			IContentService contentService)
		{
			_session = session;
			_objectiveService = objectiveService;
			_contentService = contentService;
		}

		protected override async Task StartAsync(CancellationToken ct = new CancellationToken())
		{
			var resultContent = await _contentService.List(ContentTypeEnum.objective, _session.IdObjectiveClicked, AttachmentTypeEnum.Comment);
			ManageApiResponses(resultContent, new CallbackManager<ContentList>
			{
				OnSuccess = comments =>
				{
					if (comments.CommentList != null) Comments = comments.CommentList.OrderByDescending(o => o.DateCreation).ToList();
				}
			});
			await InitializeFeedback();
			await LoadObjective();
			var categories = await _objectiveService.GetCategories();
			ManageApiResponses(categories, new CallbackManager<CategoryList>
			{
				OnSuccess = categoryList =>
				{
					CategoryList = categoryList;
				}
			});
		}

		public async Task InitializeFeedback()
		{
			var resultContent = await _contentService.List(ContentTypeEnum.objective, _session.IdObjectiveClicked, AttachmentTypeEnum.Feedback);
			ManageApiResponses(resultContent, new CallbackManager<ContentList>
			{
				OnSuccess = feedbacks =>
				{
					Feedbacks = feedbacks.FeedbackList;
				}
			});
		}

		public async Task LoadObjective()
		{
			var result = await _objectiveService.Get(_session.IdObjectiveClicked);
			ManageApiResponses(result, new CallbackManager<Entities.Model.Objective.Objective>
			{
				OnSuccess = OnSuccessGetObjective
			});
		}

		private void OnSuccessGetObjective(Entities.Model.Objective.Objective objectives)
		{
			Objective = objectives;
			BannerStatus = UpdateObjectiveCommentBanner(Comments);
			DueDate = false;
			NewDueDate = false;
			NewObjectiveCategory = false;
			DoneDate = false;
			Deleted = false;
			Modification = false;
			_waiting = false;

			switch (Objective.Status)
			{
				case ObjectiveStatus.Approved:
					RaisePropertyChanged(() => Waiting);
					break;
				case ObjectiveStatus.Achieved:
					RaisePropertyChanged(() => Waiting);
					if (Objective.DoneDate != null) DoneDate = true;
					break;
				case ObjectiveStatus.Deleted:
					RaisePropertyChanged(() => Waiting);
					if (Objective.ModificationDate != null) Deleted = true;
					break;
				case ObjectiveStatus.ApprovedEdit:
					var objective = Objective;
					if (objective.NewDueDate != null) NewDueDate = true;
					if (objective.NewCategory.CategoryEnum != ObjectiveCategoryEnum.None) NewObjectiveCategory = true;
					Waiting = true;
					break;
				case ObjectiveStatus.ApprovedDelete:
					Waiting = true;
					break;
				case ObjectiveStatus.WaitingAchievement:
					Waiting = true;
					break;
				case ObjectiveStatus.WaitingApproval:
					Waiting = true;
					break;
			}
			if (Objective.ModificationDate != null && Objective.Status != ObjectiveStatus.Deleted) Modification = true;
			if (Objective.DueDate != null && Objective.Status != ObjectiveStatus.ApprovedEdit) DueDate = true;
			RaisePropertyChanged(() => BannerStatus);
		}

		public async Task Done(string reason)
		{
			DoneSuccess = false;

			var objectiveRequest = new ActionObjectiveRequest
			{
				ObjectiveId = Objective.Id,
				Content = reason
			};

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await DoneObjective(objectiveRequest),
				OnSuccess = DoneOnSuccess,
				OnError = (obj) => OnErrorBase(obj)
			});
		}

		public async Task Undo()
		{
			UndoSuccess = false;

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await _objectiveService.Undo(Objective.Id),
				OnSuccess = UndoOnSuccess,
				OnError = (obj) => OnErrorBase(obj)
			});
		}

		public async Task Delete()
		{
			DeleteSuccess = false;

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await DeleteObjective(Objective.Id),
				OnSuccess = DeleteOnSuccess,
				OnError = (obj) => OnErrorBase(obj)
			});
		}

		public async Task Accept()
		{
			AcceptSuccess = false;

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await _objectiveService.Accept(Objective.Id),
				OnSuccess = AcceptOnSuccess,
				OnError = (obj) => OnErrorBase(obj)
			});
		}

		public async Task Decline(string reason)
		{
			DeclineSuccess = false;

			var objectiveRequest = new ActionObjectiveRequest
			{
				ObjectiveId = Objective.Id,
				Content = reason
			};

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await _objectiveService.Decline(objectiveRequest),
				OnSuccess = DeclineOnSuccess,
				OnError = (obj) => OnErrorBase(obj)
			});
		}

		public async Task Update(byte categoryId, DateTime dueDate, string description, string title)
		{
			UpdateSuccess = false;

			var objectiveRequest = new DevelopmentObjectiveRequest
			{
				CategoryId = categoryId,
				DateDue = dueDate,
				Description = description,
				Title = title,
				UserId = 1,
				ObjectiveId = Objective.Id
			};

			Func<Task<Model>> ApiCall;
			switch (_session.AccountView)
			{
				case AccountViewTypeEnum.MyAccount:
					ApiCall = async () => await _objectiveService.PutTM(objectiveRequest);
					break;
				case AccountViewTypeEnum.DirectTeam:
					ApiCall = async () => await _objectiveService.PutCM(objectiveRequest);
					break;
				case AccountViewTypeEnum.AssignmentTeam:
					ApiCall = async () => await _objectiveService.PutAM(objectiveRequest);
					break;
				default:
					ApiCall = async () => await _objectiveService.PutTM(objectiveRequest);
					break;
			}

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = ApiCall,
				OnSuccess = UpdateOnSuccess,
				OnError = (obj) => OnErrorBase(obj)
			});
		}

		public async Task Update(DateTime dueDate, string description, string title)
		{
			await Update((byte) ObjectiveCategoryEnum.None, dueDate, description, title);
		}

		private async Task<Model> DoneObjective(ActionObjectiveRequest objectiveRequest)
		{
			if (AccountViewTypeEnum == AccountViewTypeEnum.MyAccount) return await _objectiveService.Done(objectiveRequest);
			return await _objectiveService.Achieve(objectiveRequest);
		}

		private async Task<Model> DeleteObjective(long objectiveId)
		{
			if (Objective.Status == ObjectiveStatus.Deleted) return await _objectiveService.Archive(objectiveId);
			return await _objectiveService.Delete(objectiveId);
		}

		#region Policy execute action
		private void UpdateOnSuccess(Model model)
		{
			OnSuccessBase(model);
			LoadObjective();
			UpdateSuccess = true;
		}

		private void UndoOnSuccess(Model model)
		{
			OnSuccessBase(model);
			LoadObjective();
			UndoSuccess = true;
		}

		private void DeleteOnSuccess(Model model)
		{
			OnSuccessBase(model);
			LoadObjective();
			DeleteSuccess = true;
		}

		private void DeclineOnSuccess(Model model)
		{
			OnSuccessBase(model);
			LoadObjective();
			DeclineSuccess = true;
		}

		private void AcceptOnSuccess(Model model)
		{
			OnSuccessBase(model);
			LoadObjective();
			AcceptSuccess = true;
		}

		private async void DoneOnSuccess(Model model)
		{
			OnSuccessBase(model);
			await LoadObjective();

			await CallApi(new CallbackManager<ContentList>
			{
				ApiCall = async () => await _contentService.List(ContentTypeEnum.objective, _session.IdObjectiveClicked, AttachmentTypeEnum.Comment),
				OnSuccess = async comments =>
				{
					if (comments.CommentList != null) Comments = comments.CommentList.OrderByDescending(o => o.DateCreation).ToList();
					BannerStatus = UpdateObjectiveCommentBanner(Comments);
				},
				OnError = obj => OnErrorBase(obj)
			});
			DoneSuccess = true;
		}
		#endregion

		/// <summary>
		/// Link content to objective.
		/// </summary>
		/// <param name="to"></param>
		public void LinkContent(ContentLinkToEnum to)
		{
			_session.ContentLinkId = Objective.Id;
			_session.ContentLinkEnum = ContentLinkEnum.Objectives;
			_session.ContentLinkToEnum = to;
		}

		public async void DeleteFeedback(int position)
		{
			DeleteFeedbackSuccess = false;

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await _contentService.Delete(ContentTypeEnum.feedback, Feedbacks[position].Id, "FEED_REL_OBJ_TYPE_OBJFEED", Objective.Id),
				OnSuccess = async obj =>
				{
					OnSuccessBase(obj);
					await InitializeFeedback();
					DeleteFeedbackSuccess = true;
				},
				OnError = obj => OnErrorBase(obj)
			});
		}

		public async void AddCommentAM(string comment)
		{
			AddCommentSuccess = false;

			var actionObjectiveRequest = new ActionObjectiveRequest
			{
				ObjectiveId = Objective.Id,
				Content = comment
			};

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await _objectiveService.PostCommentAM(actionObjectiveRequest),
				OnSuccess = async obj =>
				{
					OnSuccessBase(obj);
					await StartAsync();
					AddCommentSuccess = true;
				},
				OnError = obj => OnErrorBase(obj)
			});

		}

		public async void AddCommentCM(string comment)
		{
			AddCommentSuccess = false;

			var actionObjectiveRequest = new ActionObjectiveRequest
			{
				ObjectiveId = Objective.Id,
				Content = comment
			};

			await CallApi(new CallbackManager<Model>
			{
				ApiCall = async () => await _objectiveService.PostCommentCM(actionObjectiveRequest),
				OnSuccess = async obj =>
				{
					OnSuccessBase(obj);
					await StartAsync();
					AddCommentSuccess = true;
				},
				OnError = obj => OnErrorBase(obj)
			});
		}

		public override void Cleanup()
		{
			base.Cleanup();
			DueDate = false;
			NewDueDate = false;
			NewObjectiveCategory = false;
			DoneDate = false;
			Deleted = false;
			Modification = false;
			Waiting = false;
		}
		#region Helper
		/// <summary>
		///  Control the objective comment banner based on his status
		/// </summary>
		/// <param name="comments">The comments of an objective</param>
		/// <returns>The state of the banner (see @link ObjectiveCommentBannerStatusEnum)</returns>
		public ObjectiveCommentBannerStatusEnum UpdateObjectiveCommentBanner(List<Comment> comments)
		{
			var lastComment = comments?.OrderByDescending(x => x.DateCreation).FirstOrDefault();
			if (lastComment != null)
			{
				if (lastComment.Status != ObjectiveCommentStatusEnum.NONE)
				{
					if (lastComment.Status == ObjectiveCommentStatusEnum.ACHIEVE)
						return ObjectiveCommentBannerStatusEnum.Accept;
					return ObjectiveCommentBannerStatusEnum.Decline;
				}
				return ObjectiveCommentBannerStatusEnum.Invisible;
			}
			return ObjectiveCommentBannerStatusEnum.Invisible;
		}
		#endregion
	}
}
