using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;
using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Adapter.Suggestion;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Search field with a suggestion list under it. What the user types is raised as the text
    /// changed event of the searched model (projects, or users for the manager and feedback
    /// fields); the owner searches and answers with SetSuggestionList. A tapped suggestion closes
    /// the list and is raised with its position. A chosen project, manager or feedback receiver
    /// then shows in place of the field (with the user's picture or the project's bigramme),
    /// until the remove button or Clean brings the field back.
    /// </summary>
    public class ComponentEditTextWithSuggestion : ConstraintLayout
    {
        #region Enums

        /// <summary>
        /// What shows beside a chosen value: nothing, the user's picture or the bigramme.
        /// </summary>
        public enum SearchBarType
        {
            WithoutImage,
            WithImage,
            WithBigramme
        }

        /// <summary>
        /// What the field searches, which decides the text changed event it raises.
        /// </summary>
        public enum SearchBarModelType
        {
            Project,
            Assignment,
            AssignmentManager,
            FeedbackMadeToUser,
            FeedbackMadeForUser
        }

        #endregion Enums

        #region Variables

        private SearchBarType _searchBarType;

        private SearchBarModelType _searchBarModelType;

        private SuggestionAdapter _suggestionAdapter;

        /// <summary>
        /// True while a chosen value shows in place of the field.
        /// </summary>
        private bool _hasChoice;

        [BindView(Resource.Id.tv_component_edittext_with_suggestion_label)]
        public TextView SearchLabel;

        [BindView(Resource.Id.et_component_edittext_with_suggestion_search)]
        public EditText SearchEditText;

        [BindView(Resource.Id.pb_component_edittext_with_suggestion)]
        public ProgressBar ProgressBar;

        [BindView(Resource.Id.cl_component_edittext_with_suggestion_search_container)]
        private ConstraintLayout _searchContainer;

        [BindView(Resource.Id.tv_component_edittext_with_suggestion_final_text)]
        private TextView _finalText;

        [BindView(Resource.Id.iv_component_edittext_with_suggestion_search)]
        private RoundedImageView _image;

        [BindView(Resource.Id.cl_component_edittext_with_suggestion_bigramme_container)]
        private ConstraintLayout _bigrammeContainer;

        [BindView(Resource.Id.tv_component_edittext_with_suggestion_bigramme)]
        private TextView _bigramme;

        [BindView(Resource.Id.cl_component_edittext_with_suggestion_remove_container)]
        private ConstraintLayout _removeContainer;

        [BindView(Resource.Id.rv_component_edittext_with_suggestion)]
        private RecyclerView _suggestionRecyclerView;

        #endregion Variables

        #region Events

        public event SuggestionProjectTextChangedHandler SuggestionProjectTextChanged;

        public event SuggestionAssignmentManagerTextChangedHandler SuggestionAssignmentManagerTextChanged;

        public event SuggestionProjectClickedHandler SuggestionProjectClicked;

        public event SuggestionAssignmentManagerClickedHandler SuggestionAssignmentManagerClicked;

        public event SuggestionUserClickedHandler SuggestionUserClicked;

        public event SuggestionUserClickedWithPostionAndObjectHandler SuggestionUserClickedWithPostionAndObject;

        public event SearchEditTextFocusHandler SearchEditTextFocus;

        public event RemoveClickedHandler RemoveClicked;

        public delegate void SuggestionProjectTextChangedHandler(string searchText);

        public delegate void SuggestionAssignmentManagerTextChangedHandler(string searchText);

        public delegate void SuggestionProjectClickedHandler(int position, Suggestion suggestion);

        public delegate void SuggestionAssignmentManagerClickedHandler(int position, Suggestion suggestion);

        public delegate void SuggestionAssignmentClickedHandler(Suggestion suggestion);

        public delegate void SuggestionUserClickedHandler(int position);

        public delegate void SuggestionUserClickedWithPostionAndObjectHandler(int position, Suggestion suggestion);

        public delegate void SuggestionSearchClickedHandler(Suggestion suggestion);

        public delegate void SuggestionSearchCategoryClickedHandler(Suggestion suggestion);

        public delegate void SearchEditTextFocusHandler(bool hasFocus);

        public delegate void RemoveClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentEditTextWithSuggestion(Context context) : base(context)
        {
            Init();
        }

        public ComponentEditTextWithSuggestion(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentEditTextWithSuggestion(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentEditTextWithSuggestion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_edittext_with_suggestion, this);
            Cheeseknife.Bind(this, view);
            _suggestionRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            // The list grows with its content and scrolls with the page or dialog around it.
            _suggestionRecyclerView.NestedScrollingEnabled = false;

            SearchEditText.TextChanged += SearchEditText_TextChanged;
            SearchEditText.FocusChange += SearchEditText_FocusChange;
            _removeContainer.Click += RemoveContainer_Click;
        }

        #endregion Init

        #region Action

        public void SetCurrentSearchBarType(SearchBarType searchBarType, SearchBarModelType searchBarModelType)
        {
            _searchBarType = searchBarType;
            _searchBarModelType = searchBarModelType;
        }

        /// <summary>
        /// Shows the owner's answer to a search; later changes to the collection show at once.
        /// </summary>
        public void SetSuggestionList(CustomObservableCollection<Suggestion> suggestions)
        {
            if (_suggestionAdapter != null)
            {
                _suggestionAdapter.SuggestionProjectClicked -= Adapter_SuggestionProjectClicked;
                _suggestionAdapter.SuggestionAssignmentManagerClicked -= Adapter_SuggestionAssignmentManagerClicked;
                _suggestionAdapter.SuggestionUserClicked -= Adapter_SuggestionUserClicked;
                _suggestionAdapter.SuggestionUserClickedWithPostionAndObject -= Adapter_SuggestionUserClickedWithPostionAndObject;
            }
            _suggestionAdapter = new SuggestionAdapter(suggestions);
            _suggestionAdapter.SuggestionProjectClicked += Adapter_SuggestionProjectClicked;
            _suggestionAdapter.SuggestionAssignmentManagerClicked += Adapter_SuggestionAssignmentManagerClicked;
            _suggestionAdapter.SuggestionUserClicked += Adapter_SuggestionUserClicked;
            _suggestionAdapter.SuggestionUserClickedWithPostionAndObject += Adapter_SuggestionUserClickedWithPostionAndObject;
            _suggestionRecyclerView.SetAdapter(_suggestionAdapter);
            _suggestionRecyclerView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Shows a chosen value in place of the field, e.g. a project code.
        /// </summary>
        public void SetText(string text)
        {
            _finalText.Text = text;
            _finalText.Visibility = ViewStates.Visible;
            _searchContainer.Visibility = ViewStates.Gone;
            _image.Visibility = ViewStates.Gone;
            _bigrammeContainer.Visibility = ViewStates.Gone;
            _hasChoice = true;
            UpdateRemoveVisibility();
        }

        /// <summary>
        /// Shows a chosen project name with its bigramme, e.g. "Apollo" with "AP".
        /// </summary>
        public void SetTextAndBigramme(string text)
        {
            SetText(text);
            _bigramme.Text = text.ConvertToBigramme();
            _bigrammeContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Shows a chosen user's name with the user's picture.
        /// </summary>
        public void SetTextAndImage(string text, string imageUrl)
        {
            SetText(text);
            GlideUtils.LoadUserImageWithGlide(Context, imageUrl, _image);
            _image.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Drops the chosen value and brings the field back, without its suggestions. The typed
        /// text is left as it is; owners empty SearchEditText themselves.
        /// </summary>
        public void Clean()
        {
            _hasChoice = false;
            _finalText.Visibility = ViewStates.Gone;
            _image.Visibility = ViewStates.Gone;
            _bigrammeContainer.Visibility = ViewStates.Gone;
            _searchContainer.Visibility = ViewStates.Visible;
            _suggestionRecyclerView.Visibility = ViewStates.Gone;
            UpdateRemoveVisibility();
        }

        /// <summary>
        /// Remove is offered while there is something to remove (a chosen value or typed text) in
        /// a field the user may edit.
        /// </summary>
        private void UpdateRemoveVisibility()
        {
            var hasContent = _hasChoice || SearchEditText.Text != "";
            _removeContainer.Visibility = SearchEditText.Enabled && hasContent ? ViewStates.Visible : ViewStates.Gone;
        }

        private void HideSuggestions()
        {
            _suggestionRecyclerView.Visibility = ViewStates.Gone;
        }

        #endregion Action

        #region CallBackListener

        private void SearchEditText_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateRemoveVisibility();
            switch (_searchBarModelType)
            {
                case SearchBarModelType.Project:
                    SuggestionProjectTextChanged?.Invoke(SearchEditText.Text);
                    break;
                case SearchBarModelType.AssignmentManager:
                case SearchBarModelType.FeedbackMadeToUser:
                case SearchBarModelType.FeedbackMadeForUser:
                    SuggestionAssignmentManagerTextChanged?.Invoke(SearchEditText.Text);
                    break;
            }
        }

        private void SearchEditText_FocusChange(object sender, FocusChangeEventArgs e)
        {
            SearchEditTextFocus?.Invoke(e.HasFocus);
        }

        /// <summary>
        /// The field is brought back before RemoveClicked, so owners that only listen (or do not
        /// listen) still get an editable field.
        /// </summary>
        private void RemoveContainer_Click(object sender, EventArgs e)
        {
            Clean();
            RemoveClicked?.Invoke();
        }

        /// <summary>
        /// A project suggestion holds the project's name on top and its code below; the field
        /// shows the code.
        /// </summary>
        private void Adapter_SuggestionProjectClicked(int position, Suggestion suggestion)
        {
            HideSuggestions();
            SetText(suggestion.BottomText);
            SuggestionProjectClicked?.Invoke(position, suggestion);
        }

        private void Adapter_SuggestionAssignmentManagerClicked(int position, Suggestion suggestion)
        {
            HideSuggestions();
            ShowChosenUser(suggestion);
            SuggestionAssignmentManagerClicked?.Invoke(position, suggestion);
        }

        /// <summary>
        /// A person the feedback is asked to joins a list kept by the owner, so nothing stays in
        /// the field.
        /// </summary>
        private void Adapter_SuggestionUserClicked(int position)
        {
            HideSuggestions();
            SuggestionUserClicked?.Invoke(position);
        }

        private void Adapter_SuggestionUserClickedWithPostionAndObject(int position, Suggestion suggestion)
        {
            HideSuggestions();
            ShowChosenUser(suggestion);
            SuggestionUserClickedWithPostionAndObject?.Invoke(position, suggestion);
        }

        private void ShowChosenUser(Suggestion suggestion)
        {
            if (_searchBarType == SearchBarType.WithImage)
            {
                SetTextAndImage(suggestion.TopText, suggestion.Image);
            }
            else
            {
                SetText(suggestion.TopText);
            }
        }

        #endregion CallBackListener
    }
}
