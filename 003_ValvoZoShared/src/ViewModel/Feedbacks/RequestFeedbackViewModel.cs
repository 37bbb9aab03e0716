/*
 * Backs a screen with two forms: one asks colleagues for feedback about the current user or a
 * managed person, and one gives spontaneous feedback to one colleague. Each view action adds or
 * removes a recipient, picks the subject user or an assignment, or edits text, and then rechecks
 * whether the matching confirm button may be enabled. Where needed, it also reloads the
 * assignments held in common and the date of the last request through the injected services via
 * CallApi. Request recipients are kept in two private lists, one for users and one for emails, and
 * both are mirrored in one bindable collection of mixed objects. CurrentPageEnum tells the
 * assignment reload which form it serves. A successful send clears its form, and Cleanup resets
 * both forms.
 */
using System;
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Model.Date;
using ValvoZo.Shared.Entities.Request.Assignment;
using ValvoZo.Shared.Entities.Request.Feedback;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Utils.Cache;
using ValvoZo.Shared.Utils.Helpers;
using UserList = ValvoZo.Shared.Entities.Model.User.UserList;

namespace ValvoZo.Shared.ViewModel.Feedbacks
{
    public class RequestFeedbackViewModel : BaseViewModel
    {
        #region variables

        /// <summary>
        /// Injected services. _session supplies the current user, who is the default subject of a
        /// request and the sender of given feedback.
        /// </summary>
        private readonly ISession _session;
        private readonly IUserService _userService;
        private readonly IFeedbackService _feedbackService;
        private readonly IAssignmentService _assignmentService;
        private bool _requestSuccess, _giveSuccess, _lastRequestVisible, _userIsLoading, _madeForUserIsLoading, _showDisclaimer;
        /// <summary>
        /// Read only by UpdateAssignmentList. Request builds the lookup from the request-made-to
        /// users and the made-for user, and every other value builds it from GiveToUser, so set
        /// this before selections start changing.
        /// </summary>
        public RequestFeedbackEnum CurrentPageEnum;

        public const int NB_CHARACTERS_MIN = 3;
        public const int INTERVAL_BETWEEN_API_CALL = 700;
        /// <summary>
        /// The email and user recipients sent with a request. Every entry added here is also added
        /// to RequestMadeToUsersAndEmails, and removals and ClearRequest touch both, so the two
        /// stay in step.
        /// </summary>
        private List<string> _requestMadeToEmails;
        private List<User> _requestMadeToUsers;
        /// <summary>
        /// A placeholder whose project is named "None"; it is put first in every loaded assignment
        /// list. Its Id is never set, so the Id &gt; 0 checks in SendRequest and GiveFeedback leave
        /// AssignmentId unset if it is chosen.
        /// </summary>
        private Assignment _emptyAssignment;

        #endregion

        #region properties

        /// <summary>
        /// Set to false when SendRequest starts and to true in RequestOnSuccess. Like every setter
        /// here, it raises PropertyChanged only when the value really changes.
        /// </summary>
        public bool RequestSuccess
        {
            get => _requestSuccess;
            set
            {
                if (_requestSuccess == value)
                    return;
                _requestSuccess = value;
                RaisePropertyChanged(() => RequestSuccess);
            }
        }

        public bool GiveSuccess
        {
            get => _giveSuccess;
            set
            {
                if (_giveSuccess == value)
                    return;
                _giveSuccess = value;
                RaisePropertyChanged(() => GiveSuccess);
            }
        }

        /// <summary>
        /// True only after GetLastRequestOnSuccess receives a non-null date. It is forced to false
        /// whenever the number of request-made-to users is not exactly one.
        /// </summary>
        public bool LastRequestVisible
        {
            get => _lastRequestVisible;
            set
            {
                if (_lastRequestVisible == value)
                    return;
                _lastRequestVisible = value;
                RaisePropertyChanged(() => LastRequestVisible);
            }
        }
        /// <summary>
        /// Raised and lowered around the UpdateUserList call by BeforeApiCallUser and
        /// AfterApiCallUser.
        /// </summary>
        public bool UserIsLoading
        {
            get => _userIsLoading;
            set {
                if (_userIsLoading == value)
                    return;
                _userIsLoading = value;
                RaisePropertyChanged(() => UserIsLoading);
            }
        }

