// Stand-in for Android.Support.V7.Widget.RecyclerView: setting the adapter or NotifyDataSetChanged (re)binds every
// item on the main thread, as the next layout pass does on Android: a holder per item, reused for the same
// position and view type, bound through the adapter, its ItemView a child of the list so rows show and take taps.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    [Register("android/support/v7/widget/RecyclerView")]
    public class RecyclerView : ViewGroup
    {
        public const int Vertical = 1;

        private readonly List<ViewHolder> _holders = new List<ViewHolder>();
        private Adapter _adapter;
        private bool _bindPending;

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool NestedScrollingEnabled { get; set; } = true;

        public Adapter GetAdapter() => _adapter;

        public void SetAdapter(Adapter adapter)
        {
            _adapter?.Lists.Remove(this);
            Unbind(0);
            _adapter = adapter;
            _adapter?.Lists.Add(this);
            RequestBind();
        }

        /// <summary>
        /// The layout manager is ignored and only a rebind is requested. Android's RecyclerView
        /// keeps it as the list's layout manager.
        /// </summary>
        public void SetLayoutManager(LayoutManager layout) => RequestBind();

        /// <summary>
        /// Does nothing in this stub. On Android the layout manager scrolls so that the item at
        /// this position is shown.
        /// </summary>
        public void ScrollToPosition(int position)
        {
        }

        internal void RequestBind()
        {
            if (!_bindPending)
            {
                _bindPending = true;
                MainThread.Post(Bind);
            }
        }

        private void Bind()
        {
            _bindPending = false;
            var count = _adapter?.ItemCount ?? 0;
            for (var position = 0; position < count; position++)
            {
                var viewType = _adapter.GetItemViewType(position);
                var holder = position < _holders.Count && _holders[position].ItemViewType == viewType ? _holders[position] : null;
                if (holder == null)
                {
                    holder = _adapter.OnCreateViewHolder(this, viewType);
                    holder.ItemViewType = viewType;
                    if (position < _holders.Count)
                    {
                        Detach(_holders[position]);
                        _holders[position] = holder;
                    }
                    else
                    {
                        _holders.Add(holder);
                    }
                    AddView(holder.ItemView, position);
                }
                holder.Position = position;
                _adapter.OnBindViewHolder(holder, position);
            }
            Unbind(count);
        }

        private void Unbind(int from)
        {
            while (_holders.Count > from)
            {
                Detach(_holders[_holders.Count - 1]);
                _holders.RemoveAt(_holders.Count - 1);
            }
        }

        private void Detach(ViewHolder holder)
        {
            RemoveView(holder.ItemView);
            holder.Position = -1;
            _adapter?.OnViewDetachedFromWindow(holder);
        }

        private int _scrollX;

        /// <summary>Nothing is laid out, so the list scrolls by exactly what it is asked, never below 0.</summary>
        public void ScrollBy(int x, int y) => _scrollX = Math.Max(0, _scrollX + x);

        public int ComputeHorizontalScrollOffset() => _scrollX;

        [Register("android/support/v7/widget/RecyclerView$Adapter")]
        public abstract class Adapter : Java.Lang.Object
        {
            internal List<RecyclerView> Lists { get; } = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position) => 0;

            public virtual void OnViewDetachedFromWindow(Java.Lang.Object holder)
            {
            }

            public void NotifyDataSetChanged() => Lists.ForEach(l => l.RequestBind());
        }

        [Register("android/support/v7/widget/RecyclerView$ViewHolder")]
        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new ArgumentNullException(nameof(itemView), "itemView may not be null");
            }

            public View ItemView { get; }

            /// <summary>The position of the item bound to this holder; -1 when it shows none.</summary>
            public int AdapterPosition => Position;

            /// <summary>
            /// Nothing here reads IsRecyclable: a holder stays tied to its position whatever the
            /// value. On Android, a holder set to false is not recycled.
            /// </summary>
            public bool IsRecyclable { get; set; } = true;

            public int ItemViewType { get; internal set; }

            internal int Position { get; set; } = -1;
        }

        [Register("android/support/v7/widget/RecyclerView$LayoutManager")]
        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }
}
