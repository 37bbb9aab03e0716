/*
 * Loads feedback for up to three audiences (about the user, about others, about the user's team),
 * splits each result by status into three observable collections, and builds two parallel lists
 * per audience: the section kinds shown and their open/closed flags. StartAsync starts the service
 * calls and then walks their results in a fixed chain: about-me first, then about-others, then the
 * team. Each step is reached only from the previous step's success callback. The task fields are
 * shared state: later methods read and re-sort the lists inside their results. UpdateSection and
 * OrderBy act on whichever audience FeedbackEnum selects. Accept and Decline reply to one feedback
 * and then reload the about-others group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Request.Feedback;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using GalaSoft.MvvmLight;

namespace ValvoZo.Shared.ViewModel.Feedbacks
{
    /// <summary>
    /// StartAsync and Cleanup override base hooks. CallApi, ManageApiResponses, StartTasks,
    /// OnSuccessBase and OnErrorBase are inherited helpers that this class only calls.
    /// </summary>
    public class FeedbacksViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IFeedbackService _feedbackService;
        /// <summary>
        /// Selected audience. UpdateSection and OrderBy use it to pick which group of sections and
        /// collections to act on.
        /// </summary>
        private FeedbackEnum _feedbackEnum;
        /// <summary>
        /// Raised after an accept reply succeeds and the about-others lists have been rebuilt, so
        /// the UI can react to it.
        /// </summary>
        private bool _acceptSuccess;
        private bool _declineSuccess;
        /// <summary>
        /// Section kinds shown for each audience, in display order. A status is added only when it
        /// has at least one feedback, so the list holds zero to three entries.
        /// </summary>
        private List<FeedbackStatusEnum> _sectionsDisplayedAboutMe;
        private List<FeedbackStatusEnum> _sectionsDisplayedAboutOthers;
        private List<FeedbackStatusEnum> _sectionsDisplayedAboutMyTeam;
        /// <summary>
        /// Open/closed flag per displayed section. Index i here matches index i in the matching
        /// SectionsDisplayed list, and UpdateSection toggles by that index.
        /// </summary>
        private CustomObservableCollection<bool> _sectionsStatusAboutMe;
        private CustomObservableCollection<bool> _sectionsStatusAboutOthers;
        private CustomObservableCollection<bool> _sectionsStatusAboutMyTeam;
        /// <summary>
        /// The nine feedback collections start non-empty-instanced so bindings and Cleanup never
        /// see null before the first load. The Prepare methods replace them with new instances.
        /// </summary>
        private CustomObservableCollection<Feedback> _feedbackPendingAboutMe = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackReceivedAboutMe = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackDeclinedAboutMe = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackPendingAboutOthers = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackSentAboutOthers = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackDeclinedAboutOthers = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackPendingAboutMyTeam = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackRespondedAboutMyTeam = new CustomObservableCollection<Feedback>();
        private CustomObservableCollection<Feedback> _feedbackDeclinedAboutMyTeam = new CustomObservableCollection<Feedback>();

        public FeedbackEnum FeedbackEnum
        {
            get { return _feedbackEnum; }
            set
            {
                // The equality guard means setting the same value again raises no change
                // notification. Accept and Decline rely on this by resetting their flag to false
                // first.
                if (_feedbackEnum == value) return;
                _feedbackEnum = value;
                RaisePropertyChanged("FeedbackEnum");
            }
        }

        public UserTypeEnum CurrentUserRole 
        {
            // Read from the session on every access rather than cached, so it follows any later
            // change to the session's user.
            get { return _session.CurrentUser.AppRole; }
        }

        public AccountViewTypeEnum AccountView
        {
            get { return _session.AccountView; }
        }

        public Entities.Model.User.User CurrentUserDiectTeam
        {
            get { return _session.CurrentUserDirectTeam; }
        }

        public bool AcceptSuccess
        {
            get { return _acceptSuccess; }
            set
            {
                if (_acceptSuccess == value) return;
                _acceptSuccess = value;
                RaisePropertyChanged("AcceptSuccess");
            }
        }

        public bool DeclineSuccess
        {
            get { return _declineSuccess; }
            set
            {
                if (_declineSuccess == value) return;
                _declineSuccess = value;
                RaisePropertyChanged("DeclineSuccess");
            }
        }

        public List<FeedbackStatusEnum> SectionsDisplayedAboutMe
        {
            get { return _sectionsDisplayedAboutMe; }
            set
            {
                // List<T> does not override Equals, so this compares references. Assigning a new
                // list with the same contents still raises the notification.
                if (Equals(_sectionsDisplayedAboutMe, value)) return;
                _sectionsDisplayedAboutMe = value;
                RaisePropertyChanged("SectionsDisplayedAboutMe");
            }
        }

        public List<FeedbackStatusEnum> SectionsDisplayedAboutOthers
        {
            get { return _sectionsDisplayedAboutOthers; }
            set
            {
                if (Equals(_sectionsDisplayedAboutOthers, value)) return;
                _sectionsDisplayedAboutOthers = value;
                RaisePropertyChanged("SectionsDisplayedAboutOthers");
            }
        }

        public List<FeedbackStatusEnum> SectionsDisplayedAboutMyTeam
        {
            get { return _sectionsDisplayedAboutMyTeam; }
            set
            {
                if (Equals(_sectionsDisplayedAboutMyTeam, value)) return;
                _sectionsDisplayedAboutMyTeam = value;
                RaisePropertyChanged("SectionsDisplayedAboutMyTeam");
            }
        }

        public CustomObservableCollection<bool> SectionsStatusAboutMe
        {
            get { return _sectionsStatusAboutMe; }
            set
            {
                if (Equals(_sectionsStatusAboutMe, value)) return;
                _sectionsStatusAboutMe = value;
                RaisePropertyChanged("SectionsStatusAboutMe");
            }
        }

        public CustomObservableCollection<bool> SectionsStatusAboutOthers
        {
            get { return _sectionsStatusAboutOthers; }
            set
            {
                if (Equals(_sectionsStatusAboutOthers, value)) return;
                _sectionsStatusAboutOthers = value;
                RaisePropertyChanged("SectionsStatusAboutOthers");
            }
        }

        public CustomObservableCollection<bool> SectionsStatusAboutMyTeam
        {
            get { return _sectionsStatusAboutMyTeam; }
            set
            {
                if (Equals(_sectionsStatusAboutMyTeam, value)) return;
                _sectionsStatusAboutMyTeam = value;
                RaisePropertyChanged("SectionsStatusAboutMyTeam");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackPendingAboutMe
        {
            get { return _feedbackPendingAboutMe; }
            set
            {
                if (Equals(_feedbackPendingAboutMe, value)) return;
                _feedbackPendingAboutMe = value;
                RaisePropertyChanged("FeedbackPendingAboutMe");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackReceivedAboutMe
        {
            get { return _feedbackReceivedAboutMe; }
            set
            {
                if (Equals(_feedbackReceivedAboutMe, value)) return;
                _feedbackReceivedAboutMe = value;
                RaisePropertyChanged("FeedbackReceivedAboutMe");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackDeclinedAboutMe
        {
            get { return _feedbackDeclinedAboutMe; }
            set
            {
                if (Equals(_feedbackDeclinedAboutMe, value)) return;
                _feedbackDeclinedAboutMe = value;
                RaisePropertyChanged("FeedbackDeclinedAboutMe");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackPendingAboutOthers
        {
            get { return _feedbackPendingAboutOthers; }
            set
            {
                if (Equals(_feedbackPendingAboutOthers, value)) return;
                _feedbackPendingAboutOthers = value;
                RaisePropertyChanged("FeedbackPendingAboutOthers");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackSentAboutOthers
        {
            get { return _feedbackSentAboutOthers; }
            set
            {
                if (Equals(_feedbackSentAboutOthers, value)) return;
                _feedbackSentAboutOthers = value;
                RaisePropertyChanged("FeedbackSentAboutOthers");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackDeclinedAboutOthers
        {
            get { return _feedbackDeclinedAboutOthers; }
            set
            {
                if (Equals(_feedbackDeclinedAboutOthers, value)) return;
                _feedbackDeclinedAboutOthers = value;
                RaisePropertyChanged("FeedbackDeclinedAboutOthers");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackPendingAboutMyTeam
        {
            get { return _feedbackPendingAboutMyTeam; }
            set
            {
                if (Equals(_feedbackPendingAboutMyTeam, value)) return;
                _feedbackPendingAboutMyTeam = value;
                RaisePropertyChanged("FeedbackPendingAboutMyTeam");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackRespondedAboutMyTeam
        {
            get { return _feedbackRespondedAboutMyTeam; }
            set
            {
                if (Equals(_feedbackRespondedAboutMyTeam, value)) return;
                _feedbackRespondedAboutMyTeam = value;
                RaisePropertyChanged("FeedbackRespondedAboutMyTeam");
            }
        }

        public CustomObservableCollection<Feedback> FeedbackDeclinedAboutMyTeam
        {
            get { return _feedbackDeclinedAboutMyTeam; }
            set
            {
                if (Equals(_feedbackDeclinedAboutMyTeam, value)) return;
                _feedbackDeclinedAboutMyTeam = value;
                RaisePropertyChanged("FeedbackDeclinedAboutMyTeam");
            }
        }

        /// <summary>
        /// Hold the latest fetch tasks. Later methods read .Result.Result as the cached feedback
        /// list and overwrite it with a sorted copy, so these objects are both the fetch handle and
        /// the stored data.
        /// </summary>
        private Task<FeedbackList> _taskGetFeedbackAboutMe;
        private Task<FeedbackList> _taskGetFeedbackAboutOthers;
        private Task<FeedbackList> _taskGetFeedbackAboutMyTeam;

        public FeedbacksViewModel(ISession session, IFeedbackService feedbackService)
        {
            _session = session;
            _feedbackService = feedbackService;
        }

        /// <summary>
        /// Which calls start depends on the session. The about-me list is always fetched.
        /// About-others is fetched only in the MyAccount view. The team list is fetched only in
        /// MyAccount and only for people-manager or super-manager roles.
        /// </summary>
        protected override async Task StartAsync(CancellationToken ct)
        {
            var taskList = new List<Task>();
            // In the DirectTeam view, the about-me list is requested for the selected direct-team
            // member's Id instead of the signed-in user.
            if (AccountView == AccountViewTypeEnum.DirectTeam) 
            {
                // Inside this class, FeedbackEnum.AboutMe names the enum member, not the property.
                // C# resolves a property that shares its type's name this way.
                _taskGetFeedbackAboutMe = _feedbackService.List(FeedbackEnum.AboutMe, _session.CurrentUserDirectTeam.Id);
            }
            else 
            {
                _taskGetFeedbackAboutMe = _feedbackService.List(FeedbackEnum.AboutMe);
            }
            taskList.Add(_taskGetFeedbackAboutMe);

            // These conditions must stay identical to the ones in OnSuccessGetFeedbackAboutMe and
            // OnSuccessGetFeedbackAboutOther. Those methods read .Result on these task fields
            // under the same tests, and a task that was never started would be null there.
            if (AccountView == AccountViewTypeEnum.MyAccount) 
            {
                _taskGetFeedbackAboutOthers = _feedbackService.List(FeedbackEnum.AboutOther);
                taskList.Add(_taskGetFeedbackAboutOthers);

                if (CurrentUserRole == UserTypeEnum.ROLE_PEOPLE_MANAGER || CurrentUserRole == UserTypeEnum.ROLE_SUPER_MANAGER) 
                {
                    _taskGetFeedbackAboutMyTeam = _feedbackService.List(FeedbackEnum.AboutMyTeam);
                    taskList.Add(_taskGetFeedbackAboutMyTeam);
                }
            }

            // All started calls run concurrently. Their results are handled only after StartTasks
            // returns.
            await StartTasks(taskList);

            // Results are processed in sequence even though they were fetched in parallel.
            CallOnGetFeedbackSuccess();
        }

        private void CallOnGetFeedbackSuccess()
        {
            // Only the about-me response is examined here. The other responses are reached only
            // through OnSuccess, so they are processed only if ManageApiResponses invokes that
            // callback for this one.
            ManageApiResponses(_taskGetFeedbackAboutMe.Result, new CallbackManager<FeedbackList>
            {
                OnSuccess = OnSuccessGetFeedbackAboutMe
            });
        }

        /// <summary>
        /// The callback argument is unused. The section builder reads the list from the task field
        /// instead.
        /// </summary>
        private void OnSuccessGetFeedbackAboutMe(FeedbackList obj)
        {
            PrepareSectionsAboutMeList();

            // Same MyAccount test that decided whether the about-others task was started.
            if (AccountView == AccountViewTypeEnum.MyAccount) 
            {
                ManageApiResponses(_taskGetFeedbackAboutOthers.Result, new CallbackManager<FeedbackList>
                {
                    OnSuccess = OnSuccessGetFeedbackAboutOther 
                });
            }
        }

        private void OnSuccessGetFeedbackAboutOther(FeedbackList obj)
        {
            PrepareSectionsAboutOthersList();

            // Same role test as in StartAsync, so the team task exists whenever this branch runs.
            if (CurrentUserRole == UserTypeEnum.ROLE_PEOPLE_MANAGER || CurrentUserRole == UserTypeEnum.ROLE_SUPER_MANAGER) 
            {
                ManageApiResponses(_taskGetFeedbackAboutMyTeam.Result, new CallbackManager<FeedbackList>
                {
                    OnSuccess = OnSuccessGetFeedbackAboutMyTeam
                });
            }
        }

        private void OnSuccessGetFeedbackAboutMyTeam(FeedbackList obj)
        {
            PrepareSectionsAboutMyTeamList();
        }

        /// <summary>
        /// Rebuilds the about-me sections from scratch. The section lists are replaced before
        /// filling, so calling it again does not append to old sections.
        /// </summary>
        private void PrepareSectionsAboutMeList()
        {
            // prepare sections
            SectionsDisplayedAboutMe = new List<FeedbackStatusEnum>();
            SectionsStatusAboutMe = new CustomObservableCollection<bool>();

            var responded = new List<Feedback>();
            var pending = new List<Feedback>();
            // On an empty result, the three about-me feedback collections are left as they were.
            // Only the section lists end up empty.
            if (_taskGetFeedbackAboutMe.Result.Result.Any())
            {
                foreach (Feedback item in _taskGetFeedbackAboutMe.Result.Result)
                {
                    // A feedback counts as responded when it has a response date. This split
                    // affects only the ordering; the sections below are chosen by Status.
                    if (item.DateResponse.HasValue)
                    {
                        responded.Add(item);
                    }
                    else
                    {
                        pending.Add(item);
                    }
                }
                // Responded items come first, newest response first, followed by unanswered items,
                // newest creation first. Example: A answered on the 10th, B answered on the 12th,
                // and C unanswered but created on the 11th order as B, A, C. The sorted list is
                // written back into the task result.
                _taskGetFeedbackAboutMe.Result.Result = responded.OrderByDescending(f => (DateTime?)f.DateResponse).Concat(pending.OrderByDescending(f => f.DateCreation)).ToList();
        
                // Each filter keeps the order set above. Only Pending, Accepted and Declined items
                // are picked up, so any other status appears in no collection.
                FeedbackPendingAboutMe = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutMe.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Pending));
                if (FeedbackPendingAboutMe.Any()) 
                {
                    SectionsDisplayedAboutMe.Add(FeedbackStatusEnum.Pending);
                    // Pending sections start with flag false, while Accepted and Declined sections
                    // start with true. The flag is appended in the same step as the section kind
                    // to keep both lists index-aligned.
                    SectionsStatusAboutMe.Add(false);
                }
            
                FeedbackReceivedAboutMe = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutMe.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Accepted));
                if (FeedbackReceivedAboutMe.Any()) 
                {
                    SectionsDisplayedAboutMe.Add(FeedbackStatusEnum.Accepted);
                    // The Accepted status is shown for about-me as the received collection.
                    SectionsStatusAboutMe.Add(true);
                }

                FeedbackDeclinedAboutMe = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutMe.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Declined));
                if (FeedbackDeclinedAboutMe.Any()) 
                {
                    SectionsDisplayedAboutMe.Add(FeedbackStatusEnum.Declined);
                    SectionsStatusAboutMe.Add(true);
                }
            }

            if (SectionsStatusAboutMe == null) 
            {
                SectionsStatusAboutMe = new CustomObservableCollection<bool>(SectionsStatusAboutMe);
            }
            // The setter raised this notification while the collection was still empty. Raising it
            // again after the Adds lets bindings re-read the filled flags.
            RaisePropertyChanged("SectionsStatusAboutMe");
        }

        /// <summary>
        /// Same shape as the about-me builder. Here the whole list is sorted only by creation date,
        /// newest first, and Accepted items go to the sent collection.
        /// </summary>
        private void PrepareSectionsAboutOthersList()
        {
            // prepare sections
            SectionsDisplayedAboutOthers = new List<FeedbackStatusEnum>();
            SectionsStatusAboutOthers = new CustomObservableCollection<bool>();
            
            // Also called directly after an accept or decline reload, so it reads whatever list
            // the latest about-others task returned.
            if (_taskGetFeedbackAboutOthers.Result.Result.Any())
            {
                _taskGetFeedbackAboutOthers.Result.Result = _taskGetFeedbackAboutOthers.Result.Result.OrderByDescending(f => f.DateCreation).ToList();

                FeedbackPendingAboutOthers = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutOthers.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Pending));
                if (FeedbackPendingAboutOthers.Any()) 
                {
                    SectionsDisplayedAboutOthers.Add(FeedbackStatusEnum.Pending);
                    SectionsStatusAboutOthers.Add(false);
                }

                FeedbackSentAboutOthers = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutOthers.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Accepted));
                if (FeedbackSentAboutOthers.Any()) 
                {
                    SectionsDisplayedAboutOthers.Add(FeedbackStatusEnum.Accepted);
                    SectionsStatusAboutOthers.Add(true);
                }

                FeedbackDeclinedAboutOthers = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutOthers.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Declined));
                if (FeedbackDeclinedAboutOthers.Any()) 
                {
                    SectionsDisplayedAboutOthers.Add(FeedbackStatusEnum.Declined);
                    SectionsStatusAboutOthers.Add(true);
                }
            }

            if (SectionsStatusAboutOthers == null) 
            {
                SectionsStatusAboutOthers = new CustomObservableCollection<bool>(SectionsStatusAboutOthers);
            }
            RaisePropertyChanged("SectionsStatusAboutOthers");
        }

        /// <summary>
        /// Team variant of the same builder. Items are sorted by creation date, newest first, and
        /// Accepted items go to the responded collection.
        /// </summary>
        private void PrepareSectionsAboutMyTeamList()
        {
            // prepare sections
            SectionsDisplayedAboutMyTeam = new List<FeedbackStatusEnum>();
            SectionsStatusAboutMyTeam = new CustomObservableCollection<bool>();

            if (_taskGetFeedbackAboutMyTeam.Result.Result.Any())
            {
                _taskGetFeedbackAboutMyTeam.Result.Result = _taskGetFeedbackAboutMyTeam.Result.Result.OrderByDescending(f => f.DateCreation).ToList();

                FeedbackPendingAboutMyTeam = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutMyTeam.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Pending));
                if (FeedbackPendingAboutMyTeam.Any()) 
                {
                    SectionsDisplayedAboutMyTeam.Add(FeedbackStatusEnum.Pending);
                    SectionsStatusAboutMyTeam.Add(false);
                }

                FeedbackRespondedAboutMyTeam = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutMyTeam.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Accepted));
                if (FeedbackRespondedAboutMyTeam.Any()) 
                {
                    SectionsDisplayedAboutMyTeam.Add(FeedbackStatusEnum.Accepted);
                    SectionsStatusAboutMyTeam.Add(true);
                }

                FeedbackDeclinedAboutMyTeam = new CustomObservableCollection<Feedback>(_taskGetFeedbackAboutMyTeam.Result.Result.ToList().Where(f => f.Status == FeedbackStatusEnum.Declined));
                if (FeedbackDeclinedAboutMyTeam.Any()) 
                {
                    SectionsDisplayedAboutMyTeam.Add(FeedbackStatusEnum.Declined);
                    SectionsStatusAboutMyTeam.Add(true);
                }
            }

            if (SectionsStatusAboutMyTeam == null) 
            {
                SectionsStatusAboutMyTeam = new CustomObservableCollection<bool>(SectionsStatusAboutMyTeam);
            }
            RaisePropertyChanged("SectionsStatusAboutMyTeam");
        }

        /// <summary>
        /// The id is a position in the selected audience's section lists, not a status value.
        /// Example: with no pending items, the about-me sections are [Accepted, Declined], so id 0
        /// flips the Accepted flag from true to false.
        /// </summary>
        public void UpdateSection(int id)
        {
            switch (FeedbackEnum) 
            {
                case FeedbackEnum.AboutMe:
                    SectionsStatusAboutMe[id] = !SectionsStatusAboutMe[id];
                    break;
                case FeedbackEnum.AboutOther:
                    SectionsStatusAboutOthers[id] = !SectionsStatusAboutOthers[id];
                    break;
                case FeedbackEnum.AboutMyTeam:
                    SectionsStatusAboutMyTeam[id] = !SectionsStatusAboutMyTeam[id];
                    break;
            }
        }

        /// <summary>
        /// Stores only the Id in the shared session, where other code can read which feedback was
        /// chosen.
        /// </summary>
        public void FeedbackClicked(Feedback feedback)
        {
            _session.FeedbackIdClicked = feedback.Id;
        }

        /// <summary>
        /// Re-sorts every displayed section of the selected audience in place. Name orders and date
        /// orders share the same branches and differ only in the key that GetExpression returns.
        /// </summary>
        public void OrderBy(OrderByEnum orderByEnum)
        {
            var sections = GetSections(FeedbackEnum);
            foreach(FeedbackStatusEnum section in sections) 
            {
                var list = GetList(FeedbackEnum, section);
                // Both date options pass true, so they sort on creation date. Both name options
                // pass false, so they sort on a name key that depends on the audience.
                var order = GetExpression(FeedbackEnum, orderByEnum == OrderByEnum.ByDateDesc || orderByEnum == OrderByEnum.ByDateAsc);

                switch (orderByEnum) 
                {
                    case OrderByEnum.ByNameDesc:
                        // The sorted copy is pushed into the existing collection through Reset.
                        // The property itself is not reassigned, so the collection instance bound
                        // to the view stays the same.
                        list.Reset(list.AsQueryable().OrderByDescending(order).ToList().Clone());
                        break;

                    case OrderByEnum.ByDateDesc:
                        list.Reset(list.AsQueryable().OrderByDescending(order).ToList().Clone());
                        break;

                    case OrderByEnum.ByNameAsc:
                        list.Reset(list.AsQueryable().OrderBy(order).ToList().Clone());
                        break;

                    case OrderByEnum.ByDateAsc:
                        list.Reset(list.AsQueryable().OrderBy(order).ToList().Clone());
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the displayed-section list for the given audience. OrderBy uses it to visit only
        /// sections that have items.
        /// </summary>
        private List<FeedbackStatusEnum> GetSections(FeedbackEnum feedbackEnum) 
        {
            List<FeedbackStatusEnum> sections = null;
            switch (feedbackEnum) 
            {
                case FeedbackEnum.AboutMe:
                    sections = SectionsDisplayedAboutMe;
                    break;
                case FeedbackEnum.AboutOther:
                    sections = SectionsDisplayedAboutOthers;
                    break;
                case FeedbackEnum.AboutMyTeam:
                    sections = SectionsDisplayedAboutMyTeam;
                    break;
            }

            return sections;
        }
        
        /// <summary>
        /// The key is typed as object so one expression type can carry either a string or a
        /// DateTime. The default comparer then compares the boxed values.
        /// </summary>
        private Expression<Func<Feedback, object>> GetExpression(FeedbackEnum feedbackEnum, bool byDate)
        {
            Expression<Func<Feedback, object>> exp = a => a;
            if (byDate) 
            {
                // Date ordering always uses the creation date, even for about-me, whose initial
                // load ordered by response date.
                exp = a => a.DateCreation;
            } 
            else 
            {
                switch (feedbackEnum) 
                {
                    case FeedbackEnum.AboutMe:
                    case FeedbackEnum.AboutMyTeam:
                        // Feedback about the user or the team is named by its sender. When there
                        // is no sender, the external name is used if it is not blank, otherwise
                        // the external mail.
                        exp = a => a.Sender != null ? a.Sender.LastName : (!string.IsNullOrWhiteSpace(a.ExternalName) ? a.ExternalName : a.ExternalMail);
                        break;

                    case FeedbackEnum.AboutOther:
                        // Feedback about others is named by the receiver's last name.
                        exp = a => a.Receiver.LastName;
                        break;
                }
            }

            return exp;
        }

        /// <summary>
        /// Maps an audience and status to its collection. The Accepted status maps to the received,
        /// sent or responded collection depending on the audience.
        /// </summary>
        private CustomObservableCollection<Feedback> GetList(FeedbackEnum feedbackEnum, FeedbackStatusEnum section)
        {
            CustomObservableCollection<Feedback> list = null;

            switch (feedbackEnum) 
            {
                case FeedbackEnum.AboutMe:
                    switch (section) 
                    {
                        case FeedbackStatusEnum.Pending:
                            list = FeedbackPendingAboutMe;
                            break;

                        case FeedbackStatusEnum.Accepted:
                            list = FeedbackReceivedAboutMe;
                            break;

                        case FeedbackStatusEnum.Declined:
                            list = FeedbackDeclinedAboutMe;
                            break;
                    }
                    break;

                case FeedbackEnum.AboutOther:
                    switch (section) 
                    {
                        case FeedbackStatusEnum.Pending:
                            list = FeedbackPendingAboutOthers;
                            break;

                        case FeedbackStatusEnum.Accepted:
                            list = FeedbackSentAboutOthers;
                            break;

                        case FeedbackStatusEnum.Declined:
                            list = FeedbackDeclinedAboutOthers;
                            break;
                    }
                    break;

                case FeedbackEnum.AboutMyTeam:
                    switch (section) 
                    {
                        case FeedbackStatusEnum.Pending:
                            list = FeedbackPendingAboutMyTeam;
                            break;

                        case FeedbackStatusEnum.Accepted:
                            list = FeedbackRespondedAboutMyTeam;
                            break;

                        case FeedbackStatusEnum.Declined:
                            list = FeedbackDeclinedAboutMyTeam;
                            break;
                    }
                    break;
            }

            return list;
        }

        /// <summary>
        /// Sends the reply text for one feedback. On success, the about-others lists are reloaded
        /// before AcceptSuccess turns true.
        /// </summary>
        public async Task Accept(long feedbackId, string content)
        {
            // Reset to false first so the later set to true always raises a notification, even
            // when a previous accept already left the flag true.
            AcceptSuccess = false;

            var feedbackRequest = new ReplyToFeedbackRequest { FeedbackId = feedbackId, Content = content };

            // Errors go to the base handler, and AcceptSuccess then stays false.
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _feedbackService.Accept(feedbackRequest); },
                OnSuccess = AcceptOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }

        /// <summary>
        /// Mirrors Accept, but uses the decline call and the DeclineSuccess flag.
        /// </summary>
        public async Task Decline(long feedbackId, string content)
        {
            DeclineSuccess = false;

            var feedbackRequest = new ReplyToFeedbackRequest { FeedbackId = feedbackId, Content = content };

            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _feedbackService.Decline(feedbackRequest); },
                OnSuccess = DeclineOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }

        /// <summary>
        /// Declared async void, so CallApi cannot await it. The task returned by Accept may
        /// therefore finish before this reload does, and AcceptSuccess is the signal that the lists
        /// are ready.
        /// </summary>
        private async void AcceptOnSuccess(Entities.Model.Model model)
        {
            OnSuccessBase(model);

			// Only the about-others group is refetched. The about-me and team collections keep
			// their current contents.
			_taskGetFeedbackAboutOthers = _feedbackService.List(FeedbackEnum.AboutOther);
			await _taskGetFeedbackAboutOthers;
			PrepareSectionsAboutOthersList();

			// Set last, so anything reacting to the flag sees the rebuilt sections.
			AcceptSuccess = true;
        }

        /// <summary>
        /// Same flow as AcceptOnSuccess. It refetches and rebuilds about-others, then sets
        /// DeclineSuccess.
        /// </summary>
        private async void DeclineOnSuccess(Entities.Model.Model model)
        {
            OnSuccessBase(model);

			_taskGetFeedbackAboutOthers = _feedbackService.List(FeedbackEnum.AboutOther);
			await _taskGetFeedbackAboutOthers;
			PrepareSectionsAboutOthersList();

			DeclineSuccess = true;
        }

        /// <summary>
        /// Empties the current instances of all nine feedback collections after the base cleanup.
        /// The section lists and task fields are left as they are.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();

            FeedbackPendingAboutMe.Clear();
            FeedbackReceivedAboutMe.Clear();
            FeedbackDeclinedAboutMe.Clear();

            FeedbackPendingAboutOthers.Clear();
            FeedbackSentAboutOthers.Clear();
            FeedbackDeclinedAboutOthers.Clear();

            FeedbackPendingAboutMyTeam.Clear();
            FeedbackRespondedAboutMyTeam.Clear();
            FeedbackDeclinedAboutMyTeam.Clear();
        }
    }
}
