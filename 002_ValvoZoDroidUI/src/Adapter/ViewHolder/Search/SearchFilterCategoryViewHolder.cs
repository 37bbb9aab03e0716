/*
 * Shows one filter category header whose nested RecyclerView can be expanded or collapsed, with an
 * arrow rotated to match. Each tap flips RecyclerViewOpen, which sets the nested list's visibility
 * and rotates the arrow, then reports the position and the new open state through
 * SearchFilterCategoryClicked.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.Utils;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Search
{
    public class SearchFilterCategoryViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Starts true, but the setter does not run in the constructor, so the nested list's
        /// visibility comes from the layout until the first toggle or assignment.
        /// </summary>
        private bool _recyclerViewOpen = true;

        [BindView(Resource.Id.item_search_filter_category_name_tv)] 
        public TextView Name;

        [BindView(Resource.Id.item_search_filter_category_arrow_iv)] 
        public ImageView Arrow;

        [BindView(Resource.Id.fragment_search_submenu_filter_category_rv)]
        public RecyclerView RecyclerView { get; set; }

        public event SearchFilterCategoryViewHolder.SearchFilterCategoryClickedHandler SearchFilterCategoryClicked; 
        public delegate void SearchFilterCategoryClickedHandler(int position, bool isOpen);

        public bool RecyclerViewOpen
        {
            get => _recyclerViewOpen;
            set
            {
                _recyclerViewOpen = value;
                // The open and closed branches pass mirrored angle pairs (90, -90 versus -90, 90),
                // so alternate toggles rotate the arrow back and forth.
                if (_recyclerViewOpen)
                {
                    RecyclerView.Visibility = ViewStates.Visible;
                    ViewHelper.RotateView(Arrow, 90, -90, true);
                    return;
                }

                RecyclerView.Visibility = ViewStates.Gone;
                ViewHelper.RotateView(Arrow, -90, 90, true);
            }
        }

        public SearchFilterCategoryViewHolder(View itemView) : base(itemView)
        {
            Cheeseknife.Bind(this, itemView);

            // Runs once per holder with a different angle pair and the last argument false, unlike
            // the toggles in the setter.
            ViewHelper.RotateView(Arrow, 0, -90, false);
            this.ItemView.Click += this.ItemView_Click;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // Flipping before raising the event means subscribers receive the new state. For
            // example, a first tap turns true into false and reports false.
            this.RecyclerViewOpen = !this.RecyclerViewOpen;

            this.SearchFilterCategoryClicked?.Invoke(this.AdapterPosition, this.RecyclerViewOpen);
        }
    }
}
