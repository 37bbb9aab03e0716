using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Fragments;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom-anchored sheet for adding or editing an assignment; the owner fills the suggestion
    /// lists and reads the public fields when CreateButtonClicked fires.
    /// </summary>
    class AddAssignmentDialog : Dialog
    {
        public delegate void CreateButtonClickedHandler();

        TextView _title;
        TextView _currentRoleLabel;
        TextView _startDateLabel;
        TextView _endDateLabel;
        TextView _startDate;
        TextView _endDate;
        ConstraintLayout _startDateSpinner;
        ConstraintLayout _endDateSpinner;
        ConstraintLayout _closeButtonContainer;
        Button _createButton;

        public ComponentEditTextWithSuggestion ComponentProjectCode;
        public ComponentEditTextWithSuggestion ComponentAssignmentName;
        public ComponentEditTextWithSuggestion ComponentAssignmentManager;
        public EditText CurrentRoleEditText;

        Activity _activity;
        public DateTime StartDateDT;
        public DateTime EndDateDT;
        public string ProjectId;
        public decimal AssignmentManagerId;

        /// <summary>
        /// Tracks the styling state so Enable/Disable only touch the button on a real change; it
        /// starts false, so DisableCreateButton does nothing until the button has been enabled
        /// once.
        /// </summary>
        bool _createButtonEnable;

        List<Project> _projects;
        List<User> _users;

        public event ComponentEditTextWithSuggestion.SuggestionProjectTextChangedHandler SuggestionProjectTextChange;
        public event ComponentEditTextWithSuggestion.SuggestionAssignmentManagerTextChangedHandler SuggestionAssignmentManagerTextChange;
        public event ComponentEditTextWithSuggestion.SuggestionAssignmentManagerClickedHandler SuggestionAssignmentManagerClicked;
        public event ComponentEditTextWithSuggestion.SuggestionProjectClickedHandler SuggestionProjectClicked;
        public event CreateButtonClickedHandler CreateButtonClicked;

        public AddAssignmentDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
            _activity = activity;
        }

        public AddAssignmentDialog(Activity activity) : base(activity)
        {
            _activity = activity;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window gravity and soft-input mode are set before base.OnCreate and before the
            // content view is attached.
            Window.SetGravity(GravityFlags.Bottom);
            // Keeps the keyboard shown while the dialog is open.
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);

            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.DialogAddAssignment);

            _title = FindViewById<TextView>(Resource.Id.Title);
            _currentRoleLabel = FindViewById<TextView>(Resource.Id.CurrentRoleLabel);
            _startDateLabel = (TextView)FindViewById<TextView>(Resource.Id.StartDateLabel);
            _endDateLabel = (TextView)FindViewById<TextView>(Resource.Id.EndDateLabel);
            _startDate = (TextView)FindViewById<TextView>(Resource.Id.StartDate);
            _endDate = (TextView)FindViewById<TextView>(Resource.Id.EndDate);
            _createButton = FindViewById<Button>(Resource.Id.CreateButton);
            _closeButtonContainer = FindViewById<ConstraintLayout>(Resource.Id.CloseButtonContainer);
            _startDateSpinner = (ConstraintLayout)FindViewById<ConstraintLayout>(Resource.Id.StartDateContainer);
            _endDateSpinner = (ConstraintLayout)FindViewById<ConstraintLayout>(Resource.Id.EndDateContainer);
            ComponentProjectCode = FindViewById<ComponentEditTextWithSuggestion>(Resource.Id.ComponentSuggestionProjectCode);
            ComponentAssignmentName = FindViewById<ComponentEditTextWithSuggestion>(Resource.Id.ComponentSuggestionAssignmentName);
            ComponentAssignmentManager = FindViewById<ComponentEditTextWithSuggestion>(Resource.Id.ComponentSuggestionManagerAssignment);
            CurrentRoleEditText = FindViewById<EditText>(Resource.Id.CurrentRoleEditText);

            // Text changes are only forwarded; the owner runs the search and answers with
            // SetProjectsList or SetUsersList.
            ComponentProjectCode.SuggestionProjectTextChanged += SuggestionProjectTextChanged;
            ComponentProjectCode.SuggestionProjectClicked += SuggestionProjectClick;
            ComponentAssignmentManager.SuggestionAssignmentManagerTextChanged += SuggestionAssignmentManagerTextChanged;
            ComponentAssignmentManager.SuggestionAssignmentManagerClicked += SuggestionAssignmentManagerClick;

            ComponentProjectCode.SetCurrentSearchBarType(ComponentEditTextWithSuggestion.SearchBarType.WithoutImage, ComponentEditTextWithSuggestion.SearchBarModelType.Project);
            ComponentAssignmentName.SetCurrentSearchBarType(ComponentEditTextWithSuggestion.SearchBarType.WithBigramme, ComponentEditTextWithSuggestion.SearchBarModelType.Assignment);
            ComponentAssignmentManager.SetCurrentSearchBarType(ComponentEditTextWithSuggestion.SearchBarType.WithImage, ComponentEditTextWithSuggestion.SearchBarModelType.AssignmentManager);

            _closeButtonContainer.Click += CloseButtonClick;
            _startDateSpinner.Click += StartDateClick;
            _endDateSpinner.Click += EndDateClick;
            _createButton.Click += CreateButtonClick;
            CurrentRoleEditText.TextChanged += CurrentRoleText_Changed;

            // The assignment name is filled from the chosen project and cannot be typed.
            ComponentAssignmentName.SearchEditText.Enabled = false;
            SetTranslationLabels();
        }

        /// <summary>
        /// Fills every field from an existing assignment and switches the title and button to edit
        /// wording; call after the dialog is shown, since the views exist only after OnCreate.
        /// </summary>
        public void SetInformations(Assignment assignment)
        {
            ComponentProjectCode.SetText(assignment.Project.Id);
            ComponentAssignmentName.SetTextAndBigramme(assignment.Project.Name);
            ComponentAssignmentManager.SetTextAndImage(assignment.Manager.FirstName + " " + assignment.Manager.LastName, assignment.Manager.Image);
            _startDate.Text = DateUtils.Format(assignment.StartDate);
            _endDate.Text = DateUtils.Format(assignment.EndDate);
            CurrentRoleEditText.Text = assignment.CurrentRole;

            _title.Text = Translation.Instance.Translations["EDIT_ASSIGNMENT"];
            _createButton.Text = Translation.Instance.Translations["EDIT"];

            EndDateDT = assignment.EndDate;
            StartDateDT = assignment.StartDate;
            ProjectId = assignment.Project.Id;
            AssignmentManagerId = assignment.Manager.Id;
            // Recomputes the button state because the fields were filled in code, not by typing.
            CheckEnableCreateButton();
        }

        /// <summary>
        /// The position indexes _projects, so it relies on the suggestion list having been built
        /// from that same list by SetProjectsList.
        /// </summary>
        void SuggestionProjectClick(int position, Suggestion suggestion)
        {
            // Unlike the manager handler there is no bounds check, so a stale position throws
            // here.
            ProjectId = _projects[position].Id;
            ComponentAssignmentName.SetTextAndBigramme(_projects[position].Name);
            CheckEnableCreateButton();
            SuggestionProjectClicked?.Invoke(position, suggestion);
        }

        void SuggestionAssignmentManagerClick(int position, Suggestion suggestion)
        {
            // Positions past the user list leave the previous manager id unchanged.
            if (position < _users.Count)
            {
                AssignmentManagerId = _users[position].Id;
            }
            CheckEnableCreateButton();
            SuggestionAssignmentManagerClicked?.Invoke(position, suggestion);
        }

        void SetTranslationLabels()
        {
            _title.Text = Translation.Instance.Translations["ADD_ASSIGNMENT"];
            _currentRoleLabel.Text = Translation.Instance.Translations["CURRENT_ROLE"];
            _startDateLabel.Text = Translation.Instance.Translations["START_DATE"];
            _endDateLabel.Text = Translation.Instance.Translations["END_DATE"];
            _createButton.Text = Translation.Instance.Translations["ADD"];
            ComponentProjectCode.SearchLabel.Text = Translation.Instance.Translations["PROJECT_CODE"];
            ComponentAssignmentName.SearchLabel.Text = Translation.Instance.Translations["ASSIGNMENT_NAME"];
            ComponentAssignmentManager.SearchLabel.Text = Translation.Instance.Translations["ASSIGNMENT_MANAGER"];
        }

        public void SetIsLoadingAssignmentManager(bool isLoadingAssignmentManager)
        {
            ComponentAssignmentManager.ProgressBar.Visibility = isLoadingAssignmentManager ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetIsLoadingProject(bool isLoadingSearchProject)
        {
            ComponentProjectCode.ProgressBar.Visibility = isLoadingSearchProject ? ViewStates.Visible : ViewStates.Gone;
        }

        void SuggestionProjectTextChanged(string searchText)
        {
            SuggestionProjectTextChange?.Invoke(searchText);
        }

        void SuggestionAssignmentManagerTextChanged(string searchText)
        {
            SuggestionAssignmentManagerTextChange?.Invoke(searchText);
        }

        /// <summary>
        /// Resets ids, StartDateDT, EndDateDT and texts.
        /// </summary>
        public void Clear()
        {
            ProjectId = "";
            AssignmentManagerId = 0;
            StartDateDT = default(DateTime);
            EndDateDT = default(DateTime);
            ComponentProjectCode.SearchEditText.Text = "";
            ComponentAssignmentName.SearchEditText.Text = "";
            ComponentAssignmentManager.SearchEditText.Text = "";
            CurrentRoleEditText.Text = "";
            _startDate.Text = "";
            _endDate.Text = "";
        }

        void CloseButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }

        void CreateButtonClick(object sender, EventArgs e)
        {
            CreateButtonClicked?.Invoke();
        }

        void CurrentRoleText_Changed(object sender, TextChangedEventArgs e)
        {
            CheckEnableCreateButton();
        }

        void StartDateClick(object sender, EventArgs e)
        {
            // The callback runs after the picker closes; the check after Show runs at once, before
            // any date is picked.
            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                _startDate.Text = DateUtils.Format(time);
                StartDateDT = time;
                CheckEnableCreateButton();
            }).Show(_activity.FragmentManager, DatePickerFragment.TAG);
            CheckEnableCreateButton();
        }

        void EndDateClick(object sender, EventArgs e)
        {
            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                _endDate.Text = DateUtils.Format(time);
                EndDateDT = time;
                CheckEnableCreateButton();
            }).Show(_activity.FragmentManager, DatePickerFragment.TAG);
            CheckEnableCreateButton();
        }

        /// <summary>
        /// Keeps the list so a clicked position maps back to a user id; suggestion order must match
        /// list order.
        /// </summary>
        internal void SetUsersList(List<User> users)
        {
            _users = users;
            CustomObservableCollection<Suggestion> suggestions = new CustomObservableCollection<Suggestion>();
            foreach (User user in users)
            {
                suggestions.Add(
                   new Suggestion()
                   {
                       Id = user.Id,
                       TopText = user.FirstName + " " + user.LastName,
                       BottomText = user.Email,
                       Image = user.Image,
                       SuggestionType = SuggestionType.SuggestionUser
                   }
                   );
            }
            ComponentAssignmentManager.SetSuggestionList(suggestions);
        }

        /// <summary>
        /// BottomText holds the project id and TopText the name.
        /// </summary>
        internal void SetProjectsList(List<Project> projects)
        {
            _projects = projects;

            CustomObservableCollection<Suggestion> suggestions = new CustomObservableCollection<Suggestion>();
            foreach (Project project in projects)
            {
                suggestions.Add(
                   new Suggestion()
                   {
                       TopText = project.Name,
                       BottomText = project.Id,
                       SuggestionType = SuggestionType.SuggestionProject
                   }
                   );
            }
            ComponentProjectCode.SetSuggestionList(suggestions);
        }

        /// <summary>
        /// All five must hold: a non-blank role, a project id, both dates set and a manager id
        /// above zero. Year 1 means the DateTime was never assigned, since default(DateTime) is
        /// 0001-01-01.
        /// </summary>
        void CheckEnableCreateButton()
        {
            if (CurrentRoleEditText.Text.Trim() != "" && !string.IsNullOrEmpty(ProjectId) && StartDateDT.Year != 1 && EndDateDT.Year != 1 && AssignmentManagerId > 0)
            {
                EnableCreateButton();
            }
            else
            {
                DisableCreateButton();
            }
        }

        public void EnableCreateButton()
        {
            if (!_createButtonEnable)
            {
                _createButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.RoundedBackground);
                _createButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
                _createButton.Enabled = true;
                _createButtonEnable = true;
            }
        }

        public void DisableCreateButton()
        {
            if (_createButtonEnable)
            {
                _createButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.RoundedBackgroundDisable);
                _createButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tornado_1000)));
                _createButton.Enabled = false;
                _createButtonEnable = false;
            }
        }
    }
}
