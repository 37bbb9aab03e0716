/*
 * Holds the name and line views of one suggested search category row and raises
 * SuggestionSearchCategoryClicked with the row's adapter position when the row is tapped.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Search
{
    public class SuggestionSearchCategoryViewHolder : RecyclerView.ViewHolder
    {

        [BindView(Resource.Id.item_search_submenu_suggestion_category_text_view)]
        public TextView SearchCategoryName { get; private set; }
        
        /// <summary>
        /// Bound like the name, so both are null until Cheeseknife.Bind has run in the constructor.
        /// </summary>
        [BindView(Resource.Id.item_search_submenu_suggestion_line)]
        public View SearchCategoryTopLine { get; private set; }

        public event SuggestionSearchCategoryViewHolder.SuggestionSearchCategoryClickedHandler SuggestionSearchCategoryClicked; 
        public delegate void SuggestionSearchCategoryClickedHandler(int position);

        public SuggestionSearchCategoryViewHolder(View itemView) : base(itemView)
        {
            Cheeseknife.Bind(this, itemView);
            // The click handler is attached after binding; it reads only AdapterPosition.
            itemView.Click += this.ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            // The position is read at tap time and passed on without a -1 check.
            this.SuggestionSearchCategoryClicked?.Invoke(this.AdapterPosition);
        }
    }
}
