/*
 * Feeds a RecyclerView of the latest News items, each row showing the photo, a tag overlay, the
 * date, the description and the title. The constructor subscribes to the collection's
 * CollectionChanged, so any add, remove or reset redraws the whole list through
 * NotifyDataSetChanged. Row clicks come from HomePageLatestNewsViewHolder as positions and pass
 * unchanged through NewsClicked, so listeners look up the item themselves.
 */
using System.Collections.Specialized;
using Android.Support.V7.Widget;
using Android.Views;
using Com.Bumptech.Glide;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Home;
using ValvoZo.Shared.Entities.Model.News;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Home
{
    public class HomePageLatestNewsAdapter : RecyclerView.Adapter
    {
        CustomObservableCollection<News> _news;
        public event HomePageLatestNewsViewHolder.NewsClickedHandler NewsClicked;

        public HomePageLatestNewsAdapter(CustomObservableCollection<News> news)
        {
            this._news = news;
            _news.CollectionChanged += News_CollectionChanged;
        }

        public override int ItemCount => _news.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            HomePageLatestNewsViewHolder holder = viewHolder as HomePageLatestNewsViewHolder;
            var news = _news[position];
            // Images load through Glide with the application context, so the requests are tied to
            // the application's lifecycle and not to any activity's.
            Glide.With(Android.App.Application.Context).Load(news.Photo).Into(holder.Image);
            Glide.With(Android.App.Application.Context).Load(Resource.Drawable.home_news_tag).Into(holder.Mask);
            holder.Date.Text = news.DateCreation.Format();
            holder.Summary.Text = news.Description;
            holder.Title.Text = news.Title;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_homepage_latest_news_unit, parent, false);
            HomePageLatestNewsViewHolder vh = new HomePageLatestNewsViewHolder(itemView);
            vh.NewsClicked += Holder_NewsClicked;

            return vh;
        }

        void Holder_NewsClicked(int position)
        {
            NewsClicked?.Invoke(position);
        }

        void News_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Redraws every row rather than the changed range, whatever kind of change occurred.
            NotifyDataSetChanged();
        }
    }
}
