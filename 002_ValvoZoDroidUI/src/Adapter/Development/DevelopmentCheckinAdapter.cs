/*
 * Shows a list of check-ins in a RecyclerView, one row per CheckIn, with the receiver's photo,
 * name, role, message and creation date. The rows come from Checkins, and assigning it, including
 * from the constructor, calls NotifyDataSetChanged, as does ClearCheckins, because the adapter
 * does not subscribe to the collection's change events. OnCreateViewHolder inflates each row and
 * OnBindViewHolder fills it from the check-in at that position.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;
using Java.Util;
using Plugin.CurrentActivity;

namespace ValvoZo.Droid.UI.Adapter.Development
{
    public class DevelopmentCheckinAdapter : RecyclerView.Adapter 
    {
        /// <summary>
        /// Replacing the collection redraws every row. Changes made inside the same collection are
        /// not seen until one of the notifying members runs.
        /// </summary>
        public CustomObservableCollection<CheckIn> Checkins {
            get {
                return _checkIns;
            }
            set {
                _checkIns = value;
                NotifyDataSetChanged();
            }
        }
        public override int ItemCount => Checkins.Count;
        private CustomObservableCollection<CheckIn> _checkIns;

        public DevelopmentCheckinAdapter(CustomObservableCollection<CheckIn> checkins)
        {
            Checkins = checkins;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            DevelopmentCheckinViewHolder vh = holder as DevelopmentCheckinViewHolder;

            CheckIn model = Checkins[position];

            GlideUtils.LoadUserImageWithGlide(CrossCurrentActivity.Current.Activity, model.Receiver.Image, vh.RowComponent.TopImage);
            // The name is first and last name joined by a dash, e.g. "Ana - Silva". Role, message
            // and the formatted date fall back to empty text when null.
            vh.RowComponent.SenderName.Text = model.Receiver.FirstName + " - " + model.Receiver.LastName;
            vh.RowComponent.SenderRole.Text = model.Receiver.Role ?? "";
            vh.RowComponent.Content.Text = model.Message ?? "";
            vh.RowComponent.Date.Text = model.CreationDate.Format() ?? "";

            vh.RowComponent.AddElement(RowFeedbackComponent.FeedbackType.FeedbackWithSender);

            // Only the last row hides its bottom separator, so the list ends without a trailing
            // line.
            if (position == this.Checkins.Count - 1)
            {
                vh.RowComponent.BottomLine.Visibility = ViewStates.Gone;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_development_checkin_item, parent, false);
            DevelopmentCheckinViewHolder vh = new DevelopmentCheckinViewHolder(itemView);

            return vh;
        }

        void Holder_CheckinClicked(int position)
        {

        }

        /// <summary>
        /// Empties the caller's own collection, since the adapter holds that same reference. It
        /// then redraws because no change event is observed.
        /// </summary>
        internal void ClearCheckins()
        {
            Checkins.Clear();
            NotifyDataSetChanged();
        }
    }
}
