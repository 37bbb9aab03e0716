using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;

using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Moves an assignment to another project: the user types, the host supplies matching projects
    /// via SetProjectsList, and picking one sets NewProjectCode and enables Save.
    /// </summary>
    class EditAssignmentDialog : Dialog
    {
        private TextView _title;
        private TextView _oldProjectName;
        private TextView _oldProjectCode;
        private TextView _oldProjectBigramme;
        private TextView _warningMessage;
        private ConstraintLayout _closeButtonContainer;
        private Button _saveButton;

        public ComponentEditTextWithSuggestion ComponentProjectCode;


        private List<Project> _projects;
        private Activity _activity;
        /// <summary>
        /// Set only when a suggestion is picked; typing alone leaves it unchanged.
        /// </summary>
        public string NewProjectCode;

        /// <summary>
        /// Re-raised search text so the host can query projects and show progress with
        /// SetIsLoadingProject.
        /// </summary>
        public event ComponentEditTextWithSuggestion.SuggestionProjectTextChangedHandler SuggestionProjectTextChange;
        public event ComponentEditTextWithSuggestion.SuggestionProjectClickedHandler SuggestionProjectClicked;
        public event SaveButtonClickedHandler SaveButtonClicked;

        public EditAssignmentDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
            _activity = activity;
        }
        public EditAssignmentDialog(Activity activity) : base(activity)
        {
            this._activity = activity;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            // Views are looked up by id on the dialog here, so every id below must exist in this
            // layout or the field stays null.
            SetContentView(Resource.Layout.dialog_edit_assignment);

            _title = FindViewById<TextView>(Resource.Id.title);
            _oldProjectName = FindViewById<TextView>(Resource.Id.oldProjectName);
            _oldProjectCode = FindViewById<TextView>(Resource.Id.oldProjectCode);
            _oldProjectBigramme = FindViewById<TextView>(Resource.Id.oldProjectBigramme);
            _warningMessage = FindViewById<TextView>(Resource.Id.warningMessage);
            _saveButton = FindViewById<Button>(Resource.Id.saveButton);
            _closeButtonContainer = FindViewById<ConstraintLayout>(Resource.Id.closeButton);
            ComponentProjectCode = FindViewById<ComponentEditTextWithSuggestion>(Resource.Id.componentProjectCode);
            // Must be configured before the suggestion handlers are attached and before labels
            // touch SearchLabel.
            ComponentProjectCode.SetCurrentSearchBarType(ComponentEditTextWithSuggestion.SearchBarType.WithoutImage, ComponentEditTextWithSuggestion.SearchBarModelType.Project);

            ComponentProjectCode.SuggestionProjectTextChanged += SuggestionProjectTextChanged;
            ComponentProjectCode.SuggestionProjectClicked += SuggestionProjectClick;

            _closeButtonContainer.Click += CloseButtonClick;
            _saveButton.Click += SaveButtonClick;

            // Save starts disabled until a suggestion is chosen.
            DisableSaveButton();
            SetTranslationLabels();
        }

        /// <summary>
        /// The host is notified before NewProjectCode is updated, so a handler still sees the
        /// previous code.
        /// </summary>
        private void SuggestionProjectClick(int position, Suggestion suggestion)
        {
            SuggestionProjectClicked?.Invoke(position, suggestion);
            // BottomText holds the project Id, as filled in SetProjectsList.
            NewProjectCode = suggestion.BottomText;
            EnableSaveButton();
        }

        private void SetTranslationLabels()
        {
            _title.Text = Shared.Model.Translation.Instance.Translations["EDIT_ASSIGNMENT"];
            _warningMessage.Text = Shared.Model.Translation.Instance.Translations["NEW_PROJECT_CODE_LABEL"];
            _saveButton.Text = Shared.Model.Translation.Instance.Translations["SAVE"];
            ComponentProjectCode.SearchLabel.Text = Shared.Model.Translation.Instance.Translations["NEW_PROJECT_CODE"];
        }


        public void DisableSaveButton()
        {
            _saveButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_disable);
            _saveButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_500)));
            _saveButton.Enabled = false;
        }

        public void EnableSaveButton()
        {
            _saveButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_sign_up);
            // Enabled text uses action_saved, unlike the white used by the other dialogs.
            _saveButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.action_saved)));
            _saveButton.Enabled = true;
        }

        private void SuggestionProjectTextChanged(string searchText)
        {
            SuggestionProjectTextChange?.Invoke(searchText);
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            // Resets Save so a reopened instance does not keep an enabled button from the previous
            // pick.
            DisableSaveButton();
            Dismiss();
        }

        private void SaveButtonClick(object sender, EventArgs e)
        {
            SaveButtonClicked?.Invoke();
        }

        public void SetIsLoadingProject(bool isLoadingProject)
        {
            ComponentProjectCode.ProgressBar.Visibility =
                isLoadingProject ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Each project becomes a suggestion with its Name on top and Id below; an empty list gives
        /// an empty suggestion list.
        /// </summary>
        internal void SetProjectsList(List<Project> projects)
        {
            _projects = projects;

            CustomObservableCollection<Suggestion> suggestionsList = new CustomObservableCollection<Suggestion>();

            foreach (Project project in projects)
            {
                suggestionsList.Add(new Suggestion
                {
                    TopText = project.Name,
                    BottomText = project.Id,
                    SuggestionType = SuggestionType.SuggestionProject
                });
            }

            ComponentProjectCode.SetSuggestionList(suggestionsList);
        }

        /// <summary>
        /// Shows the current project; project and its Name must not be null since the bigramme is
        /// derived from Name.
        /// </summary>
        public void SetInformations(Project project)
        {
            _oldProjectName.Text = project.Name;
            _oldProjectCode.Text = project.Id;
            _oldProjectBigramme.Text = project.Name.ConvertToBigramme();
        }

        public delegate void SaveButtonClickedHandler();
    }
}
