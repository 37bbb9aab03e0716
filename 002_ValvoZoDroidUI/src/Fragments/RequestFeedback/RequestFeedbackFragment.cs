/*
 * Drives a form for requesting feedback: the user picks recipients (users from search suggestions
 * or typed email addresses), may pick a person the request is made for and a project assignment,
 * writes the request, and submits it through the view model. Typing in either search field
 * restarts a 700 ms one-shot timer. When the timer fires, the handler switches to the UI thread
 * and, if the field still has focus and holds at least three characters, asks the view model for a
 * fresh user list. Changes to the view model's Users collection become suggestions, sent to
 * whichever field the two focus flags point at; those flags are shared by the focus handlers, the
 * timer handlers and the suggestion builder. View model property changes drive the loading
 * indicators, the submit button state, the last-request date, the project spinner and the reset
 * after a successful send.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using ValvoZo.Droid.Interfaces;
using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Activity.RequestFeedback;
using ValvoZo.Droid.UI.Adapter.RequestFeedback;
using ValvoZo.Droid.UI.Adapter.ViewHolder.RequestFeedback;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.ViewModel.Feedbacks;
using GARDAREN.NetStandard.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using CheeseBind;
using static ValvoZo.Droid.UI.Components.ComponentEditTextWithSuggestion;

namespace ValvoZo.Droid.UI.Fragments.RequestFeedback
{
    /// <summary>
    /// Expects its host to be a RequestFeedbackActivity, which supplies the objective id, and to
    /// implement IDisplayDisclaimer for the disclaimer button.
    /// </summary>
    public class RequestFeedbackFragment : BaseFragment<RequestFeedbackViewModel>
    {
        protected override int LayoutId => Resource.Layout.fragment_request_feedback;

        #region Timer

        /// <summary>
        /// Debounce timers for the two search fields. System.Timers.Timer raises Elapsed on a pool
        /// thread, so both handlers hop to the UI thread before they touch views.
        /// </summary>
        private Timer _timerMadeFor = new Timer();
        private Timer _timerMadeTo = new Timer();

        #endregion

        #region Views & Binding

        /// <summary>
        /// Filled by Cheeseknife.Bind in OnCreateView and null before that call.
        /// </summary>
        [BindView(Resource.Id.root)] private ConstraintLayout _root;
        [BindView(Resource.Id.cl_feedback_request_made_to_user_selected)] private ConstraintLayout _madeToUserSelectedContainer;
        [BindView(Resource.Id.cl_feedback_request_made_to_user_add_people)] private ConstraintLayout _addPeopleButtonContainer;
        [BindView(Resource.Id.cl_feedback_made_for_bigramme)] private ConstraintLayout _bigrammeContainer;
        [BindView(Resource.Id.cl_feedback_made_for_project)] private ConstraintLayout _projectContainer;
        [BindView(Resource.Id.et_feedback_request_content)] private EditText _requestContent;
        [BindView(Resource.Id.btn_feedback_request_submit)] private Button _submitButton;
        [BindView(Resource.Id.tv_feedback_request_content_hint)] private TextView _requestContentHint;
        [BindView(Resource.Id.tv_feedback_made_for_project_hint)] private TextView _projectHintTV;
        [BindView(Resource.Id.tv_feedback_request_made_to_hint)] private TextView _madeToHintTV;
        [BindView(Resource.Id.tv_feedback_request_made_to_add_people)] private TextView _addPeopleText;
        [BindView(Resource.Id.tv_feedback_request_last_request_date)] private TextView _lastRequestDateText;
        [BindView(Resource.Id.tv_feedback_made_for_bigramme)] private TextView _bigrammeText;

        [BindView(Resource.Id.ll_feedback_request_last_date)] private LinearLayout _llFeedbackLastDate;
        [BindView(Resource.Id.spinner)] private Spinner _selectProjectSpinner;
        [BindView(Resource.Id.lv_feedback_made_for_project_underline_spinner)] private View _spinnerView;
        [BindView(Resource.Id.flContentBottomBar)] private View _madeToUserSelectedBottomBar;
        [BindView(Resource.Id.search_view_made_for)] private ComponentEditTextWithSuggestion _madeForComponent;
        [BindView(Resource.Id.search_view_made_to)] private ComponentEditTextWithSuggestion _madeToComponent;
        [BindView(Resource.Id.rv_feedback_request_made_to_user_selected)] private RecyclerView _madeToUserSelectedRecyclerView;
        [BindView(Resource.Id.tv_feedback_disclamer)] private TextView _displayDisclamerText;
        [BindView(Resource.Id.tv_feedback_disclamer_icon)] private TextView _displayDisclamerButtonText;
        [BindView(Resource.Id.cl_feedback_question_hint)] private ConstraintLayout _displayDisclamerButton;
        [BindView(Resource.Id.cl_feedback_disclamer_icon)] private ConstraintLayout _displayDisclamerContainer;

        [BindView(Resource.Id.progress_bar)] private ProgressBar _progressBar;

        #endregion

        #region Private Variables

        /// <summary>
        /// Rebuilt each time the recipients collection changes.
        /// </summary>
        private FeedbackRequestMadeToUserAdapter _madeToAdapter;
        /// <summary>
        /// Tracks which search field last took focus, so Users_CollectionChanged knows where to
        /// send suggestions. The focus handlers set the two flags to opposite values, and a timer
        /// firing on an unfocused field clears both.
        /// </summary>
        private bool _madeForFieldIsFocus;
        private bool _madeToFieldIsFocus;
        /// <summary>
        /// Null or 0 means no objective, in which case Submit_Click sends 0.
        /// </summary>
        private long? _objectiveId;

        #endregion

        #region OverrideMethods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Must run before any bound field is used below.
            Cheeseknife.Bind(this, view);

            _progressBar.IndeterminateDrawable.SetColorFilter(ColorHelper.OceanBlue, PorterDuff.Mode.SrcIn);

            // Makes the keyboard's action key report ImeAction.Done, which
            // MadeToComponent_DoneButtonClicked turns into an email entry.
            _madeToComponent.SearchEditText.ImeOptions = ImeAction.Done;
            // Lets the window shrink above the soft keyboard so the form stays reachable.
            Activity.Window.SetSoftInputMode(SoftInput.AdjustResize);
            _madeToComponent.SearchLabel.Visibility = ViewStates.Gone;

            _madeToComponent.SetCurrentSearchBarType(SearchBarType.WithImage, SearchBarModelType.FeedbackMadeToUser);
            _madeForComponent.SetCurrentSearchBarType(SearchBarType.WithImage, SearchBarModelType.FeedbackMadeForUser);

            _madeToUserSelectedRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            // The list scrolls with its parent instead of on its own.
            _madeToUserSelectedRecyclerView.NestedScrollingEnabled = false;

            // Starts disabled and is only enabled when the view model raises ConfirmRequestActive
            // as true.
            _submitButton.Enabled = false;

            // The `as` cast yields null under any other host activity, leaving no objective.
            _objectiveId = (Activity as RequestFeedbackActivity)?.IdObjective;


            // A real objective id replaces project selection, so the project picker and its hint
            // are hidden.
            if (_objectiveId != null && _objectiveId != 0)
            {
                _projectContainer.Visibility = ViewStates.Gone;
                _projectHintTV.Visibility = ViewStates.Gone;
            }

            // The made-for field is made visible only for the two manager roles; other users keep
            // the layout's default visibility.
            if (ViewModel.UserType == UserTypeEnum.ROLE_SUPER_MANAGER || ViewModel.UserType == UserTypeEnum.ROLE_PEOPLE_MANAGER)
                _madeForComponent.Visibility = ViewStates.Visible;

            // Each keystroke restarts the timer, so a search runs 700 ms after the last change
            // rather than on every character.
            _timerMadeFor.Interval = 700;
            _timerMadeTo.Interval = 700;

            // With AutoReset false the timer fires once per restart instead of repeating.
            _timerMadeFor.AutoReset = false;
            _timerMadeTo.AutoReset = false;


            SetTranslationLabel();

            return view;
        }

        /// <summary>
        /// Fills the static labels from the shared translation table; both search fields share one
        /// label key.
        /// </summary>
        private void SetTranslationLabel()
        {
            _madeToHintTV.Text = Translation.Instance.Translations["REQUEST_FEEDBACK_RECEIVER_INTERN"];

            _madeForComponent.SearchLabel.Text = Translation.Instance.Translations["REQUEST_FEEDBACK_FOR"];
            _madeToComponent.SearchLabel.Text = Translation.Instance.Translations["REQUEST_FEEDBACK_FOR"];

            _requestContentHint.Text = Translation.Instance.Translations["REQUEST_FEEDBACK_REQUEST"];
            _projectHintTV.Text = Translation.Instance.Translations["GIVE_FEEDBACK_PROJECT"];

            _submitButton.Text = Translation.Instance.Translations["SEND_REQUEST_FEEDBACK"];
            _addPeopleText.Text = Translation.Instance.Translations["REQUEST_FEEDBACK_ADD_PEOPLE"];

            _displayDisclamerText.Text = Translation.Instance.Translations["INFORMATION_GIVE_FEEDBACK"];
            _displayDisclamerButtonText.Text = "?";
        }

        /// <summary>
        /// Mirrors SubscribeToViewModelEvents so a resubscribe does not attach handlers twice; the
        /// timer handlers are attached and detached with the view model events.
        /// </summary>
        protected override void UnsubscribeFromViewModelEvents()
        {
            base.UnsubscribeFromViewModelEvents();
            ViewModel.RequestMadeToUsersAndEmails.CollectionChanged -= RequestMadeToUserAndEmails_CollectionChanged;
            _timerMadeFor.Elapsed -= TimerMadeForEvent;
            _timerMadeTo.Elapsed -= TimerMadeToEvent;
        }

        protected override void SubscribeToViewModelEvents()
        {
            base.SubscribeToViewModelEvents();
            ViewModel.RequestMadeToUsersAndEmails.CollectionChanged += RequestMadeToUserAndEmails_CollectionChanged;
            _timerMadeFor.Elapsed += TimerMadeForEvent;
            _timerMadeTo.Elapsed += TimerMadeToEvent;
        }

        /// <summary>
        /// Each removal matches an addition in SubscribeToViewEvents, keeping exactly one handler
        /// per event across cycles.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _submitButton.Click -= Submit_Click;
            _madeToComponent.SuggestionAssignmentManagerTextChanged -= SuggestionUserMadeTo_TextChanged;
            _madeToComponent.SuggestionUserClicked -= SuggestionUserMadeTo_Clicked;
            _madeToComponent.RemoveClicked -= MadeToComponentRemove_Clicked;
            _madeToComponent.SearchEditText.EditorAction -= MadeToComponent_DoneButtonClicked;

            _madeForComponent.SuggestionAssignmentManagerTextChanged -= SuggestionUserMadeFor_TextChanged;
            _madeForComponent.SuggestionUserClickedWithPostionAndObject -= SuggestionUserMadeFor_Clicked;
            _madeForComponent.RemoveClicked -= MadeForComponentRemove_Clicked;
            _madeForComponent.SearchEditTextFocus -= MadeForFocus_Changed;

            _madeToComponent.SearchEditTextFocus -= MadeToFocus_Changed;


            _requestContent.TextChanged -= RequestContent_TextChanged;

            _displayDisclamerContainer.Click -= DisplayDisclamerButton_Click;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _submitButton.Click += Submit_Click;
            _madeToComponent.SuggestionAssignmentManagerTextChanged += SuggestionUserMadeTo_TextChanged;
            _madeToComponent.SuggestionUserClicked += SuggestionUserMadeTo_Clicked;
            _madeToComponent.RemoveClicked += MadeToComponentRemove_Clicked;
            _madeToComponent.SearchEditText.EditorAction += MadeToComponent_DoneButtonClicked;

            _madeForComponent.SuggestionAssignmentManagerTextChanged += SuggestionUserMadeFor_TextChanged;
            _madeForComponent.SuggestionUserClickedWithPostionAndObject += SuggestionUserMadeFor_Clicked;
            _madeForComponent.RemoveClicked += MadeForComponentRemove_Clicked;
            _madeForComponent.SearchEditTextFocus += MadeForFocus_Changed;

            _madeToComponent.SearchEditTextFocus += MadeToFocus_Changed;

            _requestContent.TextChanged += RequestContent_TextChanged;

            _displayDisclamerContainer.Click += DisplayDisclamerButton_Click;
        }


        #endregion

        #region ViewListener

        /// <summary>
        /// Relies on the host activity implementing IDisplayDisclaimer.
        /// </summary>
        private void DisplayDisclamerButton_Click(object sender, EventArgs e)
        {
            (Activity as IDisplayDisclaimer).ShowDisclamer();
        }

        /// <summary>
        /// Only the Done action adds the typed text as an email; other editor actions are ignored.
        /// </summary>
        private void MadeToComponent_DoneButtonClicked(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == ImeAction.Done)
            {
                AddEmail(); 
            }
        }

        /// <summary>
        /// Leaving the recipient field with non-blank text commits that text as an email. The check
        /// trims the text, but AddEmail receives it untrimmed.
        /// </summary>
        private void MadeToFocus_Changed(bool hasfocus)
        {
            _madeToFieldIsFocus = hasfocus;
            _madeForFieldIsFocus = !hasfocus;

            if (!hasfocus && !string.IsNullOrEmpty(_madeToComponent.SearchEditText.Text.Trim()))
            {
                AddEmail();
            }
        }

        private void MadeForFocus_Changed(bool hasfocus)
        {
            _madeForFieldIsFocus = hasfocus;
            _madeToFieldIsFocus = !hasfocus;
        }

        /// <summary>
        /// The position is checked against Users before adding, but the search view collapses
        /// either way.
        /// </summary>
        private void SuggestionUserMadeTo_Clicked(int position)
        {
            if (position < ViewModel.Users.Count)
            {
                ViewModel.AddUserToRequestMadeTo(position);
            }

            // Clearing the text before ClearFocus matters: losing focus calls MadeToFocus_Changed,
            // which would add any remaining text as an email.
            _madeToComponent.SearchEditText.Text = "";
            _madeToComponent.Visibility = ViewStates.Gone;
            _madeToUserSelectedBottomBar.Visibility = ViewStates.Visible;
            _addPeopleButtonContainer.Visibility = ViewStates.Visible;
            _madeToComponent.SearchEditText.ClearFocus();

            HideKeyboard();
        }

        /// <summary>
        /// Hands the raw text to the view model, which decides what to accept. The field is emptied
        /// before focus is cleared so that MadeToFocus_Changed sees blank text and does not add it
        /// a second time. Focus then moves to the root so the field stays unfocused.
        /// </summary>
        private void AddEmail()
        {
            ViewModel.AddEmail(_madeToComponent.SearchEditText.Text);
            _madeToComponent.SearchEditText.Text = "";
            _madeToComponent.Visibility = ViewStates.Gone;
            _madeToUserSelectedBottomBar.Visibility = ViewStates.Visible;
            _addPeopleButtonContainer.Visibility = ViewStates.Visible;
            _madeToComponent.SearchEditText.ClearFocus();
            _root.RequestFocus();

            HideKeyboard();
        }

        /// <summary>
        /// Empties the search text. The search view collapses back to the selected list only when
        /// recipients exist; with none it stays open, since there would be nothing else to show.
        /// </summary>
        private void MadeToComponentRemove_Clicked()
        {
            _madeToComponent.SearchEditText.Text = "";

            if (ViewModel.RequestMadeToUsersAndEmails != null && ViewModel.RequestMadeToUsersAndEmails.Count > 0)
            {
                _madeToComponent.Visibility = ViewStates.Gone;
                _madeToUserSelectedBottomBar.Visibility = ViewStates.Visible;
                _addPeopleButtonContainer.Visibility = ViewStates.Visible;
            }

            _madeToComponent.SearchEditText.ClearFocus();

            HideKeyboard();
        }

        /// <summary>
        /// Selects the made-for user at the suggestion position and empties the field; the
        /// component is left visible because it shows the chosen user.
        /// </summary>
        private void SuggestionUserMadeFor_Clicked(int position, Suggestion suggestion)
        {
            ViewModel.AddUserToRequestMadeFor(position);
            _madeForComponent.SearchEditText.Text = "";

            HideKeyboard();
        }

        /// <summary>
        /// Clears the field, the component's own state and the view model's made-for choice.
        /// </summary>
        private void MadeForComponentRemove_Clicked()
        {
            _madeForComponent.SearchEditText.Text = "";
            _madeForComponent.Clean();
            ViewModel.RemoveUserToRequestMadeFor();
        }


        /// <summary>
        /// The text argument is not used; the timer reads the field's text when it fires.
        /// </summary>
        private void SuggestionUserMadeFor_TextChanged(string searchtext)
        {
            TimerUtils.Reset(_timerMadeFor);
        }

        private void SuggestionUserMadeTo_TextChanged(string searchtext)
        {
            TimerUtils.Reset(_timerMadeTo);
        }

        /// <summary>
        /// Runs on a pool thread, and does nothing if the fragment is detached (Activity null).
        /// Cases: three or more characters with focus starts a made-for search; "ab" with focus
        /// does nothing, leaving old suggestions; no focus clears Users. Users is cleared before
        /// the flags are reset, so Users_CollectionChanged still knows which component to empty.
        /// </summary>
        private void TimerMadeForEvent(object sender, ElapsedEventArgs e)
        {
            Activity?.RunOnUiThread(async () =>
            {
                if (_madeForComponent.SearchEditText.Text.Length >= 3 && _madeForComponent.HasFocus)
                {
                    await ViewModel.UpdateMadeForUserList(_madeForComponent.SearchEditText.Text);
                }
                else if (!_madeForComponent.HasFocus)
                {
                    ViewModel.Users.Clear();
                    _madeForFieldIsFocus = false;
                    _madeToFieldIsFocus = false;
                }
            });
        }

        /// <summary>
        /// Same debounce rules as TimerMadeForEvent, but calls UpdateUserList for the recipient
        /// search.
        /// </summary>
        private void TimerMadeToEvent(object sender, ElapsedEventArgs e)
        {
            Activity?.RunOnUiThread(async () =>
            {
                if (_madeToComponent.SearchEditText.Text.Length >= 3 && _madeToComponent.HasFocus)
                {
                    await ViewModel.UpdateUserList(_madeToComponent.SearchEditText.Text);
                }
                else if (!_madeToComponent.HasFocus)
                {
                    ViewModel.Users.Clear();
                    _madeForFieldIsFocus = false;
                    _madeToFieldIsFocus = false;
                }
            });
        }

        /// <summary>
        /// With no recipients left, the search field reappears and the selected list, footer and
        /// add-people button are hidden. A new adapter is built on every change and its RemoveClick
        /// is wired before it is attached.
        /// </summary>
        private void RequestMadeToUserAndEmails_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (ViewModel.RequestMadeToUsersAndEmails.Count == 0)
            {
                _madeToComponent.Visibility = ViewStates.Visible;
                _madeToUserSelectedBottomBar.Visibility = ViewStates.Invisible;
                _addPeopleButtonContainer.Visibility = ViewStates.Gone;
                _madeToUserSelectedContainer.Visibility = ViewStates.Gone;
            }
            else
            {
                _madeToUserSelectedContainer.Visibility = ViewStates.Visible;
            }

            _madeToAdapter = new FeedbackRequestMadeToUserAdapter(ViewModel.RequestMadeToUsersAndEmails);

            _madeToAdapter.RemoveClick += RemoveMadeToUser_Click;
            _madeToUserSelectedRecyclerView.SetAdapter(_madeToAdapter);
        }

        /// <summary>
        /// The spinner items are built from Assignments in the same order, so the spinner position
        /// indexes Assignments directly. An empty label (the "None" project) hides the bigramme.
        /// </summary>
        private void OnProjectSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            ViewModel.RequestAssignmentSelected = ViewModel.Assignments[e.Position];
            var value = (String)((Spinner)sender).GetItemAtPosition(e.Position);
            if (value != "")
            {
                _bigrammeContainer.Visibility = ViewStates.Visible;
                _bigrammeText.Text = value.ConvertToBigramme();
            }
            else
            {
                _bigrammeContainer.Visibility = ViewStates.Gone;
            }
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            // Handles one view model property per notification; unknown names fall through to the
            // base handling only.
            switch (propertyName)
            {
                case nameof(ViewModel.UserIsLoading):
                    if (ViewModel.UserIsLoading)
                        _progressBar.Visibility = ViewStates.Visible;
                    else
                        _progressBar.Visibility = ViewStates.Gone;
                    break;
                case nameof(ViewModel.MadeForUserIsLoading):
                    if (ViewModel.MadeForUserIsLoading)
                        _madeForComponent.ProgressBar.Visibility = ViewStates.Visible;
                    else
                        _madeForComponent.ProgressBar.Visibility = ViewStates.Gone;
                    break;
                case nameof(ViewModel.ConfirmRequestActive):
                    // Acts only when the requested state differs from the button's current state,
                    // so repeated notifications do not restyle it.
                    if ((ViewModel.ConfirmRequestActive == true) && (!_submitButton.Enabled))
                    {
                        EnableSubmitButton();
                    }
                    else if ((ViewModel.ConfirmRequestActive == false) && (_submitButton.Enabled))
                    {
                        DisableSubmitButton();
                    }
                    break;
                // Users may be a new collection instance; removing before adding keeps one
                // subscription whether or not the instance changed.
                case nameof(ViewModel.Users):
                    ViewModel.Users.CollectionChanged -= Users_CollectionChanged;
                    ViewModel.Users.CollectionChanged += Users_CollectionChanged;
                    break;
                case nameof(ViewModel.LastRequestVisible):
                    if (ViewModel.LastRequestVisible)
                    {
                        _llFeedbackLastDate.Visibility = ViewStates.Visible;
                        _lastRequestDateText.Visibility = ViewStates.Visible;
                        // Reads LastRequest only when LastRequestVisible is true, and unboxes it
                        // as a DateTime.
                        var value = (DateTime)ViewModel.LastRequest;
                        var date = DateUtils.Format(value);
                        _lastRequestDateText.Text = Translation.Instance.Translations["LAST_REQUEST_MADE_ON"] + " " + date;
                    }
                    else
                    {
                        _llFeedbackLastDate.Visibility = ViewStates.Gone;
                        _lastRequestDateText.Visibility = ViewStates.Gone;
                    }
                    break;
                // Same single-subscription pattern as Users, for the assignment list.
                case nameof(ViewModel.Assignments):
                    ViewModel.Assignments.CollectionChanged -= Assignments_CollectionChanged;
                    ViewModel.Assignments.CollectionChanged += Assignments_CollectionChanged;
                    break;
                // After a successful send this resets the content, the made-for choice, the
                // bigramme and the spinner (back to its first entry). The recipient list is not
                // cleared here.
                case nameof(ViewModel.RequestSuccess):
                    if (ViewModel.RequestSuccess)
                    {
                        _requestContent.Text = "";
                        _madeForComponent.SearchEditText.Text = "";
                        _madeForComponent.Clean();
                        _bigrammeContainer.Visibility = ViewStates.Gone;
                        _selectProjectSpinner.SetSelection(0);
                    }

                    break;
            }
        }

        /// <summary>
        /// Does nothing while detached (Context null). Each assignment becomes "Name (Role)", or ""
        /// for the project named "None". The picker is shown only for more than one entry; for
        /// example ["", "Alpha (Dev)"] has two entries, so it is shown, while a single entry hides
        /// it.
        /// </summary>
        private void Assignments_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (Context != null)
            {
                var comparisonList = new List<string>();
                comparisonList.AddRange(ViewModel.Assignments.Select(viewModelProject => viewModelProject.Project.Name == "None" ? "" : $"{viewModelProject.Project.Name} ({viewModelProject.CurrentRole})"));

                // A fresh adapter replaces the old one on every change. The selection handler is
                // removed and then added so it stays attached exactly once.
                var dataAdapter = new SpinnerArrayAdapter<String>(Context, Resource.Layout.item_spinner, comparisonList);
                dataAdapter.SetDropDownViewResource(Resource.Layout.item_spinner);
                _selectProjectSpinner.Adapter = dataAdapter;
                _selectProjectSpinner.ItemSelected -= OnProjectSelected;
                _selectProjectSpinner.ItemSelected += OnProjectSelected;

                if (comparisonList.Count > 1)
                {
                    _projectHintTV.Visibility = ViewStates.Visible;
                    _projectContainer.Visibility = ViewStates.Visible;
                }
                else
                {
                    _projectHintTV.Visibility = ViewStates.Gone;
                    _projectContainer.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Builds suggestions from the current Users and routes them by the focus flags. If neither
        /// flag is set, as after a timer fired on an unfocused field, no component receives them.
        /// </summary>
        private void Users_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The suggestion type follows the made-to flag and otherwise defaults to made-for.
            SuggestionType type = _madeToFieldIsFocus ? SuggestionType.SuggestionFeebackMadeToUser : SuggestionType.SuggestionFeebackMadeForUser;
            var suggestionList = new CustomObservableCollection<Suggestion>();

            foreach (User viewModelUser in ViewModel.Users)
            {
                suggestionList.Add(new Suggestion
                {
                    Id = viewModelUser.Id,
                    TopText = viewModelUser.FirstName + " " + viewModelUser.LastName,
                    BottomText = viewModelUser.Email,
                    Image = viewModelUser.Image,
                    SuggestionType = type
                });
            }

            if (_madeToFieldIsFocus)
            {
                _madeToComponent.SetSuggestionList(suggestionList);
            }

            if (_madeForFieldIsFocus)
            {
                _madeForComponent.SetSuggestionList(suggestionList);
            }
        }

        /// <summary>
        /// Changes the style together with Enabled, so the button's look matches its state.
        /// </summary>
        private void EnableSubmitButton()
        {
            _submitButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.rounded_dark_blue_button);
            _submitButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            _submitButton.Enabled = true;
        }

        private void DisableSubmitButton()
        {
            _submitButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.rounded_very_light_blue_button);
            _submitButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.darkGrey)));
            _submitButton.Enabled = false;
        }

        /// <summary>
        /// Looks up the entry at the adapter position and asks the view model to remove that entry
        /// by value; the collection change then rebuilds the list.
        /// </summary>
        private void RemoveMadeToUser_Click(int position)
        {
            var currentUser = ViewModel.RequestMadeToUsersAndEmails[position];

            ViewModel.RemoveRequestMadeTo(currentUser);
        }

        #endregion

        #region ElementClick and TextChanged

        /// <summary>
        /// Wired through the OnClick attribute when Cheeseknife binds. Reopens the search field in
        /// place of the add-people button and footer, then focuses it and raises the keyboard.
        /// </summary>
        [OnClick(Resource.Id.cl_feedback_request_made_to_user_add_people)]
        private async void AddPeople_Click(object sender, EventArgs e)
        {
            _madeToComponent.Visibility = ViewStates.Visible;
            _madeToUserSelectedBottomBar.Visibility = ViewStates.Invisible;
            _addPeopleButtonContainer.Visibility = ViewStates.Gone;
            _madeToComponent.SearchEditText.RequestFocus();
            ShowKeyboard();
        }

        private async void Submit_Click(object sender, EventArgs e)
        {
            // Sends 0 when no objective id was supplied by the host.
            await ViewModel.SendRequest(_objectiveId ?? 0);
        }

        private void RequestContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Pushes every edit of the request text to the view model as it changes.
            ViewModel.YourRequest = e.Text.ToString();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hides the keyboard using the window token of the focused view. When nothing holds focus,
        /// a new unattached View stands in.
        /// </summary>
        private void HideKeyboard()
        {
            InputMethodManager inputMethodManager = (InputMethodManager) Activity.GetSystemService(Android.Content.Context.InputMethodService);
            var v = Activity.CurrentFocus;
            if (v == null)
                v = new View(Activity);
            inputMethodManager.HideSoftInputFromWindow(v.WindowToken, 0);
        }

        /// <summary>
        /// Forces the soft keyboard to show. It is used after focusing the search field, since
        /// focusing alone does not always open the keyboard.
        /// </summary>
        private void ShowKeyboard()
        {
            InputMethodManager inputMethodManager = (InputMethodManager) Activity.GetSystemService(Android.Content.Context.InputMethodService);
            inputMethodManager.ToggleSoftInput(Android.Views.InputMethods.ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }

        #endregion
    }
}
