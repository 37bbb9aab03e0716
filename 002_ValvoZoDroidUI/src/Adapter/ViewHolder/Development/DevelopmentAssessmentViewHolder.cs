/*
 * Defines two row holders for development screens. DevelopmentAssessmentViewHolder finds the views
 * of an assessment row by id and sets its edit button label from the translations.
 * DevelopmentObjectiveViewHolder finds the views of an objective row, starts with its checkbox and
 * its accept, decline and edit buttons hidden, and turns each tap into an event carrying the
 * holder's AdapterPosition. The adapter then drives its visible state through ShowButtons and
 * HideButtons, IsAttachItem for the checkbox and SetDueDate for the due date text, and ClearEvent
 * detaches every handler the constructor attached.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.Constraints;
using ValvoZo.Shared.Model;
using Com.Github.Siyamed.Shapeimageview;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Components;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.Development.ObjectiveFeedbackViewHolder;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.Development.ObjectiveLearningViewHolder;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.Development.DevelopmentAssessmentViewHolder;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Development
{
    /// <summary>
    /// Views are found once by id; only EditButton's text is set here, and every other view is left
    /// for the adapter to fill.
    /// </summary>
    public class DevelopmentAssessmentViewHolder : RecyclerView.ViewHolder
    {
        #region Callback
        public delegate void AssessmentClickedHandler(int position);
        public event AssessmentClickedHandler AssessmentClicked;

        #endregion

        public TextView Title { get; private set; }
        public TextView Content { get; private set; }
        public ImageView RatingImage { get; private set; }
        public TextView RatingText { get; private set; }

        public RoundedImageView EvaluatedByImage { get; private set; }
        public TextView EvaluatedBy { get; private set; }

        public View BottomLine { get; private set; }
        public TextView StatusTextView { get; private set; }

        public RecyclerView OptionsRecyclerView { get; private set; }

        public ConstraintLayout RatingContainer { get; private set; }

        public Button EditButton { get; private set; }

        public ConstraintLayout EvaluatedByContainer { get; private set; }

        public DevelopmentAssessmentViewHolder(View itemView) : base(itemView)
        {
            Title = ItemView.FindViewById<TextView>(Resource.Id.development_assessment_holder_title);
            Content = ItemView.FindViewById<TextView>(Resource.Id.development_assessment_holder_content);
            RatingImage = ItemView.FindViewById<ImageView>(Resource.Id.development_assessment_holder_rating_image);
            RatingText = ItemView.FindViewById<TextView>(Resource.Id.development_assessment_holder_rating_text);

            EvaluatedByImage = ItemView.FindViewById<RoundedImageView>(Resource.Id.development_assessment_holder_evaluated_by_image);
            EvaluatedBy = ItemView.FindViewById<TextView>(Resource.Id.development_assessment_holder_evaluated_by_text);

            BottomLine = ItemView.FindViewById<View>(Resource.Id.development_assessment_holder_line_view);
            RatingContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_assessment_holder_rating_layout);

            StatusTextView = ItemView.FindViewById<TextView>(Resource.Id.development_assessment_holder_content_status);

            OptionsRecyclerView = ItemView.FindViewById<RecyclerView>(Resource.Id.development_assessment_holder_options_list);
            EditButton = ItemView.FindViewById<Button>(Resource.Id.development_assessment_holder_edit_button);
            EvaluatedByContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_assessment_holder_evaluated_by_layout);

            // Runs after the lookups because it writes to EditButton; it reads the EDIT_ASSIGNMENT
            // key from the shared Translation instance.
            SetTranslationLabel();
        }

        private void SetTranslationLabel()
        {
            EditButton.Text = Translation.Instance.Translations["EDIT_ASSIGNMENT"];
        }
    }

    /// <summary>
    /// Row holder for an objective with action buttons, a done button, an optional checkbox and a
    /// due date; every tap is reported as the holder's AdapterPosition through its own event.
    /// </summary>
    public class DevelopmentObjectiveViewHolder : RecyclerView.ViewHolder
    {
        #region Callback
        public delegate void AcceptObjectiveClickedHandler(int position);
        public event AcceptObjectiveClickedHandler AcceptObjectiveClicked;

        public delegate void EditObjectiveClickedHandler(int position);
        public event EditObjectiveClickedHandler EditObjectiveClicked;

        public delegate void DeclineObjectiveClickedHandler(int position);
        public event DeclineObjectiveClickedHandler DeclineObjectiveClicked;

        public delegate void ObjectiveClickedHandler(int position);
        public event ObjectiveClickedHandler ObjectiveClicked;

        public delegate void DoneButtonClickedHandler(int position);
        public event DoneButtonClickedHandler DoneButtonClicked;

        /// <summary>
        /// Carries the position and the checkbox's new state, so subscribers need not read Check
        /// themselves.
        /// </summary>
        public delegate void CheckedChangedHandler(int position, bool isChecked);
        public event CheckedChangedHandler CheckedChanged;
        #endregion

        public ObjectiveSkill SkillComponent;

        public TextView Name;

        public TextView Description;

        public TextView NumberOfFeedback;

        public TextView NumberOfDoc;

        /// <summary>
        /// Private, unlike the other views: outside code changes it only through SetDueDate.
        /// </summary>
        TextView DueDate;

        public ConstraintLayout DoneButton;
        public TextView DoneLabel;

        public Button AcceptButton;

        public Button DeclineButton;

        public Button EditButton;

        public ConstraintLayout FeedbackContainer;

        public ConstraintLayout DocumentContainer;

        public ConstraintLayout SkillContainer;

        public ConstraintLayout NbDocsAndFeedbacksContainer;

        public ConstraintLayout NameContainer;

        public View BottomLine;

        private bool _isAttachItem;

        /// <summary>
        /// Setting this also shows or hides Check, and while it is true a row tap flips the
        /// checkbox as well.
        /// </summary>
        public bool IsAttachItem
        {
            get { return _isAttachItem; }
            set
            {
                _isAttachItem = value;
                Check.Visibility = _isAttachItem ? ViewStates.Visible : ViewStates.Gone;
            }
        }
        public CheckBox Check;

        public DevelopmentObjectiveViewHolder(View itemView) : base(itemView)
        {
            SkillComponent = ItemView.FindViewById<ObjectiveSkill>(Resource.Id.development_entryskill_holder_skills);
            Name = ItemView.FindViewById<TextView>(Resource.Id.development_entryskill_holder_name);
            Description = ItemView.FindViewById<TextView>(Resource.Id.development_entryskill_holder_description);
            NumberOfFeedback = ItemView.FindViewById<TextView>(Resource.Id.development_entryskill_holder_number_feedback);
            NumberOfDoc = ItemView.FindViewById<TextView>(Resource.Id.development_entryskill_holder_number_doc);
            DueDate = ItemView.FindViewById<TextView>(Resource.Id.development_entryskill_holder_dueDate);
            DoneButton = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_entryskill_holder_doneButton);
            DoneLabel = ItemView.FindViewById<TextView>(Resource.Id.development_entryskill_holder_doneText);
            AcceptButton = ItemView.FindViewById<Button>(Resource.Id.development_entryskill_holder_acceptButton);
            DeclineButton = ItemView.FindViewById<Button>(Resource.Id.development_entryskill_holder_declineButton);
            EditButton = ItemView.FindViewById<Button>(Resource.Id.development_entryskill_holder_editButton);
            FeedbackContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_entryskill_holder_feedbackContainer);
            DocumentContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_entryskill_holder_documentContainer);
            SkillContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_entryskill_holder_skillContainer);
            NbDocsAndFeedbacksContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_entryskill_holder_nbDocsAndFeedbacksContainer);
            NameContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.development_entryskill_holder_nameContainer);

            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_custom_development_objective_line_view);
            Check = ItemView.FindViewById<CheckBox>(Resource.Id.development_entryskill_holder_check);

            // Starts with the checkbox and all three action buttons hidden; IsAttachItem and
            // ShowButtons turn them on for each row.
            Check.Visibility = ViewStates.Gone;
            AcceptButton.Visibility = ViewStates.Gone;
            DeclineButton.Visibility = ViewStates.Gone;
            EditButton.Visibility = ViewStates.Gone;

            // Gives the accept button a rounded background in ColorHelper.OceanBlue with a 12f
            // radius, using the current activity's display metrics.
            ViewHelper.SetRoundedBackground(AcceptButton, ColorHelper.OceanBlue, 12f, Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics);

            // Each handler attached here is removed again by ClearEvent, which names the same
            // methods so that the removal matches these subscriptions.
            ItemView.Click += ItemView_Click;
            DoneButton.Click += DoneButton_Click;
            AcceptButton.Click += AcceptButton_Click;
            DeclineButton.Click += DeclineButton_Click;
            EditButton.Click += EditButton_Click;

            Check.CheckedChange += CheckedChange;
            SetTranslationLabel();
        }

        /// <summary>
        /// A null date hides the due date view. A date already past is shown in crimson red as
        /// overdue by whole days. A date not yet past is shown in grey as due on the date formatted
        /// by DateUtils.Format.
        /// </summary>
        public void SetDueDate(DateTime? dueDate)
        {
            if (dueDate.HasValue)
            {
                DueDate.Visibility = ViewStates.Visible;
                // dueDate has a value in this branch, so date is always dueDate and the
                // DateTime.Now fallback is never taken.
                DateTime date = dueDate ?? DateTime.Now;

                // The comparison with the nullable lifts to DateTime; a due date equal to the
                // current time falls into the grey branch.
                if (DateTime.Now > dueDate)
                {
                    DueDate.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.crimson_red)));

                    // TimeSpan.Days truncates: a date 36 hours past gives 1 with the DAY key, a
                    // date 3 days and 5 hours past gives 3 with the DAYS key, and a date less than
                    // a day past gives 0 with DAY.
                    int numberDayOverdue = (DateTime.Now - date).Days;

                    if (numberDayOverdue > 1)
                    {
                        DueDate.Text = Translation.Instance.Translations["OVERDUE"] + " " + numberDayOverdue.ToString() + " " + Translation.Instance.Translations["DAYS"];
                    }
                    else
                    {
                        DueDate.Text = Translation.Instance.Translations["OVERDUE"] + " " + numberDayOverdue.ToString() + " " + Translation.Instance.Translations["DAY"];

                    }
                }
                else
                {
                    DueDate.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.grey)));
                    DueDate.Text = Translation.Instance.Translations["DUE"] + " " + DateUtils.Format(date);
                }
            }
            else
            {
                DueDate.Visibility = ViewStates.Gone;
            }
        }

        public void SetIsPendingView()
        {
        }

        /// <summary>
        /// Shows accept, decline and edit together; HideButtons hides the same three.
        /// </summary>
        public void ShowButtons()
        {
            AcceptButton.Visibility = ViewStates.Visible;
            DeclineButton.Visibility = ViewStates.Visible;
            EditButton.Visibility = ViewStates.Visible;
        }

        public void HideButtons()
        {
            AcceptButton.Visibility = ViewStates.Gone;
            DeclineButton.Visibility = ViewStates.Gone;
            EditButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Called once from the constructor, so the labels reflect the translations as they are
        /// when the holder is made.
        /// </summary>
        private void SetTranslationLabel()
        {
            AcceptButton.Text = Translation.Instance.Translations["ACCEPT"];
            DeclineButton.Text = Translation.Instance.Translations["DECLINE"];
            EditButton.Text = Translation.Instance.Translations["EDIT_ASSIGNMENT"];
            DoneLabel.Text = Translation.Instance.Translations["OBJECTIVE_DONE"];
        }

        /// <summary>
        /// Each action handler reports only AdapterPosition, and the subscriber works out which
        /// objective that is.
        /// </summary>
        void AcceptButton_Click(object sender, EventArgs e)
        {
            AcceptObjectiveClicked?.Invoke(AdapterPosition);
        }

        void DeclineButton_Click(object sender, EventArgs e)
        {
            DeclineObjectiveClicked?.Invoke(AdapterPosition);
        }

        void EditButton_Click(object sender, EventArgs e)
        {
            EditObjectiveClicked?.Invoke(AdapterPosition);
        }

        /// <summary>
        /// ObjectiveClicked is raised first. In attach mode the checkbox is then flipped, which
        /// fires CheckedChange, so one tap raises ObjectiveClicked and then CheckedChanged with the
        /// new state.
        /// </summary>
        void ItemView_Click(object sender, EventArgs e)
        {
            ObjectiveClicked?.Invoke(AdapterPosition);

            if (IsAttachItem)
            {
                Check.Checked = !Check.Checked;
            }
        }

        /// <summary>
        /// The done button is its own view inside the row, and its tap raises DoneButtonClicked
        /// with the row's position.
        /// </summary>
        void DoneButton_Click(object sender, EventArgs e)
        {
            DoneButtonClicked?.Invoke(AdapterPosition);
        }

        /// <summary>
        /// Fires for taps on the checkbox itself, for the toggle done in ItemView_Click, and for
        /// any change to Checked made in code while the handler is attached.
        /// </summary>
        void CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            CheckedChanged?.Invoke(AdapterPosition, e.IsChecked);
        }

        /// <summary>
        /// Detaches the six handlers added in the constructor; afterwards taps and check changes
        /// raise none of this holder's events, while the subscribers of those events stay attached.
        /// </summary>
        public void ClearEvent()
        {
            ItemView.Click -= ItemView_Click;
            DoneButton.Click -= DoneButton_Click;
            AcceptButton.Click -= AcceptButton_Click;
            DeclineButton.Click -= DeclineButton_Click;
            EditButton.Click -= EditButton_Click;

            Check.CheckedChange -= CheckedChange;
        }
    }
}