        /// <summary>
        /// Raised and lowered around the UpdateMadeForUserList call by BeforeApiCallMadeForUser and
        /// AfterApiCallMadeForUser.
        /// </summary>
        public bool MadeForUserIsLoading
        {
            get => _madeForUserIsLoading;
            set
            {
                if (_madeForUserIsLoading == value)
                    return;
                _madeForUserIsLoading = value;
                RaisePropertyChanged(() => MadeForUserIsLoading);
            }
        }

        /// <summary>
        /// Set to true by StartAsync when neither cache marks the disclaimer as viewed, and reset
        /// in Cleanup.
        /// </summary>
        public bool ShowDisclaimer
        {
            get => _showDisclaimer;
            set
            {
                if (_showDisclaimer == value)
                    return;
                _showDisclaimer = value;
                RaisePropertyChanged(() => ShowDisclaimer);
            }
        }

        /// <summary>
        /// The latest search results, shared by every user picker. The Add methods take an index
        /// into this list, so the index must come from its current content; it stays null until
        /// StartAsync runs.
        /// </summary>
        public CustomObservableCollection<User> Users
        {
            get => _users;
            set
            {
                if (Equals(_users, value))
                    return;
                _users = value;
                RaisePropertyChanged(() => Users);
            }
        }
        /// <summary>
        /// The assignments held in common with the chosen users. After each load the first item is
        /// _emptyAssignment.
        /// </summary>
        public CustomObservableCollection<Assignment> Assignments {
            get => _assignments;
            set
            {
                if (Equals(_assignments, value))
                    return;
                _assignments = value;
                RaisePropertyChanged(() => Assignments);
            }
        }

        private bool _confirmRequestActive, _confirmGiveActive;
        /// <summary>
        /// Recomputed by CheckConfirmRequestActive after every change to recipients, the subject
        /// user, the text or the assignment.
        /// </summary>
        public bool ConfirmRequestActive
        {
            get => _confirmRequestActive;
            set
            {
                if (_confirmRequestActive == value)
                    return;
                _confirmRequestActive = value;
                RaisePropertyChanged(() => ConfirmRequestActive);
            }
        }
        /// <summary>
        /// Recomputed by CheckConfirmGiveActive when the receiver, the text or the assignment
        /// changes.
        /// </summary>
        public bool ConfirmGiveActive
        {
            get => _confirmGiveActive;
            set
            {
                if (_confirmGiveActive == value)
                    return;
                _confirmGiveActive = value;
                RaisePropertyChanged(() => ConfirmGiveActive);
            }
        }



        /// <summary>
        /// Null means no assignment; SendRequest sends an AssignmentId only when this has an Id
        /// above zero.
        /// </summary>
        public Assignment RequestAssignmentSelected
        {
            get => _requestAssignmentSelected;
            set
            {
                if (Equals(_requestAssignmentSelected, value))
                    return;
                _requestAssignmentSelected = value;
                RaisePropertyChanged(() => RequestAssignmentSelected);
            }
        }

        public Assignment GiveAssignmentSelected
        {
            get => _giveAssignmentSelected;
            set
            {
                if (Equals(_giveAssignmentSelected, value))
                    return;
                _giveAssignmentSelected = value;
                RaisePropertyChanged(() => GiveAssignmentSelected);
            }
        }

        /// <summary>
        /// Null means the request is about the current user. SendRequest fills a null value with a
        /// User that carries only the current user's Id.
        /// </summary>
        public User RequestMadeForUser
        {
            get => _requestMadeForUser;
            set
            {
                if (Equals(_requestMadeForUser, value))
                    return;
                _requestMadeForUser = value;
                RaisePropertyChanged(() => RequestMadeForUser);
            }
        }

        public User GiveToUser
        {
            get => _giveToUser;
            set
            {
                if (Equals(_giveToUser, value))
                    return;
                _giveToUser = value;
                RaisePropertyChanged(() => GiveToUser);
            }
        }

