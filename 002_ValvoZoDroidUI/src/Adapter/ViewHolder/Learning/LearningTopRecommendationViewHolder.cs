/*
 * Holds one learning or recommendation card bound through Cheeseknife and raises LearningClicked
 * with the adapter position when the card is tapped. SetIsLearning reduces the card by hiding its
 * rating and learning-count views.
 */
using System;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Learning
{
    public class LearningTopRecommendationViewHolder : RecyclerView.ViewHolder
    {
        [BindView(Resource.Id.learningRatingsContainer)]
        public ConstraintLayout RatingContainer;
        [BindView(Resource.Id.learningsTitle)]
        public TextView Title;
        [BindView(Resource.Id.learningsDate)]
        public TextView Date;
        [BindView(Resource.Id.learningsSummary)]
        public TextView Summary;
        [BindView(Resource.Id.learningsRatingValue)]
        public TextView RatingValue;
        [BindView(Resource.Id.learningsNbLearningsLabel)]
        public TextView NbLearningsLabel;
        [BindView(Resource.Id.topLearningsImage)]
        public ImageView Image;
        [BindView(Resource.Id.topLearningsNbLearningsImage)]
        public ImageView NbLearningsIcon;
        [BindView(Resource.Id.topLearningsRatingImage)]
        public ImageView RatingIcon;
        [BindView(Resource.Id.topLearningsPrivateIcon)]
        public ImageView PrivateIcon;
        [BindView(Resource.Id.learningsMask)]
        public ImageView Mask;

        public LearningTopRecommendationViewHolder(View itemView) : base(itemView)
        {
            // Fills every BindView field from ItemView. It has to run before the click wiring and
            // before any use of the fields.
            Cheeseknife.Bind(this, ItemView);
            ItemView.Click += ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            LearningClicked?.Invoke(AdapterPosition);
        }


        /// <summary>
        /// Hides the rating icon and value and the count label and icon. Nothing in this class sets
        /// them Visible again, so when a holder is reused for a card that needs them, the binder
        /// must restore their visibility.
        /// </summary>
        public void SetIsLearning()
        {
            RatingIcon.Visibility = ViewStates.Gone;
            RatingValue.Visibility = ViewStates.Gone;
            NbLearningsLabel.Visibility = ViewStates.Gone;
            NbLearningsIcon.Visibility = ViewStates.Gone;
        }

        public delegate void SavedDocumentClickedHandler(int position);
        public event SavedDocumentClickedHandler LearningClicked;
    }
}
