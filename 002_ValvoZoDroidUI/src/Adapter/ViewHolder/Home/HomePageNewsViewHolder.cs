/*
 * Holds one news row bound through Cheeseknife, with two tap targets: the whole row raises
 * NewsClicked, and the private-icon badge raises NewsBadgeClicked with the position and this
 * holder.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Home
{
    public class HomePageNewsViewHolder : RecyclerView.ViewHolder
    {

        [BindView(Resource.Id.roundedNewsTitle)]
        public TextView Title;
        [BindView(Resource.Id.roundedNewsDate)]
        public TextView Date;
        [BindView(Resource.Id.roundedNewsSummary)]
        public TextView Summary;
        [BindView(Resource.Id.roundedNewsProfilePicture)]
        public RoundedImageView Image;
        [BindView(Resource.Id.roundedNewsPrivateIcon)]
        public ImageView Badge;
        [BindView(Resource.Id.bottomLine)]
        public View BottomLine;

        public HomePageNewsViewHolder(View itemView) : base(itemView)
        {
            // Binding also attaches Badge_Click to the roundedNewsPrivateIcon view through its
            // OnClick attribute.
            Cheeseknife.Bind(this, ItemView);
            ItemView.Click += ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            NewsClicked?.Invoke(AdapterPosition);
        }

        [OnClick(Resource.Id.roundedNewsPrivateIcon)]
        private void Badge_Click(object sender, EventArgs e)
        {
            // Passing the holder lets the handler reach Badge and the other bound views without
            // looking them up again.
            NewsBadgeClicked?.Invoke(AdapterPosition, this);
        }

        public delegate void NewsClickedHandler(int position);
        public delegate void NewsBadgeClickedHandler(int position, HomePageNewsViewHolder holder);
        public event NewsClickedHandler NewsClicked;
        public event NewsBadgeClickedHandler NewsBadgeClicked;
    }
}