        /// <summary>
        /// Holds User objects and email strings side by side. RemoveRequestMadeTo treats every
        /// entry that is not a User as a string.
        /// </summary>
        public CustomObservableCollection<object> RequestMadeToUsersAndEmails
        {
            get => _emailOrUserModels;
            set
            {
                if (Equals(_emailOrUserModels, value))
                    return;
                _emailOrUserModels = value;
                RaisePropertyChanged(() => RequestMadeToUsersAndEmails);
            }
        }

        public User CurrentUser => _session.CurrentUser;

        /// <summary>
        /// The date returned for the single request-made-to colleague and the subject user; null
        /// hides the last-request view.
        /// </summary>
        public DateTime? LastRequest
        {
            get => _lastRequest;
            set
            {
                if (_lastRequest == value)
                    return;
                _lastRequest = value;
                RaisePropertyChanged(() => LastRequest);
            }
        }

        public UserTypeEnum UserType => _session.CurrentUser.AppRole;

        #region variables

        private CustomObservableCollection<User> _users;
        private CustomObservableCollection<object> _emailOrUserModels;
        private CustomObservableCollection<Assignment> _assignments;
        private Assignment _requestAssignmentSelected;
        private Assignment _giveAssignmentSelected;
        private User _requestMadeForUser;
        private User _giveToUser;
        private DateTime? _lastRequest;
        private bool _disclaimerViewedRemember;
        private string _yourRequest;
        private string _yourFeedback;

        #endregion

        /// <summary>
        /// Loaded from the persistent cache in StartAsync, and written back by RememberDisclaimer.
        /// </summary>
        public bool DisclaimerViewedRemember
        {
            get => _disclaimerViewedRemember;
            set
            {
                if (_disclaimerViewedRemember == value)
                    return;
                _disclaimerViewedRemember = value;
                RaisePropertyChanged(() => DisclaimerViewedRemember);
            }
        }

        /// <summary>
        /// Setting this re-evaluates ConfirmRequestActive, so the empty string assigned by
        /// ClearRequest also disables the button.
        /// </summary>
        public string YourRequest
        {
            get => _yourRequest;
            set
            {
                if (string.Equals(_yourRequest, value))
                    return;
                _yourRequest = value;
                RaisePropertyChanged(() => YourRequest);
                CheckConfirmRequestActive();
            }
        }

        /// <summary>
        /// Setting this re-evaluates ConfirmGiveActive, so the empty string assigned by ClearGive
        /// also disables the button.
        /// </summary>
        public string YourFeedback
        {
            get => _yourFeedback;
            set
            {
                if (string.Equals(_yourFeedback, value))
                    return;
                _yourFeedback = value;
                RaisePropertyChanged(() => YourFeedback);
                CheckConfirmGiveActive();
            }
        }

        #endregion

        /// <summary>
        /// Creates the recipient containers here, so AddEmail and the recipient methods work before
        /// StartAsync; Users and Assignments are created only in StartAsync.
        /// </summary>
        public RequestFeedbackViewModel(ISession session, IUserService userService, IFeedbackService feedbackService, IAssignmentService assignmentService)
        {
            _session = session;
            _userService = userService;
            _feedbackService = feedbackService;
            _assignmentService = assignmentService;

            RequestMadeToUsersAndEmails = new CustomObservableCollection<object>();
            _requestMadeToUsers = new List<User>();
            _requestMadeToEmails = new List<string>();
            _emptyAssignment = new Assignment { Project = new ValvoZo.Shared.Entities.Model.Project.Project { Name = "None" } };
        }

        /// <summary>
        /// Waits on each cache read through .Result, so the flag is known before the next check. A
        /// persistent true skips the disclaimer for good, and a volatile true skips it until the
        /// volatile cache is emptied.
        /// </summary>
        protected override async Task StartAsync(CancellationToken ct)
        {
            DisclaimerViewedRemember = Task.Run<bool>(async () => 
                {
                    var lastDevice =
                        await CacheHelper.Persistent.Select<bool>(CacheKeys.DISCLAIMER_VIEWED);
                    return lastDevice;
                }).Result;


            if (DisclaimerViewedRemember == false)
            {
                if (Task.Run<bool>(async () => 
                    {
                        var lastDevice =
                            await CacheHelper.Volatile.Select<bool>(CacheKeys.DISCLAIMER_VIEWED);
                        return lastDevice;
                    }).Result == false)
                {
                    ShowDisclaimer = true;
                    // Replaces the volatile entry with true, so later StartAsync runs served by
                    // the same volatile cache skip the disclaimer.
                    CacheHelper.Volatile.Delete<bool>(CacheKeys.DISCLAIMER_VIEWED);
                    CacheHelper.Volatile.Insert(CacheKeys.DISCLAIMER_VIEWED, true);
                }
            }

            // New instances never equal the previous ones, so both setters raise PropertyChanged
            // and the view rebinds to empty lists.
            Users = new CustomObservableCollection<User>();
            Assignments = new CustomObservableCollection<Assignment>();
        }

