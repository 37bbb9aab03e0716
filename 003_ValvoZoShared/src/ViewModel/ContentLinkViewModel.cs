/*
 * Lets the user link a content item, identified by ids held in the session, to objectives or
 * feedbacks it is not yet attached to. Loading fetches the candidates for the current link
 * direction. Objectives are split into development ones and assignment ones grouped by assignment
 * name, with one boolean per section. The view adds and removes ids in SelectedItems, and Attach
 * sends those ids in one request. The outcome is reported through AttachSuccess rather than
 * through a returned task.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Content;
using ValvoZo.Shared.Entities.Model.Content;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Request.Content;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Shared.ViewModel
{
    public class ContentLinkViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IFeedbackService _feedbackService;
        private readonly IObjectiveService _objectiveService;
        private readonly IContentService _contentService;

        /// <summary>
        /// Reads the role from the session's current user on each access.
        /// </summary>
        public UserTypeEnum UserType
        {
            get { return _session.CurrentUser.AppRole; }
        }


        public long ContentLinkId
        {
            get { return _session.ContentLinkId; }
        }

        public ContentLinkEnum ContentLinkEnum
        {
            get { return _session.ContentLinkEnum; }
        }

        public ContentLinkToEnum ContentLinkToEnum
        {
            get { return _session.ContentLinkToEnum; }
        }


        /// <summary>
        /// Holds one flag per section of the objectives list: index 0 for the development
        /// objectives, then one for each key of Projects.
        /// </summary>
        private CustomObservableCollection<bool> _sectionsStatus;

        public CustomObservableCollection<bool> SectionsStatus
        {
            get
            {
                return _sectionsStatus;
            }
            set
            {
                if (Equals(_sectionsStatus, value))
                {
                    return;
                }

                _sectionsStatus = value;
                RaisePropertyChanged(nameof(SectionsStatus));
            }
        }

        private List<Entities.Model.Feedback.Feedback> _feedbacks;

        public List<Entities.Model.Feedback.Feedback> Feedbacks
        {
            get { return _feedbacks; }
            set
            {
                if (Equals(_feedbacks, value))
                {
                    return;
                }

                _feedbacks = value;
                RaisePropertyChanged(nameof(Feedbacks));
            }
        }


        private List<Entities.Model.Objective.Objective> _objectiveListDevlopment;

        public List<Entities.Model.Objective.Objective> DevlopmentObjectives
        {
            get { return _objectiveListDevlopment; }
            set
            {
                if (Equals(_objectiveListDevlopment, value))
                {
                    return;
                }

                _objectiveListDevlopment = value;
                RaisePropertyChanged(nameof(DevlopmentObjectives));
            }
        }


        /// <summary>
        /// Maps each assignment name to its objectives.
        /// </summary>
        private Dictionary<string, List<Entities.Model.Objective.Objective>> _objectiveListProject;

        public Dictionary<string, List<Entities.Model.Objective.Objective>> Projects
        {
            get { return _objectiveListProject; }
            set
            {
                if (Equals(_objectiveListProject, value))
                {
                    return;
                }

                _objectiveListProject = value;
                RaisePropertyChanged(nameof(Projects));
            }
        }

        /// <summary>
        /// Holds the ids the user picked. The add and remove methods keep each id at most once, so
        /// adding a present id or removing an absent one does nothing.
        /// </summary>
        private CustomObservableCollection<long> _selectedItems;

        public CustomObservableCollection<long> SelectedItems
        {
            get
            {
                return _selectedItems;
            }
            set
            {
                if (Equals(_selectedItems, value))
                {
                    return;
                }

                _selectedItems = value;
                RaisePropertyChanged(nameof(SelectedItems));
            }
        }

        private bool _attachSuccess;
        public bool AttachSuccess
        {
            get
            {
                return _attachSuccess;
            }

            set
            {
                if (_attachSuccess == value)
                {
                    return;
                }

                _attachSuccess = value;
                RaisePropertyChanged(nameof(AttachSuccess));
            }
        }

        private bool _addPlaylistSuccess;
        public bool AddPlaylistSuccess
        {
            get
            {
                return _addPlaylistSuccess;
            }

            set
            {
                if (_addPlaylistSuccess == value)
                {
                    return;
                }

                _addPlaylistSuccess = value;
                RaisePropertyChanged(nameof(AddPlaylistSuccess));
            }
        }

        public ContentLinkViewModel(ISession session,
            IObjectiveService objectiveService, IFeedbackService feedbackService, IContentService contentService)
        {
            _session = session;
            _objectiveService = objectiveService;
            _feedbackService = feedbackService;
            _contentService = contentService;
        }

        /// <summary>
        /// All loading happens in Initialize. Which list it fills depends on the session's
        /// ContentLinkToEnum, and any other value loads nothing.
        /// </summary>
        protected override async Task StartAsync(CancellationToken ct)
        {
            await Initialize();
        }


        private async Task Initialize()
        {
            // A fresh collection on every load drops choices from an earlier visit. The add and
            // remove methods rely on it existing, so they need StartAsync to have run first.
            SelectedItems = new CustomObservableCollection<long>();

            switch (_session.ContentLinkToEnum)
            {
                case ContentLinkToEnum.Objectives: //Load Objectives list to attach
                    ObjectiveList response;
                    var objectiveAttachType = ObjectiveAttachTypeEnum.Feedback;

                    // The objectives offered depend on which view is open: the assignment team
                    // member's id, the direct team member's id, or no user id for the user's own
                    // view.
                    switch (_session.AccountView)
                    {
                        case AccountViewTypeEnum.AssignmentTeam:
                            response = await _objectiveService.GetNotAttach(_session.ContentLinkId,
                                objectiveAttachType, _session.CurrentAssignmentTeamUserId);
                            break;
                        case AccountViewTypeEnum.DirectTeam:
                            response = await _objectiveService.GetNotAttach(_session.ContentLinkId,
                                objectiveAttachType, _session.CurrentUserDirectTeam.Id);
                            break;
                        default:
                            response = await _objectiveService.GetNotAttach(_session.ContentLinkId,
                                objectiveAttachType);
                            break;
                    }

                    // This is called directly rather than through CallApi, so no hooks run and
                    // IsLoading stays under the base StartAsync. Error states still go through the
                    // state routing.
                    ManageApiResponses(response, new CallbackManager<ObjectiveList>
                    {
                        OnSuccess = objectiveList =>
                        {
                            // Objectives of the three development types form one list, and
                            // Assignment objectives are grouped by AssignmentName; objectives of
                            // any other type are not shown. ToDictionary rejects a null key, so
                            // each assignment objective needs an AssignmentName.
                            var devlopmentObjectives = objectiveList.Result
                                .Where(o => o.Type == ObjectiveTypeEnum.DevelopmentPersonnalized ||
                                            o.Type == ObjectiveTypeEnum.DevelopmentPredefinedGrade
                                            || o.Type == ObjectiveTypeEnum.DevelopmentPredefinedTargetRole).ToList();
                            var taggedObjectiveList = objectiveList.Result.Where(o => o.Type == ObjectiveTypeEnum.Assignment);
                            Projects = taggedObjectiveList.GroupBy(o => o.AssignmentName)
                                .ToDictionary(g => g.Key, g => g.ToList());
                            DevlopmentObjectives = devlopmentObjectives;

                            // This runs after Projects is set because the section count comes from
                            // its keys.
                            PrepareSectionsList();
                        }
                    });
                    break;
                case ContentLinkToEnum.Feedbacks:
                    // Feedbacks have no sections, so SectionsStatus is not set on this path.
                    var responseItem = await _feedbackService.ListNotAttach(_session.ContentLinkId);

                    ManageApiResponses(responseItem, new CallbackManager<FeedbackList>
                    {
                        OnSuccess = feedbackList =>
                        {
                            Feedbacks = feedbackList.Result;
                        }
                    });
                    break;
            }
        }

        private void PrepareSectionsList()
        {
            var sectionsList = new CustomObservableCollection<bool>();

            if (_session.ContentLinkToEnum == ContentLinkToEnum.Objectives)
            {
                sectionsList.Add(true); //Devlopment
                // For example, three projects give [true, false, false, false].
                for (int i = 0; i < Projects.Keys.Count; i++)
                    sectionsList.Add(false); //Each porject
            }

            SectionsStatus = new CustomObservableCollection<bool>(sectionsList);
        }


        public void RemoveItemFromSelectedList(long itemId)
        {
            if (SelectedItems.Contains(itemId))
                SelectedItems.Remove(itemId);
        }

        public void AddItemToSelectedList(long itemId)
        {
            if (!SelectedItems.Contains(itemId))
                SelectedItems.Add(itemId);
        }

        public void UpdateSection(int id)
        {
            // Flips one section's flag; id follows the indexing built in PrepareSectionsList.
            SectionsStatus[id] = !SectionsStatus[id];
        }

        public void Attach()
        {
            // Reset first so that a repeat success raises a change again.
            // AttachFeedbackOrObjective is not awaited, so this method returns before the request
            // finishes.
            AttachSuccess = false;

            AttachFeedbackOrObjective();
        }

        private async void AttachFeedbackOrObjective()
        {
            string anchorType = "";
            string objectToAttachType = "";

            // When the targets are objectives, the anchor ContentLinkId is sent as a feedback and
            // the selected ids as objectives; for feedback targets it is the reverse. Enum names
            // are lowercased, so Objective becomes "objective".
            switch (_session.ContentLinkToEnum)
            {
                case ContentLinkToEnum.Objectives:
                    anchorType = AttachmentTypeEnum.Feedback.ToString().ToLower();
                    objectToAttachType = ContentTypeEnum.objective.ToString().ToLower();
                    break;
                case ContentLinkToEnum.Feedbacks:
                    anchorType = AttachmentTypeEnum.Objective.ToString().ToLower();
                    objectToAttachType = ContentTypeEnum.feedback.ToString().ToLower();
                    break;
            }

            // The selected ids are copied into a list when the request is built, so later
            // selection changes don't affect it.
            var contentRequest = new ContentRequest
            {
                AnchorId = _session.ContentLinkId,
                AnchorType = anchorType,
                ObjectToAttachId = SelectedItems.ToList(),
                ObjectToAttachType = objectToAttachType
            };

            await CallApi(
              new CallbackManager<Entities.Model.Model>
              {
                  ApiCall = async () =>
                  {
                      var request = await _contentService.Attach(contentRequest);
                      return request;
                  },
                  OnSuccess = async obj =>
                  {
                      // On success a toast shows the server message, AttachSuccess is set, and the
                      // selection is emptied so the next attach starts clean.
                      OnSuccessBase(obj);
                      AttachSuccess = true;
                      SelectedItems.Clear();
                  },
              });
        }
    }
}
