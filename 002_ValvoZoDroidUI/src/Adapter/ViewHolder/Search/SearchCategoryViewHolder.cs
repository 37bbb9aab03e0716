/*
 * Wraps one search category tab component in a list row and forwards the tab's own click event as
 * SearchCategoryClicked with the row's adapter position.
 */
using Android.Support.V7.Widget;
using Android.Views;
using CheeseBind;
using ValvoZo.Droid.UI.Components;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Search
{
    public class SearchCategoryViewHolder : RecyclerView.ViewHolder
    {
        [BindView(Resource.Id.item_search_tab_cts)] 
        public ComponentSearchTab Tab { get; private set; }
        
        public event SearchCategoryViewHolder.SearchCategoryClickedHandler SearchCategoryClicked; 
        public delegate void SearchCategoryClickedHandler(int position);

        public SearchCategoryViewHolder(View itemView) : base(itemView)
        {
            Cheeseknife.Bind(this, itemView);

            // Tab has to be bound first or this subscription throws. The tab's click event carries
            // no arguments, so the handler takes none.
            this.Tab.SearchTabClicked += this.ItemView_Click;
        }


        private void ItemView_Click()
        {
            this.SearchCategoryClicked?.Invoke(this.AdapterPosition);
        }
    }
}