        public void RememberDisclaimer()
        {
            //Make this view is viewed only once time
            CacheHelper.Persistent.Delete<bool>(CacheKeys.DISCLAIMER_VIEWED);
            // Stores the checkbox value as it is, which may be false; only a stored true makes
            // StartAsync skip the disclaimer check.
            CacheHelper.Persistent.Insert(CacheKeys.DISCLAIMER_VIEWED, DisclaimerViewedRemember);
        }

        /// <summary>
        /// Strings that RegexHelper rejects are dropped without notice. Emails are not checked for
        /// duplicates, whereas users are matched by Id in AddUserToRequestMadeTo.
        /// </summary>
        public void AddEmail(string email)
        {
            if (RegexHelper.IsEmail(email))
            {
                _requestMadeToEmails.Add(email);
                RequestMadeToUsersAndEmails.Add(email);
                CheckConfirmRequestActive();
            }
        }

        /// <summary>
        /// A non-User argument is cast to string, so any other type throws InvalidCastException. A
        /// null argument goes to the email branch and removes nothing.
        /// </summary>
        public void RemoveRequestMadeTo(object obj)
        {
            if (obj is User user)
                RemoveUserToRequestMadeTo(user.Id);
            else
                RemoveEmailRequestMadeTo((string)obj);
            CheckConfirmRequestActive();
        }

        /// <summary>
        /// SingleOrDefault throws if two entries share the Id. The last-request view stays visible
        /// only when exactly one colleague remains, and its date is then fetched for that colleague.
        /// </summary>
        private void RemoveUserToRequestMadeTo(decimal id)
        {
            // Removes by reference the same User instance that AddUserToRequestMadeTo put into
            // both containers.
            RequestMadeToUsersAndEmails.Remove(_requestMadeToUsers.SingleOrDefault(u => u.Id == id));
            _requestMadeToUsers.Remove(_requestMadeToUsers.SingleOrDefault(a => a.Id == id));
            if (_requestMadeToUsers.Count == 1)
                UpdateLastRequest();
            else
                LastRequestVisible = false;
        }

        /// <summary>
        /// List.Remove removes only the first match, so an email added twice needs two removals.
        /// </summary>
        private void RemoveEmailRequestMadeTo(string email)
        {
            RequestMadeToUsersAndEmails.Remove(email);
            _requestMadeToEmails.Remove(email);
        }

        /// <summary>
        /// Sets RequestMadeForUser first, because UpdateLastRequest and UpdateAssignmentList both
        /// read it to choose the receiver.
        /// </summary>
        public async void AddUserToRequestMadeFor(int index)
        {
            RequestMadeForUser = Users[index];
            UpdateLastRequest();
            UpdateAssignmentList();
            CheckConfirmRequestActive();
        }

        /// <summary>
        /// Also clears the selected assignment, because the assignments held in common depend on
        /// the subject user.
        /// </summary>
        public void RemoveUserToRequestMadeFor()
        {
            RequestMadeForUser = null;
            RequestAssignmentSelected = null;
            UpdateLastRequest();
            UpdateAssignmentList();
            CheckConfirmRequestActive();
        }

        /// <summary>
        /// An index at or beyond Users.Count is ignored.
        /// </summary>
        public void AddUserToGiveTo(int index)
        {
            if(index< Users.Count)
            {
                GiveToUser = Users[index];
                UpdateAssignmentList();
                CheckConfirmGiveActive();
            }
        }

        public void RemoveUserToGiveTo()
        {
            GiveToUser = null;
            GiveAssignmentSelected = null;
            UpdateAssignmentList();
            CheckConfirmGiveActive();
        }

