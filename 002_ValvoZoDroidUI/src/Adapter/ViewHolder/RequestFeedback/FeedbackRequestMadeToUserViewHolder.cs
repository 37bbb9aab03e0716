/*
 * Holds one user in the list of people a feedback request was sent to, showing their picture and
 * name and raising RemoveClicked with the adapter position when the remove container is tapped;
 * the row itself has no tap handler.
 */
using System;
using Android.Widget;
using Android.Support.V7.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.RequestFeedback
{
    public class FeedbackRequestMadeToUserViewHolder : RecyclerView.ViewHolder
    {
        #region Attributes
        [BindView(Resource.Id.feedbackRequestMadeUserProfilePicture)]
        public RoundedImageView UserImage;
        [BindView(Resource.Id.feedbackRequestMadeUserName)]
        public TextView UserName;
        #endregion

        public FeedbackRequestMadeToUserViewHolder(Android.Views.View itemView) : base(itemView)
        {
            // Binding fills the two fields and attaches Remove_Click to the remove container
            // through its OnClick attribute.
            Cheeseknife.Bind(this, ItemView);
        }

        [OnClick(Resource.Id.feedbackRequestMadeRemoveContainer)]
        private void Remove_Click(object sender, EventArgs e)
        {
            RemoveClicked?.Invoke(AdapterPosition);
        }

        public delegate void RemoveClickedHandler(int position);
        public event RemoveClickedHandler RemoveClicked;
    }
}
