/*
 * Shows one search filter with a name and a checkbox and reports every checked-state change
 * through SearchFilterCheckedChange, together with the row's adapter position.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Search
{
    public class SearchFilterViewHolder : RecyclerView.ViewHolder
    {

        [BindView(Resource.Id.item_search_filter_name_tv)] 
        public TextView Name;

        [BindView(Resource.Id.item_search_filter_check_cb)] 
        public CheckBox Check;

        [BindView(Resource.Id.item_search_filter_bottom_line)] 
        public View BottomLine;

        public event SearchFilterViewHolder.SearchFilterCheckedChangeHandler SearchFilterCheckedChange; 
        public delegate void SearchFilterCheckedChangeHandler(int position, bool isChecked);

        public SearchFilterViewHolder(View itemView) : base(itemView)
        {
            // Bind must run before Check is subscribed below, or Check is still null.
            Cheeseknife.Bind(this, this.ItemView);

            this.ItemView.Click += this.ItemView_Click;
            this.Check.CheckedChange += this.Checked_Change;
        }


        private void Checked_Change(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The only path to subscribers: a tap on the row and a tap on the box both end here.
            this.SearchFilterCheckedChange?.Invoke(this.AdapterPosition, e.IsChecked);
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // A row tap only flips the checkbox, and the CheckedChange that follows raises the
            // event, so the row and the box report through the same path.
            this.Check.Checked = !this.Check.Checked;
        }
    }
}