        /// <summary>
        /// An id of 0 clears the selection. An id that matches no item also gives null, and so does
        /// an id of the placeholder, whose Id is never set.
        /// </summary>
        public void SelectRequestAssignment(long id)
        {
            RequestAssignmentSelected = id == 0 ? null : Assignments.SingleOrDefault(a => a.Id == id);
            CheckConfirmRequestActive();
        }

        public void SelectGiveAssignment(long id)
        {
            GiveAssignmentSelected = id == 0 ? null : Assignments.SingleOrDefault(a => a.Id == id);
            CheckConfirmGiveActive();
        }

        /// <summary>
        /// A request needs at least one recipient, user or email, and non-empty text. The subject
        /// user and the assignment are optional.
        /// </summary>
        private void CheckConfirmRequestActive()
        {
            ConfirmRequestActive = RequestMadeToUsersAndEmails.Count > 0 && !string.IsNullOrEmpty(YourRequest);
        }

        /// <summary>
        /// Giving needs a receiver and non-empty text; the assignment is optional.
        /// </summary>
        private void CheckConfirmGiveActive()
        {
            ConfirmGiveActive = GiveToUser != null && ! string.IsNullOrEmpty(YourFeedback);
        }
        /// <summary>
        /// Example: recipients with Ids 5 and 8 plus one email, no subject user, and current user 3
        /// give ReceiverId 3, SenderId [5, 8] and Emails holding that email. An objectiveId of 0
        /// means no objective is attached.
        /// </summary>
        public async Task SendRequest(long objectiveId = 0)
        {
            RequestSuccess = false;

            if (RequestMadeForUser == null)
                RequestMadeForUser = new User { Id = _session.CurrentUser.Id };
            FeedbackRequest feedbackRequest = new FeedbackRequest
            {
                Content = YourRequest,
                ReceiverId = RequestMadeForUser.Id,
                SenderId = _requestMadeToUsers.Select(u => u.Id).ToList(),
                Emails = _requestMadeToEmails
            };
            if (objectiveId != 0)
                feedbackRequest.ObjectiveId = objectiveId;
            // A null selection or the placeholder fails this check, so AssignmentId stays unset.
            if (RequestAssignmentSelected?.Id > 0)
                feedbackRequest.AssignmentId = RequestAssignmentSelected.Id;

            await this.CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Model>
            {
                ApiCall = async () => await _feedbackService.Request(feedbackRequest),
                OnSuccess = RequestOnSuccess,
                OnError = RequestOnError
            });

        }

        /// <summary>
        /// Expects GiveToUser to be set, which ConfirmGiveActive also requires. The only sender is
        /// the current user.
        /// </summary>
        public async Task GiveFeedback()
        {
            GiveSuccess = false;
            FeedbackRequest feedbackRequest = new FeedbackRequest
            {
                Content = YourFeedback,
                ReceiverId = GiveToUser.Id,
                SenderId = new List<decimal> { CurrentUser.Id }
            };
            if (GiveAssignmentSelected?.Id > 0)
                feedbackRequest.AssignmentId = GiveAssignmentSelected.Id;

            await this.CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Model>
            {
                ApiCall = async () => await _feedbackService.GiveSpontaneous(feedbackRequest),
                OnSuccess = GiveOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }

        /// <summary>
        /// A user already present by Id is not added again, but the last-request, assignment and
        /// confirm refreshes still run.
        /// </summary>
        public void AddUserToRequestMadeTo(int index)
        {
            User user = Users[index];
            if (!_requestMadeToUsers.Any(a => a.Id == user.Id))
            {
                _requestMadeToUsers.Add(user);
                RequestMadeToUsersAndEmails.Add(user);
            }
            UpdateLastRequest();
            UpdateAssignmentList();
            CheckConfirmRequestActive();
        }

        /// <summary>
        /// Looks up the last request only when exactly one colleague is chosen, with the subject
        /// user or else the current user as receiver. Example: colleague 7, no subject user,
        /// current user 3 calls LastRequest(7, 3).
        /// </summary>
        private async void UpdateLastRequest()
        {
            if (_requestMadeToUsers.Count == 1)
            {
                decimal receiverId = RequestMadeForUser != null ? RequestMadeForUser.Id : CurrentUser.Id;

                await this.CallApi(new CallbackManager<CustomDateTime>
                {
                    ApiCall = async () => await _feedbackService.LastRequest(_requestMadeToUsers[0].Id, receiverId),
                    OnSuccess = GetLastRequestOnSuccess,
                    BeforeApiCall = BeforeApiCall
                });
            }
            else
            {
                //Hide the last request view
                LastRequestVisible = false;
            }
        }

        /// <summary>
        /// Fills Users for the recipient and give-to pickers; GetUserListOnSuccess removes the
        /// current user from these results.
        /// </summary>
        public async Task UpdateUserList(string searchText)
        {
            await this.CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.User.UserList>
            {
                ApiCall = async () => await _userService.List(searchText),
                OnSuccess = obj => GetUserListOnSuccess(obj, false, searchText),
                BeforeApiCall = BeforeApiCallUser,
                AfterApiCall = AfterApiCallUser
            });
        }

