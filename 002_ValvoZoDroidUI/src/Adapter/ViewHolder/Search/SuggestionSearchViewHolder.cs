/*
 * Holds the text and line views of one search suggestion row and raises SuggestionSearchClicked
 * with the row's adapter position when the row is tapped.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Search
{
    public class SuggestionSearchViewHolder : RecyclerView.ViewHolder
    {
        [BindView(Resource.Id.item_search_submenu_suggestion_title)]
        public TextView SearchSuggestion { get; private set; }

        /// <summary>
        /// The id here is a numeric literal rather than a Resource.Id constant. Unlike
        /// SearchSuggestion, this property has a public setter.
        /// </summary>
        [BindView(2131363671)]
        public View BottomLine { get; set; }

        public event SuggestionSearchViewHolder.SuggestionSearchClickedHandler SuggestionSearchClicked; 
        public delegate void SuggestionSearchClickedHandler(int position);


        public SuggestionSearchViewHolder(View itemView) : base(itemView)
        {
            Cheeseknife.Bind(this, itemView);
            // The handler reads AdapterPosition only when a tap arrives and does not check it for
            // -1.
            itemView.Click += this.ItemView_Click;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            this.SuggestionSearchClicked?.Invoke(this.AdapterPosition);
        }
    }
}
