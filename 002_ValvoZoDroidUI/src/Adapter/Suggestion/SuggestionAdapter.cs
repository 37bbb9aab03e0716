/*
 * Renders suggestion lists that mix users, projects, assignments, search terms and search
 * categories, and turns taps into typed events whose delegate types come from
 * ComponentEditTextWithSuggestion. GetItemViewType maps each suggestion's SuggestionType to one of
 * seven view-type ids. OnCreateViewHolder builds a holder for that id and wires its click to a
 * relay chosen by the id, and OnBindViewHolder fills the row by switching on the holder's class.
 * Several ids share a layout and holder class but differ in their click wiring. The adapter
 * listens to the collection and redraws the whole list on any change.
 */
using System;
using System.Collections.Specialized;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Search;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Suggestion;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Droid.UI.Adapter.Suggestion
{
    public class SuggestionAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// These ids must stay distinct, because RecyclerView recycles holders per view type and
        /// this adapter attaches click handlers only when a holder is created.
        /// </summary>
        public const int ViewTypeUser = 0;
        public const int ViewTypeProject = 1;
        public const int ViewTypeAssignment = 2;
        public const int ViewTypeSearch = 3;
        public const int ViewTypeSearchCateogry = 4;
        public const int ViewTypeFeedbackMadeToUser = 5;
        public const int ViewTypeFeedbackMadeForUser = 6;

        /// <summary>
        /// The collection is shared with the owner, and positions reported by holders index into it
        /// at click time.
        /// </summary>
        private CustomObservableCollection<Model.Suggestion> _suggestions;

        public event ComponentEditTextWithSuggestion.SuggestionAssignmentManagerClickedHandler SuggestionAssignmentManagerClicked;
        public event ComponentEditTextWithSuggestion.SuggestionUserClickedHandler SuggestionUserClicked;
        public event ComponentEditTextWithSuggestion.SuggestionProjectClickedHandler SuggestionProjectClicked;
        public event ComponentEditTextWithSuggestion.SuggestionAssignmentClickedHandler SuggestionAssignmentClicked;
        public event ComponentEditTextWithSuggestion.SuggestionSearchClickedHandler SuggestionSearchClicked;
        public event ComponentEditTextWithSuggestion.SuggestionSearchCategoryClickedHandler SuggestionSearchCategoryClicked;
        public event ComponentEditTextWithSuggestion.SuggestionUserClickedWithPostionAndObjectHandler SuggestionUserClickedWithPostionAndObject;

        public SuggestionAdapter(CustomObservableCollection<Model.Suggestion> suggestions)
        {
            _suggestions = suggestions;
            // Subscribing here means any change to the collection triggers a full rebind through
            // NotifyDataSetChanged.
            _suggestions.CollectionChanged += SuggestionsCollectionChanged;
        }
        public override int ItemCount => _suggestions.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Model.Suggestion suggestion = _suggestions[position];
            // Binding keys on the holder's class, not the view type. SuggestionUserViewHolder
            // covers user and both feedback ids, and SuggestionProjectViewHolder covers project
            // and assignment.
            switch (viewHolder)
            {
                case SuggestionUserViewHolder userViewholder:
                    BindUser(userViewholder, suggestion);
                    break;
                case SuggestionProjectViewHolder projectViewHolder:
                    BindProject(projectViewHolder, suggestion);
                    break;
                case SuggestionSearchViewHolder searchViewHolder:
                    BindSuggestionSearch(searchViewHolder, suggestion);
                    break;
                case SuggestionSearchCategoryViewHolder searchCategoryViewHolder:
                    BindSuggestionSearchCategory(searchCategoryViewHolder, suggestion);
                    // Invisible keeps the line's space while hiding it, so the first category row
                    // has the same height as later ones but no top line.
                    searchCategoryViewHolder.SearchCategoryTopLine.Visibility = (position == 0) ? ViewStates.Invisible : ViewStates.Visible;
                    break;
            }
        }

        private void SuggestionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A full rebind is used for every kind of change, and no item-level notifications are
            // sent.
            NotifyDataSetChanged();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;
            // An id outside the seven constants leaves holder null.
            switch (viewType)
            {
                case ViewTypeUser:
                    holder = CreateUserViewHolder(parent);
                    break;
                // Both feedback ids go to one factory, which uses the id to pick the click relay.
                case ViewTypeFeedbackMadeToUser:
                    holder = CreateFeedbackMadeToUserViewHolder(parent, viewType);
                    break;
                case ViewTypeFeedbackMadeForUser:
                    holder = CreateFeedbackMadeToUserViewHolder(parent, viewType);
                    break;
                case ViewTypeProject:
                    holder = CreateProjectViewHolder(parent);
                    break;
                case ViewTypeAssignment:
                    holder = CreateAssignmentViewHolder(parent);
                    break;
                case ViewTypeSearch:
                    holder = CreateSearchViewHolder(parent);
                    break;
                case ViewTypeSearchCateogry:
                    holder = CreateSearchCategoryViewHolder(parent);
                    break;
            }

            return holder;
        }

        private SuggestionSearchViewHolder CreateSearchViewHolder(ViewGroup parent)
        {
            SuggestionSearchViewHolder holder = new SuggestionSearchViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_suggestion_search, parent, false));
            holder.SuggestionSearchClicked += Holder_SearchSuggestionClicked;
            return holder;
        }

        private SuggestionSearchCategoryViewHolder CreateSearchCategoryViewHolder(ViewGroup parent)
        {
            SuggestionSearchCategoryViewHolder holder = new SuggestionSearchCategoryViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_suggestion_search_category, parent, false));
            holder.SuggestionSearchCategoryClicked += Holder_SearchCategorySuggestionClicked;
            return holder;
        }

        private SuggestionUserViewHolder CreateUserViewHolder(ViewGroup parent)
        {
            SuggestionUserViewHolder holder = new SuggestionUserViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_suggestion_user, parent, false));
            holder.UserClicked += Holder_UserClicked;
            return holder;
        }

        private SuggestionUserViewHolder CreateFeedbackMadeToUserViewHolder(ViewGroup parent, int viewType)
        {
            SuggestionUserViewHolder holder = new SuggestionUserViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_suggestion_user, parent, false));
            // The layout is the same as for plain user rows and only the relay differs. Made-to
            // rows report just the position; made-for rows report the position and the suggestion.
            switch (viewType)
            {
                case ViewTypeFeedbackMadeToUser:
                    holder.UserClicked += Holder_FeedbackMadeToUserClicked;
                    break;
                case ViewTypeFeedbackMadeForUser:
                    holder.UserClicked += Holder_FeedbackMadeForUserClicked;
                    break;
            }
            return holder;
        }

        private SuggestionProjectViewHolder CreateProjectViewHolder(ViewGroup parent)
        {
            SuggestionProjectViewHolder holder = new SuggestionProjectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_suggestion_project, parent, false));
            holder.ProjectClicked += Holder_ProjectClicked;
            return holder;
        }

        /// <summary>
        /// This reuses the project layout and holder. The separate view type keeps these holders,
        /// wired to the assignment relay, from being recycled into project rows.
        /// </summary>
        private SuggestionProjectViewHolder CreateAssignmentViewHolder(ViewGroup parent)
        {
            SuggestionProjectViewHolder holder = new SuggestionProjectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_suggestion_project, parent, false));
            holder.ProjectClicked += Holder_AssignmentClicked;
            return holder;
        }

        private void BindUser(SuggestionUserViewHolder holder, Model.Suggestion suggestion)
        {
            holder.UserName.Text = suggestion.TopText;
            holder.UserEmail.Text = suggestion.BottomText;

            // The application context is passed to Glide here, while the text comes straight from
            // TopText and BottomText.
            GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, suggestion.Image, holder.UserImage);
        }

        private void BindProject(SuggestionProjectViewHolder holder, Model.Suggestion suggestion)
        {
            holder.ProjectCode.Text = suggestion.TopText;
            holder.ProjectName.Text = suggestion.BottomText;
            // BottomText feeds both the project name and the ConvertToBigramme label.
            holder.BigrammeText.Text = suggestion.BottomText.ConvertToBigramme();
        }

        private void BindSuggestionSearch(SuggestionSearchViewHolder holder, Model.Suggestion suggestion)
        {
            // TopText is parsed as HTML, so markup in it is rendered as formatting rather than
            // shown as text.
            holder.SearchSuggestion.TextFormatted = HtmlUtils.FromHtml(suggestion.TopText);
        }

        private void BindSuggestionSearchCategory(SuggestionSearchCategoryViewHolder holder, Model.Suggestion suggestion)
        {
            holder.SearchCategoryName.Text = suggestion.TopText;
        }

        private void Holder_SearchSuggestionClicked(int position)
        {
            SuggestionSearchClicked?.Invoke(_suggestions[position]);
        }

        private void Holder_SearchCategorySuggestionClicked(int position)
        {
            SuggestionSearchCategoryClicked?.Invoke(_suggestions[position]);
        }

        private void Holder_UserClicked(int position)
        {
            // Plain user rows raise SuggestionAssignmentManagerClicked with both position and
            // suggestion; SuggestionUserClicked is used only by feedback-made-to rows.
            SuggestionAssignmentManagerClicked?.Invoke(position, _suggestions[position]);
        }

        private void Holder_FeedbackMadeToUserClicked(int position)
        {
            // Only the index goes out, so the subscriber reads the item itself.
            SuggestionUserClicked?.Invoke(position);
        }

        private void Holder_FeedbackMadeForUserClicked(int position)
        {
            SuggestionUserClickedWithPostionAndObject?.Invoke(position, _suggestions[position]);
        }

        private void Holder_ProjectClicked(int position)
        {
            SuggestionProjectClicked?.Invoke(position, _suggestions[position]);
        }

        private void Holder_AssignmentClicked(int position)
        {
            // Assignment taps send the suggestion alone, unlike project taps, which also send the
            // position.
            SuggestionAssignmentClicked?.Invoke(_suggestions[position]);
        }

        public override int GetItemViewType(int position)
        {
            // The initial value is always replaced or the method throws, because every case
            // assigns and the default throws.
            var viewType = ViewTypeUser;
            switch (_suggestions[position].SuggestionType)
            {
                case SuggestionType.SuggestionProject:
                    viewType = ViewTypeProject;
                    break;
                case SuggestionType.SuggestionUser:
                    viewType = ViewTypeUser;
                    break;
                case SuggestionType.SuggestionFeebackMadeToUser:
                    viewType = ViewTypeFeedbackMadeToUser;
                    break;
                case SuggestionType.SuggestionFeebackMadeForUser:
                    // For example, SuggestionFeebackMadeForUser maps to 6, which
                    // OnCreateViewHolder sends to CreateFeedbackMadeToUserViewHolder with the
                    // made-for relay.
                    viewType = ViewTypeFeedbackMadeForUser;
                    break;
                case SuggestionType.SuggestionAssignment:
                    viewType = ViewTypeAssignment;
                    break;
                case SuggestionType.SuggestionSearch:
                    viewType = ViewTypeSearch;
                    break;
                case SuggestionType.SuggestionSearchCategory:
                    viewType = ViewTypeSearchCateogry;
                    break;
                default:
                    // A SuggestionType without a case here throws during layout, so a new type
                    // needs a constant, a case here and a case in OnCreateViewHolder.
                    throw new ArgumentOutOfRangeException();
            }

            return viewType;
        }
    }
}