        /// <summary>
        /// Fills Users with the managed people matching the text; GetUserListOnSuccess adds the
        /// current user when they match the same text.
        /// </summary>
        public async Task UpdateMadeForUserList(string searchText)
        {
            await this.CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.User.UserList>
            {
                ApiCall = async () => await _userService.GetManagedPeopleWithFilter(searchText),
                OnSuccess = obj => GetUserListOnSuccess(obj, true, searchText),
                BeforeApiCall = BeforeApiCallMadeForUser,
                AfterApiCall = AfterApiCallMadeForUser
            });
        }

        /// <summary>
        /// On the request form, looks up the assignments the recipients share with the subject
        /// user, or uses ListInCommon when there is no subject user. On the other form, it uses
        /// only GiveToUser, and empties the list when there is no receiver.
        /// </summary>
        private async void UpdateAssignmentList()
        {
            if (CurrentPageEnum == RequestFeedbackEnum.Request)
            {
                AssignmentInCommonRequest assignmentInCommonRequest = new AssignmentInCommonRequest
                {
                    RequestMadeToUserIds = _requestMadeToUsers.Select(a => a.Id).ToList()
                };

                if (RequestMadeForUser != null)
                {
                    assignmentInCommonRequest.UserId = RequestMadeForUser.Id;
                    await this.CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Assignment.AssignmentList>
                    {
                        ApiCall = async () => await _assignmentService.ListInCommonByUserId(assignmentInCommonRequest),
                        OnSuccess = GetAssignmentListOnSuccess,
                        BeforeApiCall = BeforeApiCall
                    });
                }
                else
                {
                    await this.CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Assignment.AssignmentList>
                    {
                        ApiCall = async () => await _assignmentService.ListInCommon(assignmentInCommonRequest),
                        OnSuccess = GetAssignmentListOnSuccess,
                        BeforeApiCall = BeforeApiCall
                    });
                }
            }
            else
            {
                if (GiveToUser != null)
                {
                    AssignmentInCommonRequest assignmentInCommonRequest = new AssignmentInCommonRequest
                    {
                        RequestMadeToUserIds = new List<decimal> { GiveToUser.Id }
                    };
                    await this.CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Assignment.AssignmentList>
                    {
                        ApiCall = async () => await _assignmentService.ListInCommon(assignmentInCommonRequest),
                        OnSuccess = GetAssignmentListOnSuccess,
                        BeforeApiCall = BeforeApiCall
                    });
                }
                else
                {
                    Assignments.Clear();
                }
            }
        }

        /// <summary>
        /// Resets the form only after a successful call; on error every field stays, so the user
        /// can retry.
        /// </summary>
        private void RequestOnSuccess(ValvoZo.Shared.Entities.Model.Model model)
        {
            OnSuccessBase(model);
            RequestSuccess = true;
            Assignments.Clear();
            ClearRequest();
        }

        private void GiveOnSuccess(ValvoZo.Shared.Entities.Model.Model model)
        {
            OnSuccessBase(model);
            GiveSuccess = true;
            Assignments.Clear();
            ClearGive();
        }

        private void RequestOnError(ValvoZo.Shared.Entities.Model.Model obj)
        {
            OnErrorBase(obj);
        }

        /// <summary>
        /// Replaces the private lists with new instances instead of clearing them. Assigning "" to
        /// YourRequest also disables the confirm button.
        /// </summary>
        public void ClearRequest()
        {
            RequestMadeToUsersAndEmails.Clear();
            _requestMadeToEmails = new List<string>();
            _requestMadeToUsers = new List<User>();
            YourRequest = "";
            RequestAssignmentSelected = null;
            RequestMadeForUser = null;
            LastRequestVisible = false;
        }

        public void ClearGive()
        {
            YourFeedback = "";
            GiveAssignmentSelected = null;
            GiveToUser = null;
        }

        /// <summary>
        /// For the recipient picker, removes the current user. For the made-for picker, appends the
        /// current user when the filter matches them. Both cases then drop the subject user and the
        /// users who are already recipients.
        /// </summary>
        private void GetUserListOnSuccess(UserList userList, bool isMadeForFieldSelected, string filter)
        {
            if (!isMadeForFieldSelected)
            {
                userList.Result = userList.Result.Where(a => a.Id != _session.CurrentUser.Id).ToList();
            }
            else
            {
                var user = _session.CurrentUser;
                // Spaces are removed and the text is lowercased before matching against joined
                // names. Example: for a user named Ann Lee, the filter "Lee A" becomes "leea",
                // which is found in "leeann".
                filter = filter.Replace(" ", "").ToLower();
                if ((user.FirstName + user.LastName).ToLower().Contains(filter)
                    || (user.LastName + user.FirstName).ToLower().Contains(filter)
                    || user.Email.ToLower().Contains(filter)
                    || user.Id.ToString().ToLower().Contains(filter)
                )
                {
                    userList.Result.Add(_session.CurrentUser);
                }
            }

            //remove user from there cause the API doesn't
            var requestMadeToUser = RequestMadeToUsersAndEmails.Where(u => u.GetType().Equals(typeof(User))).ToList();
            // Removes the current subject user, so they cannot also be picked from the list.
            if (RequestMadeForUser != null)
                userList.Result = userList.Result.Where(a => RequestMadeForUser.Id != a.Id).ToList();
            if (requestMadeToUser != null)
                userList.Result = userList.Result.Where(a => !requestMadeToUser.Any(u => ((User)u).Id == a.Id)).ToList();

            // Replaces the list content with the filtered result.
            Users.Reset(userList.Result);
        }

        /// <summary>
        /// Puts the placeholder first, then clears the request assignment selection through
        /// SelectRequestAssignment(0), which also rechecks ConfirmRequestActive.
        /// GiveAssignmentSelected is left as it is.
        /// </summary>
        private void GetAssignmentListOnSuccess(ValvoZo.Shared.Entities.Model.Assignment.AssignmentList assignmentList)
        {
            assignmentList.Result.Insert(0, _emptyAssignment);
            Assignments.Reset(assignmentList.Result);
            SelectRequestAssignment(0);
        }

        /// <summary>
        /// Sets the flag to false before the real value, so PropertyChanged fires on the way back
        /// to true. Because the setter ignores equal values, a new date arriving while the view is
        /// already visible would otherwise raise no change for LastRequestVisible.
        /// </summary>
        private void GetLastRequestOnSuccess(CustomDateTime date)
        {
            LastRequestVisible = false;
            LastRequest = date.Date;
            LastRequestVisible = LastRequest != null;
        }

        #region OnApiCall
        
        /// <summary>
        /// An empty hook passed to the assignment and last-request calls; it changes no loading
        /// flag.
        /// </summary>
        public void BeforeApiCall(){}

        public void BeforeApiCallUser()
        {
            UserIsLoading = true;
        }
        public void AfterApiCallUser()
        {
            UserIsLoading = false;
        }

        public void BeforeApiCallMadeForUser()
        {
            MadeForUserIsLoading = true;
        }
        public void AfterApiCallMadeForUser()
        {
            MadeForUserIsLoading = false;
        }

        #endregion

        /// <summary>
        /// Clears the assignments and both forms, and hides the disclaimer.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();
            Assignments.Clear();
            ClearRequest();
            ClearGive();
            ShowDisclaimer = false;
        }
    }
}
