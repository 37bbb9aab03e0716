using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;

using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Adapter.RequestFeedback;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom sheet for a new objective or for editing one (isEdit): name, description, category and
    /// a due month picked among the coming twelve, or up to the assignment end date once one is set.
    /// Every show restores all fields; the host then narrows them (ShowOnlyDueDate...) and reads them
    /// when CreateButtonClicked (add) or SaveEditButtonClicked (edit) is raised.
    /// </summary>
    class AddObjectiveDialog : Dialog
    {
        private readonly bool _isEdit;

        private TextView _title;
        private ConstraintLayout _closeButtonContainer;
        private ConstraintLayout _nameContainer;
        private TextView _nameLabel;
        private TextView _descriptionLabel;
        private ConstraintLayout _categoryContainer;
        private TextView _categoryLabel;
        private Spinner _categorySpinner;
        private TextView _dateLabel;
        private Spinner _dateSpinner;
        private Button _createButton;

        public EditText NamEditText;
        public EditText DescriptionEditText;

        /// <summary>
        /// Set by the host when editing; never read here.
        /// </summary>
        public Objective Objective;

        private List<Category> _categories = new List<Category>();
        private List<CustomDate> _dates = new List<CustomDate>();
        private DateTime? _assignmentEndDate;

        public event CreateButtonClickedHandler CreateButtonClicked;
        public event SaveEditButtonClickedHandler SaveEditButtonClicked;

        public AddObjectiveDialog(Activity activity, bool isEdit) : base(activity)
        {
            _isEdit = isEdit;
        }

        /// <summary>
        /// Index of the chosen category in the list given to SetCategories.
        /// </summary>
        public int CategorySelected => _categorySpinner.SelectedItemPosition;

        /// <summary>
        /// The last day of the chosen month, so that an objective due this month is not overdue yet.
        /// </summary>
        public DateTime DueDateFromPicker
        {
            get
            {
                var position = _dateSpinner.SelectedItemPosition;
                if (position < 0 || position >= _dates.Count)
                {
                    return default(DateTime);
                }

                var date = _dates[position];
                return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.dialog_add_objective);

            _title = FindViewById<TextView>(Resource.Id.tv_add_development_objective_dialog_title);
            _closeButtonContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_add_development_objective_dialog_close_button_container);
            _nameContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_add_development_objective_dialog_name_container);
            _nameLabel = FindViewById<TextView>(Resource.Id.tv_add_development_objective_dialog_name_label);
            NamEditText = FindViewById<EditText>(Resource.Id.et_add_development_objective_dialog_name);
            _descriptionLabel = FindViewById<TextView>(Resource.Id.tv_add_development_objective_dialog_objective_description_label);
            DescriptionEditText = FindViewById<EditText>(Resource.Id.et_add_development_objective_dialog_objective_description);
            _categoryContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_add_development_objective_dialog_category_container);
            _categoryLabel = FindViewById<TextView>(Resource.Id.tv_add_development_objective_dialog_category_label);
            _categorySpinner = FindViewById<Spinner>(Resource.Id.spinner_add_development_objective_dialog_category);
            _dateLabel = FindViewById<TextView>(Resource.Id.tv_add_development_objective_dialog_date_label);
            _dateSpinner = FindViewById<Spinner>(Resource.Id.spinner_add_development_objective_dialog_date);
            _createButton = FindViewById<Button>(Resource.Id.button_add_development_objective_dialog_create);

            _closeButtonContainer.Click += CloseButtonClick;
            _createButton.Click += CreateButtonClick;
            // Create is allowed only while the name holds some text.
            NamEditText.TextChanged += (sender, e) => UpdateCreateButton();

            SetTranslationLabels();
            SetCategories(_categories);
        }

        /// <summary>
        /// Each show starts with every field visible, a fresh list of months and the create button
        /// following the name.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            _nameContainer.Visibility = ViewStates.Visible;
            _descriptionLabel.Visibility = ViewStates.Visible;
            DescriptionEditText.Visibility = ViewStates.Visible;
            _categoryContainer.Visibility = ViewStates.Visible;
            SetDates();
            UpdateCreateButton();
        }

        private void SetTranslationLabels()
        {
            _title.Text = Translation.Instance.Translations[_isEdit ? "EDIT" : "ADD_GOAL"];
            _nameLabel.Text = Translation.Instance.Translations["OBJECTIVE"];
            _descriptionLabel.Text = Translation.Instance.Translations["DESCRIPTION"];
            _categoryLabel.Text = Translation.Instance.Translations["CATEGORY"];
            _dateLabel.Text = Translation.Instance.Translations["DUEDATE"];
            _createButton.Text = Translation.Instance.Translations[_isEdit ? "SAVE" : "ADD"];
        }

        /// <summary>
        /// Lists the categories by their label, in the order given, and selects the first.
        /// </summary>
        public void SetCategories(List<Category> categories)
        {
            _categories = categories ?? new List<Category>();
            if (_categorySpinner == null)
            {
                return;
            }

            var labels = _categories.Select(c => ObjectiveTypeHelper.DictionnaryObjectiveColor.TryGetValue(c.CategoryEnum, out var label) ? label : c.Type).ToList();
            _categorySpinner.Adapter = new SpinnerArrayAdapter<string>(Context, Resource.Layout.item_spinner, labels);
            if (labels.Count > 0)
            {
                _categorySpinner.SetSelection(0);
            }
        }

        /// <summary>
        /// Selects the category with the same id, else the first with the same kind.
        /// </summary>
        public void SetCurrentCategory(Category category)
        {
            if (category == null)
            {
                return;
            }

            var index = _categories.FindIndex(c => c.Id == category.Id);
            if (index < 0)
            {
                index = _categories.FindIndex(c => c.CategoryEnum == category.CategoryEnum);
            }

            if (index >= 0)
            {
                _categorySpinner.SetSelection(index);
            }
        }

        /// <summary>
        /// Selects the month of the date; a month outside the list (a past due date) is put first so
        /// that saving keeps it.
        /// </summary>
        public void SetCurrentDueDate(DateTime? dueDate)
        {
            if (dueDate == null)
            {
                return;
            }

            var index = _dates.FindIndex(d => d.Month == dueDate.Value.Month && d.Year == dueDate.Value.Year);
            if (index < 0)
            {
                _dates.Insert(0, new CustomDate(dueDate.Value.Month, dueDate.Value.Year));
                SetDateAdapter();
                index = 0;
            }

            _dateSpinner.SetSelection(index);
            UpdateCreateButton();
        }

        /// <summary>
        /// Limits the months offered to those up to the assignment's end; null offers the coming
        /// twelve again. May be called before the dialog was first shown.
        /// </summary>
        public void SetAssignmentEndDate(DateTime? endDate)
        {
            _assignmentEndDate = endDate;
            if (_dateSpinner != null)
            {
                SetDates();
                UpdateCreateButton();
            }
        }

        private void SetDates()
        {
            var dates = _assignmentEndDate.HasValue
                ? DateUtils.GenerateOneYearOfDates(_assignmentEndDate.Value)
                : DateUtils.GenerateOneYearOfDates();
            _dates = dates.ToList();
            SetDateAdapter();
        }

        private void SetDateAdapter()
        {
            var labels = _dates.Select(d => DateUtils.FormatWithoutDay(new DateTime(d.Year, d.Month, 1))).ToList();
            _dateSpinner.Adapter = new SpinnerArrayAdapter<string>(Context, Resource.Layout.item_spinner, labels);
            if (labels.Count > 0)
            {
                _dateSpinner.SetSelection(0);
            }
        }

        public void ShowOnlyDueDate()
        {
            ShowOnlyDueDateAndCategory();
            HideCategory();
        }

        public void ShowOnlyDueDateAndCategory()
        {
            _nameContainer.Visibility = ViewStates.Gone;
            _descriptionLabel.Visibility = ViewStates.Gone;
            DescriptionEditText.Visibility = ViewStates.Gone;
        }

        public void HideCategory()
        {
            _categoryContainer.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Empties the texts and goes back to the first category and month; the create button then
        /// stays disabled until a name is typed.
        /// </summary>
        public void Clear()
        {
            NamEditText.Text = string.Empty;
            DescriptionEditText.Text = string.Empty;
            if (_categories.Count > 0)
            {
                _categorySpinner.SetSelection(0);
            }
            SetDates();
            UpdateCreateButton();
        }

        /// <summary>
        /// Lets the host block a second tap while its request runs; the next show enables it again.
        /// </summary>
        public void DisableCreateButton()
        {
            _createButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_disable);
            _createButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_500)));
            _createButton.Enabled = false;
        }

        private void EnableCreateButton()
        {
            _createButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_sign_up);
            _createButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            _createButton.Enabled = true;
        }

        /// <summary>
        /// A name and a due month are both needed (an assignment already ended offers no month).
        /// </summary>
        private void UpdateCreateButton()
        {
            if (!string.IsNullOrWhiteSpace(NamEditText.Text) && _dates.Count > 0)
            {
                EnableCreateButton();
            }
            else
            {
                DisableCreateButton();
            }
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }

        private void CreateButtonClick(object sender, EventArgs e)
        {
            // Does not dismiss; the host closes the dialog once its request is done.
            if (_isEdit)
            {
                SaveEditButtonClicked?.Invoke();
            }
            else
            {
                CreateButtonClicked?.Invoke();
            }
        }

        public delegate void CreateButtonClickedHandler();

        public delegate void SaveEditButtonClickedHandler();
    }
}
