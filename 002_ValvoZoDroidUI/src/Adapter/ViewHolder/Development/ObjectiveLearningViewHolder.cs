/*
 * Holds the views of one learning row on an objective, looked up by id once when the holder is
 * created. It has no events and no logic of its own, so whoever binds it sets the text and images
 * of every view, including the photo with its mask and the logo inside its container.
 */
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Development
{
    public class ObjectiveLearningViewHolder : RecyclerView.ViewHolder
    {
        #region Callback
        #endregion

        public TextView Name;

        public TextView Date;

        public TextView Description;

        public View BottomLine;

        public ImageView Photo;
        public ImageView PhotoMask;

        public ImageView Logo;

        public ConstraintLayout LogoContainer;

        /// <summary>
        /// If an id is missing from the inflated layout, FindViewById leaves that field null.
        /// </summary>
        public ObjectiveLearningViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.objective_learning_holder_name);
            Date = ItemView.FindViewById<TextView>(Resource.Id.objective_learning_holder_date);
            Description = ItemView.FindViewById<TextView>(Resource.Id.objective_learning_holder_description);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.objective_learning_holder_line_view);
            Photo = ItemView.FindViewById<ImageView>(Resource.Id.objective_learning_holder_photo);
            PhotoMask = ItemView.FindViewById<ImageView>(Resource.Id.objective_learning_holder_photo_mask);
            Logo = ItemView.FindViewById<ImageView>(Resource.Id.objective_learning_holder_logo);
            LogoContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.objective_learning_holder_logo_provider_layout);
        }
    }
}
