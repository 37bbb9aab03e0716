/*
 * Shows a list of menu labels with one selected position. Each row is set up with its label,
 * whether it is the selected one and the page value passed in at construction. When a row is
 * clicked, CurrentPosition is set to that row, and all rows are redrawn only if the position
 * actually changed. MenuClicked is then raised with the position.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Runtime;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Component;

namespace ValvoZo.Droid.UI.Adapter.Component
{
    public class AccountHeaderMenuItemAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Starts at 0, so the first item shows as selected until another position is set.
        /// </summary>
        private int _currentPosition;
        private IList<string> _items;
        private Components.ComponentAccountHeaderStickyTab.Page _page;

        public event Components.AccountHeader.AccountHeaderMenuItemClickedHandler MenuClicked;


        public int CurrentPosition
        {
            get => _currentPosition;
            set
            {
                // The old and new values are compared before the field is overwritten. Setting 2
                // while already at 2 causes no redraw, but moving from 1 to 2 redraws every row.
                var refreshUi = value != _currentPosition;
                _currentPosition = value;
                if (refreshUi)
                {
                    NotifyDataSetChanged();
                }
            }
        }

        public AccountHeaderMenuItemAdapter(IList<string> items, Components.ComponentAccountHeaderStickyTab.Page page)
        {
            this._items = items;
            _page = page;
        }


        public override int ItemCount => _items.Count;

        #region Method
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A row is shown as selected when its position equals CurrentPosition.
            var item = _items[position];

            (holder as AccountHeaderMenuItemViewHolder).Init(item, CurrentPosition == position, _page);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.cell_account_header_menu_item, parent, false);

            var holder = new AccountHeaderMenuItemViewHolder(view);
            holder.MenuClicked += Holder_MenuClicked;
            return holder;
        }

        void Holder_MenuClicked(int position)
        {
            // The selection is updated before the event is raised, so subscribers that read
            // CurrentPosition see the new value.
            CurrentPosition = position;
            MenuClicked?.Invoke(position);
        }

        #endregion
    }
}
