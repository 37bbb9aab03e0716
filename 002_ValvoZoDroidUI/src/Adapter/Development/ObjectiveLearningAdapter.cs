/*
 * Binds Document entries as learning rows with title, formatted creation date, description and a
 * default portrait image loaded with Glide. The adapter subscribes to the ObservableCollection
 * passed in and rebinds every row on any change. Only the last row hides its separator line.
 */
using Android.Support.V7.Widget;
using Android.Views;

using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Shared.Entities.Model.Content;

using Java.Lang;

using Plugin.CurrentActivity;

using System.Collections.Specialized;

using Com.Bumptech.Glide;

namespace ValvoZo.Droid.UI.Adapter.Development
{
    public class ObjectiveLearningAdapter : RecyclerView.Adapter
    {
        private System.Collections.ObjectModel.ObservableCollection<Document> _learnings;

        public ObjectiveLearningAdapter(System.Collections.ObjectModel.ObservableCollection<Document> learnings)
        {
            _learnings = learnings;
            _learnings.CollectionChanged += Learnings_CollectionChanged;
        }

        public override int ItemCount => _learnings.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as ObjectiveLearningViewHolder;

            Document learning = _learnings[position];
            holder.Name.Text = learning.Title;
            holder.Date.Text = DateUtils.Format(learning.DateCreation);
            holder.Description.Text = learning.Description;
            // The photo always gets the same default portrait drawable, whatever the document.
            Glide.With(CrossCurrentActivity.Current.Activity).Load(Resource.Drawable.defaut_portrait).Into(holder.PhotoMask);
            // The count is read at bind time, so the row that was last keeps a hidden separator
            // until it is rebound; the full rebind on every collection change takes care of that.
            holder.BottomLine.Visibility = position == _learnings.Count - 1 ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ObjectiveLearningViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.objective_learning_item, parent, false));
        }

        /// <summary>
        /// Any change, even a single add, calls NotifyDataSetChanged, so every row, including the
        /// previous last one, is rebound.
        /// </summary>
        private void Learnings_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }
    }
}
