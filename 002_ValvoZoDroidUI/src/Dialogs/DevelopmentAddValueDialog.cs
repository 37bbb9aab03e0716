/*
 * Shows a bottom-anchored dialog for choosing or editing a rating for a development value. A
 * switch toggles whether a rating applies, three tappable containers pick Exceptional, Good or
 * Needs Attention, a recycler lists the view model's value options, and a comment box takes free
 * text. OnCreate inflates the layout, builds OptionsList from the view model and wires the
 * handlers. SetAssessment can then prefill everything from an existing assessment and rebuild the
 * option adapter. Each rating, switch or comment change runs HandleAddButton, which keeps the add
 * button's enabled state in step with CurrentValueSelected, the switch and the comment, and the
 * public fields hold the chosen state.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.ViewModel;
using Android.Support.Constraints;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Text;
using ValvoZo.Droid.Model;
using ValvoZo.Shared.Model;
using Debug = System.Diagnostics.Debug;
using Android.Support.V7.Widget;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    internal class DevelopmentAddValueDialog : Dialog
    {
        /// <summary>
        /// Raised each time the add button is tapped; the dialog does not check anything again or
        /// dismiss itself when raising it, so the button's enabled state is the only gate.
        /// </summary>
        public event ConfirmButtonClickedHandler ConfirmButtonClicked;

        public Button AddButton;
        private ConstraintLayout _closeButtonContainer;
        private ConstraintLayout _valueComponent;
        private ConstraintLayout _exceptionnalValueContainer;
        private ConstraintLayout _goodValueContainer;
        private ConstraintLayout _needsAttentionValueContainer;
        private TextView _title;
        private TextView _valueLabel;
        private TextView _optionsLabel;
        private TextView _exceptionnalValueTV;
        private TextView _goodValueTV;
        private TextView _needsAttentionValueTV;
        private TextView _switchLabel;
        private Switch _valueNotRated;
        public EditText CommentEditText;
        private TextView _commentLabel;
        private RecyclerView _optionsRecyclerView;
        private DevelopmentOptionsAdapter _developmentOptionsAdapter;
        /// <summary>
        /// Handed to the options adapter as its item list; SetAssessment clears and refills this
        /// same instance, and Option_Checked and Option_Click write its Selected and Period values.
        /// </summary>
        public CustomObservableCollection<DevelopmentValueOption> OptionsList = new CustomObservableCollection<DevelopmentValueOption>();
        /// <summary>
        /// Mirrors AddButton.Enabled: EnableAddButton sets it true and DisableAddButton sets it
        /// false.
        /// </summary>
        private bool isValueSelected = false;
        /// <summary>
        /// One highlight drawable; each Click method gives it to exactly one container and resets
        /// the other two to their own unselected drawables.
        /// </summary>
        private Drawable _selectedContainerBackground;
        private Drawable _exceptionnalUnSelectedContainerBackground;
        private Drawable _goodUnSelectedContainerBackground;
        private Drawable _needsAttentionUnSelectedContainerBackground;
        private Android.Graphics.Color _selectedTextColor;
        private Android.Graphics.Color _unSelectedTextColor;
        /// <summary>
        /// None means no rating chosen; the three Click methods set the other values,
        /// UnselectAllRate and the switch handler reset it to None, and HandleAddButton reads it
        /// through ValueIsSelected.
        /// </summary>
        public AssessmentValueEnum CurrentValueSelected;
        private DevelopmentViewModel _viewModel;
        public AssessmentUser Assessment;

        /// <summary>
        /// OnCreate reads _viewModel.ValuesOptions, so this is the constructor to use; the other
        /// two leave _viewModel null.
        /// </summary>
        public DevelopmentAddValueDialog(Activity activity, DevelopmentViewModel viewModel) : base(activity)
        {
            _viewModel = viewModel;
        }

        public DevelopmentAddValueDialog(Activity activity, int themeResId) : base(activity, themeResId) { }

        public DevelopmentAddValueDialog(Activity activity) : base(activity) { }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window settings go before base.OnCreate: the dialog sits at the bottom of the screen
            // and the soft keyboard is asked to show when it opens.
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            base.OnCreate(savedInstanceState);
            // Requested before SetContentView because Android only accepts window features before
            // the content is set.
            RequestWindowFeature(1);
            SetContentView(Resource.Layout.dialog_development_add_value);

            AddButton = FindViewById<Button>(Resource.Id.btn_add);
            _valueComponent = FindViewById<ConstraintLayout>(Resource.Id.cl_value_component);
            _closeButtonContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_close);
            _exceptionnalValueContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_exceptionnal);
            _goodValueContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_good);
            _needsAttentionValueContainer = FindViewById<ConstraintLayout>(Resource.Id.cl_needs_attention);
            _valueNotRated = FindViewById<Switch>(Resource.Id.sw_value_not_rated);
            _title = FindViewById<TextView>(Resource.Id.tv_add_values);
            _valueLabel = FindViewById<TextView>(Resource.Id.tv_value_label);
            _optionsLabel = FindViewById<TextView>(Resource.Id.tv_option_label);
            _exceptionnalValueTV = FindViewById<TextView>(Resource.Id.tv_exceptionnal);
            _goodValueTV = FindViewById<TextView>(Resource.Id.tv_good);
            _needsAttentionValueTV = FindViewById<TextView>(Resource.Id.tv_needs_attention);
            _switchLabel = FindViewById<TextView>(Resource.Id.tv_value_switch_label);
            _commentLabel = FindViewById<TextView>(Resource.Id.tv_comment_label);
            CommentEditText = FindViewById<EditText>(Resource.Id.et_comment_dialog_text);
            _optionsRecyclerView = FindViewById<RecyclerView>(Resource.Id.rv_options);

            // A vertical list with nested scrolling turned off, so the recycler does not pass its
            // scroll events on to a scrolling parent.
            _optionsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            _optionsRecyclerView.NestedScrollingEnabled = false;

            // Each view model option becomes an unselected DevelopmentValueOption with the same
            // id, label and period-due list; SetAssessment repeats this build before marking an
            // assessment's options.
            foreach (AssessmentOption item in _viewModel.ValuesOptions)
            {
                DevelopmentValueOption option = new DevelopmentValueOption()
                {
                    Id = item.Id,
                    Name = item.Label,
                    Selected = false,
                    ListPeriodDue = item.PeriodDue
                };

                OptionsList.Add(option);
            }
            // Subscribed before the switch is set at the end of OnCreate, so that assignment can
            // run the handler.
            _valueNotRated.CheckedChange += _valueNotRated_CheckedChange;
            // This first adapter gets -1 and no assessment; SetAssessment replaces it with one
            // built from the assessment's data.
            _developmentOptionsAdapter = new DevelopmentOptionsAdapter(-1, OptionsList, _viewModel, null);

            _optionsRecyclerView.SetAdapter(_developmentOptionsAdapter);
            // Removing before adding leaves exactly one subscription of each handler on the
            // adapter.
            _developmentOptionsAdapter.OptionClicked -= Option_Click;
            _developmentOptionsAdapter.OptionChecked -= Option_Checked;

            _developmentOptionsAdapter.OptionClicked += Option_Click;
            _developmentOptionsAdapter.OptionChecked += Option_Checked;

            _selectedContainerBackground = ContextCompat.GetDrawable(Context, Resource.Drawable.development_value_selected_container_shape);
            _goodUnSelectedContainerBackground = ContextCompat.GetDrawable(Context, Resource.Drawable.development_value_not_selected_container_shape);
            _exceptionnalUnSelectedContainerBackground = ContextCompat.GetDrawable(Context, Resource.Drawable.development_value_not_selected_container_shape);
            _needsAttentionUnSelectedContainerBackground = ContextCompat.GetDrawable(Context, Resource.Drawable.development_value_not_selected_container_shape);
            // Text colours used by the Click methods: white on the highlighted container, the
            // app's text colour on the others.
            _selectedTextColor = new Android.Graphics.Color(ContextCompat.GetColor(Context, Android.Resource.Color.White));
            _unSelectedTextColor = new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.colorText));

            AddButton.Click += (e, a) =>
            {
                ConfirmButtonClicked?.Invoke();
            };

            _closeButtonContainer.Click += (e, a) =>
            {
                Dismiss();
            };

            _exceptionnalValueContainer.Click += ExceptionnalContainerClick;
            _goodValueContainer.Click += GoodContainerClick;
            _needsAttentionValueTV.Click += NeedsAttentionContainerClick;

            // Starts disabled. HandleAddButton enables it once a rating is chosen, or, with the
            // switch off, once the comment has non-blank text.
            AddButton.Enabled = false;
            // Every text change reruns HandleAddButton, so with the switch off a comment alone can
            // enable the button.
            CommentEditText.TextChanged += CommentTextChanged;

            // Turns the switch on; when this changes its state, the handler shows the rating
            // block, clears any rating and, with no rating chosen, disables the add button.
            _valueNotRated.Checked = true;

            // Labels are set last and give the dialog its add-mode title and button text;
            // SetAssessment and SetDialogTitle overwrite these afterwards.
            SetTranslationLabels();
        }

        /// <summary>
        /// Uses views assigned in OnCreate, so it must run after the dialog has been created; the
        /// title becomes the EDIT_VALUE_FOR text, a space and the period's title.
        /// </summary>
        public void SetAssessment(AssessmentUser assessment)
        {
            Assessment = assessment;

            _title.Text = Translation.Instance.Translations["EDIT_VALUE_FOR"] + " " + assessment.Period.Title;
            AddButton.Text = Translation.Instance.Translations["EDIT"];

            // Shows Content, falling back to RequestContent when Content is null; the text change
            // reruns HandleAddButton.
            CommentEditText.Text = assessment.Content ?? assessment.RequestContent;

            // The switch is set before each Click call because turning it on fires the switch
            // handler, which resets the rating to None and would undo an earlier selection. None,
            // any other value and a null Value all leave the switch off.
            if (assessment.Value != null)
            {
                switch (assessment.Value)
                {
                    case AssessmentValueEnum.Exceptional:
                        _valueNotRated.Checked = true;
                        ClickExceptionnal();
                        break;
                    case AssessmentValueEnum.Good:
                        _valueNotRated.Checked = true;
                        ClickGood();
                        break;
                    case AssessmentValueEnum.NeedsAttention:
                        _valueNotRated.Checked = true;
                        ClickNeedsAttention();
                        break;
                    case AssessmentValueEnum.None:
                        _valueNotRated.Checked = false;
                        break;
                    default:
                        _valueNotRated.Checked = false;
                        break;
                }
            }
            else
                _valueNotRated.Checked = false;

            // Rebuilt from the view model so no Selected flag or Period from earlier use remains
            // before the assessment's own options are marked.
            OptionsList.Clear();

            foreach (AssessmentOption item in _viewModel.ValuesOptions)
            {
                DevelopmentValueOption option = new DevelopmentValueOption()
                {
                    Id = item.Id,
                    Name = item.Label,
                    Selected = false,
                    ListPeriodDue = item.PeriodDue
                };

                OptionsList.Add(option);
            }

            // test ends as the MonthsToAdd of the first period-due entry of the last assessment
            // option that has any entries; it stays -1 when no option has entries or Options is
            // null. For example, if that option's first entry has MonthsToAdd 3, test is 3.
            int test = -1;
            if (assessment.Options != null)
            {
                foreach (AssessmentOption item in assessment.Options)
                {
                    if (item.PeriodDue.Count > 0)
                    {
                        test = item.PeriodDue[0].MonthsToAdd;
                    }

                    // Options are matched by Id; an assessment option with no matching view model
                    // option marks nothing.
                    foreach (DevelopmentValueOption toggle in OptionsList)
                    {
                        if (toggle.Id == item.Id)
                        {
                            toggle.Selected = true;
                        }
                    }
                }
            }
            _valueNotRated.CheckedChange += _valueNotRated_CheckedChange;
            // The new adapter takes test, the shared OptionsList and the assessment, and it is
            // attached last so the recycler binds the marked options.
            _developmentOptionsAdapter = new DevelopmentOptionsAdapter(test, OptionsList, _viewModel,assessment);
            
            _developmentOptionsAdapter.OptionClicked -= Option_Click;
            _developmentOptionsAdapter.OptionChecked -= Option_Checked;

            _developmentOptionsAdapter.OptionClicked += Option_Click;
            _developmentOptionsAdapter.OptionChecked += Option_Checked;

            _optionsRecyclerView.SetAdapter(_developmentOptionsAdapter);
        }

        void CommentTextChanged(object sender, TextChangedEventArgs e)
        {
            HandleAddButton();
        }

        /// <summary>
        /// Walks OptionsList with a counter to reach the item at position, so an out-of-range
        /// position changes nothing; the button state is then rechecked.
        /// </summary>
        void Option_Checked(int position, bool isChecked)
        {
            int count = 0;
            foreach (DevelopmentValueOption option in OptionsList)
            {
                if (count == position)
                {
                    option.Selected = isChecked;
                }
                count++;
            }

            HandleAddButton();
        }

        /// <summary>
        /// The rating is reset to None and all three containers are unhighlighted whichever way the
        /// switch goes; when it is off the rating block is hidden, so only the comment can enable
        /// the add button.
        /// </summary>
        void _valueNotRated_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {

            if (e.IsChecked)
            {
                _valueComponent.Visibility = ViewStates.Visible;
                _valueNotRated.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.colorText)));
                _switchLabel.Text = Translation.Instance.Translations["MANAGEE_CAN_BE_RATED"];
            }
            else
            {
                _valueNotRated.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.colorTextDisable)));
                _valueComponent.Visibility = ViewStates.Gone;
                _switchLabel.Text = Translation.Instance.Translations["MANAGEE_CANNOT_BE_RATED"];
            }

            CurrentValueSelected = AssessmentValueEnum.None;
            HandleAddButton();
            UnselectAllRate();
        }

        /// <summary>
        /// Restores all three containers and texts to the unselected look and clears the rating;
        /// the switch handler calls it.
        /// </summary>
        void UnselectAllRate()
        {
            _exceptionnalValueContainer.Background = _exceptionnalUnSelectedContainerBackground;
            _goodValueContainer.Background = _goodUnSelectedContainerBackground;
            _needsAttentionValueContainer.Background = _needsAttentionUnSelectedContainerBackground;

            _exceptionnalValueTV.SetTextColor(_unSelectedTextColor);
            _goodValueTV.SetTextColor(_unSelectedTextColor);
            _needsAttentionValueTV.SetTextColor(_unSelectedTextColor);

            CurrentValueSelected = AssessmentValueEnum.None;
            HandleAddButton();
        }
        
        /// <summary>
        /// Indexes OptionsList directly, so pos must be a valid index. A null check leaves Selected
        /// as it is, period is stored in every case, and the button state is not rechecked.
        /// </summary>
        void Option_Click(int pos, bool? check, AssessmentPeriodDue period)
        {
            if (check.HasValue)
            {
                OptionsList[pos].Selected = check.Value;
            }

            OptionsList[pos].Period = period;
        }

        async void AddValue()
        {
            foreach (var item in OptionsList)
            {
            }

            Dismiss();
        }

        void ExceptionnalContainerClick(object sender, EventArgs e)
        {
            ClickExceptionnal();
        }

        void GoodContainerClick(object sender, EventArgs e)
        {
            ClickGood();
        }

        void NeedsAttentionContainerClick(object sender, EventArgs e)
        {
            ClickNeedsAttention();
        }

        /// <summary>
        /// Highlights the Good container and text, resets the other two, sets CurrentValueSelected
        /// and rechecks the button; ClickExceptionnal and ClickNeedsAttention follow the same
        /// pattern.
        /// </summary>
        void ClickGood()
        {
            _exceptionnalValueContainer.Background = _exceptionnalUnSelectedContainerBackground;
            _goodValueContainer.Background = _selectedContainerBackground;
            _needsAttentionValueContainer.Background = _needsAttentionUnSelectedContainerBackground;

            _exceptionnalValueTV.SetTextColor(_unSelectedTextColor);
            _goodValueTV.SetTextColor(_selectedTextColor);
            _needsAttentionValueTV.SetTextColor(_unSelectedTextColor);

            CurrentValueSelected = AssessmentValueEnum.Good;
            HandleAddButton();
        }

        void ClickExceptionnal()
        {
            _exceptionnalValueContainer.Background = _selectedContainerBackground;
            _goodValueContainer.Background = _goodUnSelectedContainerBackground;
            _needsAttentionValueContainer.Background = _needsAttentionUnSelectedContainerBackground;

            _exceptionnalValueTV.SetTextColor(_selectedTextColor);
            _goodValueTV.SetTextColor(_unSelectedTextColor);
            _needsAttentionValueTV.SetTextColor(_unSelectedTextColor);

            CurrentValueSelected = AssessmentValueEnum.Exceptional;
            HandleAddButton();
        }

        void ClickNeedsAttention()
        {
            _exceptionnalValueContainer.Background = _exceptionnalUnSelectedContainerBackground;
            _goodValueContainer.Background = _goodUnSelectedContainerBackground;
            _needsAttentionValueContainer.Background = _selectedContainerBackground;

            _exceptionnalValueTV.SetTextColor(_unSelectedTextColor);
            _goodValueTV.SetTextColor(_unSelectedTextColor);
            _needsAttentionValueTV.SetTextColor(_selectedTextColor);

            CurrentValueSelected = AssessmentValueEnum.NeedsAttention;
            HandleAddButton();
        }

        public delegate void ConfirmButtonClickedHandler();

        /// <summary>
        /// Options play no part here. With the switch on, the button is enabled only when a rating
        /// is chosen, whatever the comment says; with it off, only when the comment has non-blank
        /// text. For example, switch on with no rating and comment "ok" gives disabled, while
        /// switch off with comment "ok" gives enabled.
        /// </summary>
        void HandleAddButton()
        {
            if (_valueNotRated.Checked && !ValueIsSelected())
            {
                DisableAddButton();
            }
            else if ((_valueNotRated.Checked && ValueIsSelected()) || CommentIsNotEmpty())
            {
                EnableAddButton();
            }
            else
            {
                DisableAddButton();
            }
        }

        /// <summary>
        /// Public so callers can force the state, but HandleAddButton may reverse it on the next
        /// selection or text change.
        /// </summary>
        public void EnableAddButton()
        {
            AddButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.btn_shape_rounded_only);
            AddButton.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            AddButton.Enabled = true;
            isValueSelected = true;
        }

        public void DisableAddButton()
        {
            AddButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.btn_disable_big);
            AddButton.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.colorTextDisable)));
            AddButton.Enabled = false;
            isValueSelected = false;
        }

        /// <summary>
        /// True as soon as any option is Selected; false for an empty list.
        /// </summary>
        bool IsOptionChecked()
        {
            foreach (DevelopmentValueOption option in OptionsList)
            {
                if (option.Selected)
                {
                    return true;
                }
            }

            return false;
        }

        bool CommentIsNotEmpty()
        {
            // Whitespace-only text counts as empty because it is trimmed first.
            return CommentEditText.Text.Trim() != "";
        }

        bool ValueIsSelected()
        {
            return CurrentValueSelected != AssessmentValueEnum.None;
        }

        void SetTranslationLabels()
        {
            _commentLabel.Text = Translation.Instance.Translations["COMMENT"];
            AddButton.Text = Translation.Instance.Translations["ADD_VALUE_ADD_BUTTON"];
            _exceptionnalValueTV.Text = Translation.Instance.Translations["EXCEPTIONAL"];
            _goodValueTV.Text = Translation.Instance.Translations["GOOD"];
            _needsAttentionValueTV.Text = Translation.Instance.Translations["ATTENTION_NEEDED"];
            _title.Text = Translation.Instance.Translations["ADD_VALUES"];
            _optionsLabel.Text = Translation.Instance.Translations["OPTIONS"];
            _valueLabel.Text = Translation.Instance.Translations["VALUE"];
            _switchLabel.Text = Translation.Instance.Translations["MANAGEE_CAN_BE_RATED"];
        }
        /// <summary>
        /// A null or empty title leaves the current title; otherwise the title becomes the
        /// ADD_VALUE_FOR text, a space and the given title. Needs OnCreate to have run.
        /// </summary>
        public void SetDialogTitle(string title)
        {
            if (!string.IsNullOrEmpty(title))
                _title.Text = Translation.Instance.Translations["ADD_VALUE_FOR"] + " " + title;
        }
    }
}
