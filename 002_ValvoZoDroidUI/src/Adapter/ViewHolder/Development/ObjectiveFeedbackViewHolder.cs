using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Shared.Model;
using Com.Github.Siyamed.Shapeimageview;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.Development.ObjectiveFeedbackViewHolder;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Development
{
    /// <summary>
    /// Row for one feedback entry on an objective; a tap reports its position. The adapter fills the
    /// views.
    /// </summary>
    public class ObjectiveFeedbackViewHolder : RecyclerView.ViewHolder
    {
        #region Callback
        public delegate void FeedbackClickedHandler(int position);
        public event FeedbackClickedHandler FeedbackClicked;
        #endregion

        public RoundedImageView Photo;

        public TextView FullName;

        public TextView Role;

        public TextView DateCreation;

        public TextView Description;

        public View BottomLine;

        /// <summary>
        /// The name's left margin as inflated, given back to a row that shows the photo again.
        /// </summary>
        public int FullNameLeftMargin;

        /// <summary>
        /// Lookups return null if the layout is missing an id; the fields are public and assigned
        /// only here.
        /// </summary>
        public ObjectiveFeedbackViewHolder(View itemView) : base(itemView)
        {
            Photo = ItemView.FindViewById<RoundedImageView>(Resource.Id.objective_feedback_holder_photo);
            FullName = ItemView.FindViewById<TextView>(Resource.Id.objective_feedback_holder_fullname);
            Role = ItemView.FindViewById<TextView>(Resource.Id.objective_feedback_holder_role);
            DateCreation = ItemView.FindViewById<TextView>(Resource.Id.objective_feedback_holder_date);
            Description = ItemView.FindViewById<TextView>(Resource.Id.objective_feedback_holder_description);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.objective_feedback_holder_line_view);
            FullNameLeftMargin = ((ViewGroup.MarginLayoutParams)FullName.LayoutParameters).LeftMargin;

            ItemView.Click += (sender, e) => FeedbackClicked?.Invoke(AdapterPosition);
        }
    }
}
