/*
 * Drives a form for giving feedback to a chosen user, optionally tied to one of the listed project
 * assignments. Typing in the receiver search box hands a one-shot 700 ms timer to
 * TimerUtils.Reset. When the timer fires with at least three characters typed, the view model
 * reloads matching users, and their collection changes become suggestion rows. Assignment changes
 * rebuild the project spinner, and picking an entry stores the assignment and shows its bigramme.
 * The submit button stays disabled until ConfirmGiveActive turns true, and a GiveSuccess change
 * clears the form.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.Interfaces;
using ValvoZo.Droid.UI.Adapter;
using ValvoZo.Droid.UI.Adapter.RequestFeedback;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Shared.ViewModel;
using ValvoZo.Shared.ViewModel.Feedbacks;
using CheeseBind;
using Java.Lang;
using SpinnerAdapter = ValvoZo.Droid.UI.Adapter.RequestFeedback.SpinnerArrayAdapter<string>;

namespace ValvoZo.Droid.UI.Fragments.RequestFeedback
{
    public class GiveFeedbackFragment : BaseFragment<RequestFeedbackViewModel>
    {
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
        protected override int LayoutId => Resource.Layout.FragmentGiveFeedback;

        [BindView(Resource.Id.give_feedback_container)]
        ConstraintLayout _root;

        [BindView(Resource.Id.bigrammeContainer)]
        ConstraintLayout _bigrammeContainer;
        [BindView(Resource.Id.layout_give_feedback_project)]
        ConstraintLayout clFeedbackGiveProject;

        [BindView(Resource.Id.EditTextFeedbackProject)]
        EditText _feedbackContent;

        [BindView(Resource.Id.FeedbackSendButton)]
        Button _submitButton;

        [BindView(Resource.Id.tvGiveFeedbackHint)]
        TextView _feedbackContentHint;
        [BindView(Resource.Id.tvGiveFeedbackProject)]
        TextView _projectHintTV;

        [BindView(Resource.Id.tvBigrammeText)]
        TextView _bigrammeText;

        [BindView(Resource.Id.SpinnerSelectFeedbackProject)]
        Spinner _selectProjectSpinner;

        [BindView(Resource.Id.spinnersStroke)]
        View _spinnerView;

        [BindView(Resource.Id.tv_display_disclamer_text)]
        TextView _displayDisclamerText;

        [BindView(Resource.Id.tv_display_disclamer_button)]
        TextView _displayDisclamerButtonText;
        [BindView(Resource.Id.display_disclamer_button)]
        ConstraintLayout _displayDisclamerButton;

        [BindView(Resource.Id.display_disclamer_container)]
        ConstraintLayout _displayDisclamerContainer;

        /// <summary>
        /// Debounce timer for the receiver search. With AutoReset off it fires once, 700 ms after
        /// starting, and its Elapsed handler is attached and detached with the other view events.
        /// </summary>
        Timer _timer = new Timer();
        [BindView(Resource.Id.layoutGiveFeedbackUser)]
        ComponentEditTextWithSuggestion _giveUserComponent;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Fills every BindView field from the inflated view. It must run before any of those
            // fields is used, including by SetTranslationLabel below.
            Cheeseknife.Bind(this, view);

            // StateHidden keeps the keyboard closed when the screen opens, and AdjustResize
            // shrinks the window so the form stays above the keyboard once it appears.
            Activity.Window.SetSoftInputMode(SoftInput.StateHidden | SoftInput.AdjustResize);

            _giveUserComponent.SetCurrentSearchBarType(ComponentEditTextWithSuggestion.SearchBarType.WithImage, ComponentEditTextWithSuggestion.SearchBarModelType.FeedbackMadeForUser);

            _timer.Interval = 700;
            _timer.AutoReset = false;
            // The button starts disabled; only a ConfirmGiveActive change in
            // OnViewModelPropertyChanged enables it.
            _submitButton.Enabled = false;

            SetTranslationLabel();

            return view;
        }

        /// <summary>
        /// Reads every label from the translation table with no fallback, so the table must be
        /// loaded before this view is created.
        /// </summary>
        void SetTranslationLabel()
        {
            _giveUserComponent.SearchLabel.Text = ValvoZo.Shared.Model.Translation.Instance.Translations["GIVE_FEEDBACK_RECEIVER"];
            _feedbackContentHint.Text = ValvoZo.Shared.Model.Translation.Instance.Translations["GIVE_FEEDBACK_FEEDBACK"];
            _projectHintTV.Text = ValvoZo.Shared.Model.Translation.Instance.Translations["GIVE_FEEDBACK_PROJECT"];
            _submitButton.Text = ValvoZo.Shared.Model.Translation.Instance.Translations["SEND_FEEDBACK"];

            _displayDisclamerText.Text = ValvoZo.Shared.Model.Translation.Instance.Translations["INFORMATION_GIVE_FEEDBACK"];
            _displayDisclamerButtonText.Text = "?";

        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _submitButton.Click -= Submit_Click;

            _giveUserComponent.SuggestionAssignmentManagerTextChanged -= SuggestionUserGiveUser_TextChanged;
            _giveUserComponent.SuggestionUserClickedWithPostionAndObject -= SuggestionGiveUser_Clicked;
            _giveUserComponent.RemoveClicked -= GiveUserComponentRemove_Clicked;
            _feedbackContent.TextChanged -= FeedbackContent_TextChanged;
            _displayDisclamerContainer.Click -= DisplayDisclamerButton_Click;
            _timer.Elapsed -= TimerEvent;
        }

        /// <summary>
        /// Each handler attached here is removed in UnsubscribeFromViewEvents. The disclaimer
        /// handler sits on the container, not on the button inside it.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _submitButton.Click += Submit_Click;

            _giveUserComponent.SuggestionAssignmentManagerTextChanged += SuggestionUserGiveUser_TextChanged;
            _giveUserComponent.SuggestionUserClickedWithPostionAndObject += SuggestionGiveUser_Clicked;
            _giveUserComponent.RemoveClicked += GiveUserComponentRemove_Clicked;
            _feedbackContent.TextChanged += FeedbackContent_TextChanged;
            _displayDisclamerContainer.Click += DisplayDisclamerButton_Click;
            _timer.Elapsed += TimerEvent;
        }

        /// <summary>
        /// The host activity is expected to implement IDisplayDisclaimer; otherwise the as-cast
        /// yields null.
        /// </summary>
        private void DisplayDisclamerButton_Click(object sender, EventArgs e)
        {
            (Activity as IDisplayDisclaimer).ShowDisclamer();
        }

        /// <summary>
        /// position indexes the suggestion list, which Users_CollectionChanged builds in the order
        /// of ViewModel.Users, so it also matches that collection. The search text is cleared once
        /// a receiver is chosen.
        /// </summary>
        private void SuggestionGiveUser_Clicked(int position, Model.Suggestion suggestion)
        {
            ViewModel.AddUserToGiveTo(position);
            _giveUserComponent.SearchEditText.Text = "";
            HideKeyboard();
        }

        /// <summary>
        /// Clears the search text and the component before telling the view model that the receiver
        /// was removed.
        /// </summary>
        private void GiveUserComponentRemove_Clicked()
        {
            _giveUserComponent.SearchEditText.Text = "";
            _giveUserComponent.Clean();
            ViewModel.RemoveUserToGiveTo();
        }

        /// <summary>
        /// A keystroke never searches directly; it only goes to TimerUtils.Reset, so the user list
        /// is requested only through TimerEvent.
        /// </summary>
        private void SuggestionUserGiveUser_TextChanged(string searchtext)
        {
            TimerUtils.Reset(_timer);
        }

        /// <summary>
        /// Searches only for three or more characters: "Jo" does nothing, while "Joh" calls
        /// UpdateUserList with "Joh". The text is read when the timer fires, not when it started.
        /// </summary>
        private async void TimerEvent(object sender, ElapsedEventArgs e)
        {
            if (_giveUserComponent.SearchEditText.Text.Length >= 3)
                await ViewModel.UpdateUserList(_giveUserComponent.SearchEditText.Text);
        }

        /// <summary>
        /// Stores the assignment at the chosen position when that index exists in Assignments. It
        /// then reads the displayed string: an empty entry, which stands for the project named
        /// None, hides the bigramme, and any other entry shows it.
        /// </summary>
        private void OnProjectSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (e.Position < ViewModel.Assignments.Count)
            {
                ViewModel.GiveAssignmentSelected = ViewModel.Assignments[e.Position];
            }
            string item = (string)((AdapterView)sender).GetItemAtPosition(e.Position);
            if (item != "")
            {
                _bigrammeContainer.Visibility = ViewStates.Visible;
                _bigrammeText.Text = item.ConvertToBigramme();
            }
            else
            {
                _bigrammeContainer.Visibility = ViewStates.Gone;
            }

        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            // Removing the handler before adding it keeps a single handler on the collection when
            // the property is raised more than once for it. Assignments uses the same pattern
            // below.
            if (propertyName == nameof(ViewModel.Users))
            {
                ViewModel.Users.CollectionChanged -= Users_CollectionChanged;
                ViewModel.Users.CollectionChanged += Users_CollectionChanged;
            }
            else if (propertyName == nameof(ViewModel.UserIsLoading))
            {
                if (ViewModel.UserIsLoading)
                    _giveUserComponent.ProgressBar.Visibility = ViewStates.Visible;
                else
                    _giveUserComponent.ProgressBar.Visibility = ViewStates.Gone;
            }
            else if (propertyName == nameof(ViewModel.Assignments))
            {
                ViewModel.Assignments.CollectionChanged -= Assignments_CollectionChanged;
                ViewModel.Assignments.CollectionChanged += Assignments_CollectionChanged;
            }
            else if (propertyName == nameof(ViewModel.ConfirmGiveActive))
            {
                // Restyles only on a real change, so a repeated notification does not redraw the
                // button.
                if (ViewModel.ConfirmGiveActive && !_submitButton.Enabled)
                {
                    EnableSubmitButton();
                }
                else if (!ViewModel.ConfirmGiveActive && _submitButton.Enabled)
                {
                    DisableSubmitButton();
                }
            }
            else if (propertyName == nameof(ViewModel.GiveSuccess))
            {
                // Resets the form after a send: the text, the receiver, the bigramme, and the
                // spinner back to its first entry.
                if (ViewModel.GiveSuccess)
                {
                    _feedbackContent.Text = "";
                    _giveUserComponent.SearchEditText.Text = "";
                    _giveUserComponent.Clean();
                    _bigrammeContainer.Visibility = ViewStates.Gone;
                    _selectProjectSpinner.SetSelection(0);
                }
            }
        }

        /// <summary>
        /// Returns early when the fragment has no Context, because the spinner adapter needs one.
        /// Each assignment becomes one entry, "Name (Role)", or an empty string for the project
        /// named None. With one entry or fewer the selector and its hint are hidden, so a list
        /// holding only None shows no selector.
        /// </summary>
        void Assignments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Context == null)
                return;
            var listProject = new System.Collections.Generic.List<string>();
            listProject.AddRange(ViewModel.Assignments.Select(viewModelProject => viewModelProject.Project.Name == "None" ? "" : viewModelProject.Project.Name + " (" + viewModelProject.CurrentRole + ")"));
            var spinnerAdapter = new SpinnerAdapter(Context, Resource.Layout.SpinnerItem_Java, listProject);

            spinnerAdapter.SetDropDownViewResource(Resource.Layout.SpinnerItem_Java);
            _selectProjectSpinner.Adapter = spinnerAdapter;
            _selectProjectSpinner.ItemSelected -= OnProjectSelected;
            _selectProjectSpinner.ItemSelected += OnProjectSelected;


            if (listProject.Count > 1)
            {
                _projectHintTV.Visibility = ViewStates.Visible;

                clFeedbackGiveProject.Visibility = ViewStates.Visible;

            }
            else
            {
                _projectHintTV.Visibility = ViewStates.Gone;
                clFeedbackGiveProject.Visibility = ViewStates.Gone;
            }


        }

        /// <summary>
        /// Rebuilds the whole suggestion list from ViewModel.Users on every change, whatever the
        /// event args report. Each row shows the full name above the email.
        /// </summary>
        void Users_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var collection = new CustomObservableCollection<Model.Suggestion>();
            foreach (User user in ViewModel.Users)
            {
                collection.Add(new Model.Suggestion
                {
                    Id = user.Id,
                    TopText = user.FirstName + " " + user.LastName,
                    BottomText = user.Email,
                    Image = user.Image,
                    SuggestionType = Model.SuggestionType.SuggestionFeebackMadeForUser
                });

            }

            _giveUserComponent.SetSuggestionList(collection);

        }

        /// <summary>
        /// Enabled, the drawable and the text color change together here and in
        /// DisableSubmitButton. These two are the only places that set Enabled after OnCreateView.
        /// </summary>
        private void EnableSubmitButton()
        {
            _submitButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.SearchButton);
            _submitButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            _submitButton.Enabled = true;
        }

        private void DisableSubmitButton()
        {
            _submitButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.SearchButtonDisabled);
            _submitButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grayTextColor)));
            _submitButton.Enabled = false;
        }

        /// <summary>
        /// The result is not inspected here; the form reset is driven by the GiveSuccess property
        /// change.
        /// </summary>
        async void Submit_Click(object sender, EventArgs e)
        {
            await ViewModel.GiveFeedback();

        }


        /// <summary>
        /// Pushes the full text to YourFeedback on every change, so the view model holds what the
        /// field shows.
        /// </summary>
        private void FeedbackContent_TextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.YourFeedback = e.Text.ToString();
        }

        /// <summary>
        /// Uses the focused view's window token, falling back to a new unattached view when nothing
        /// has focus.
        /// </summary>
        private void HideKeyboard()
        {
            var inputManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            var focusView = Activity.CurrentFocus;
            if (focusView == null)
            {
                focusView = new View(Activity);
            }
            inputManager.HideSoftInputFromWindow(focusView.WindowToken, HideSoftInputFlags.None);
        }

        private void ShowKeyboard()
        {
            if (((InputMethodManager)Activity.GetSystemService(Context.InputMethodService)) != null)
                ((InputMethodManager)Activity.GetSystemService(Context.InputMethodService)).ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }
    }
}
