/*
 * Fills a RecyclerView of ExternalNews items with image, date, summary and title. It hides the
 * separator on the last row and the badge on every row. The constructor does not subscribe to the
 * collection's change events, so the owner must notify the adapter after changing it. Clicks
 * reported by HomePageNewsViewHolder as positions are forwarded through NewsClicked without
 * mapping to an item.
 */
using System.Collections.Specialized;
using Android.Support.V7.Widget;
using Android.Views;
using Com.Bumptech.Glide;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Home;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Home
{
    public class HomePageNewsAdapter : RecyclerView.Adapter
    {
        CustomObservableCollection<ExternalNews> _news;
        public event HomePageNewsViewHolder.NewsClickedHandler NewsClicked;
        public delegate void NewsBadgeClickedHandler(int position);

        public HomePageNewsAdapter(CustomObservableCollection<ExternalNews> news)
        {
            _news = news;
        }

        public override int ItemCount => _news.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            HomePageNewsViewHolder holder = viewHolder as HomePageNewsViewHolder;
            var news = _news[position];
            Glide.With(Android.App.Application.Context).Load(news.Image).Into(holder.Image);
            holder.Date.Text = news.CreationDate.Format();
            holder.Summary.Text = news.Summary;
            holder.Title.Text = news.Title;
            // Visibility is set both ways because holders are recycled. A holder that once showed
            // the last row must show its line again at another position.
            holder.BottomLine.Visibility = position == _news.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
            // The badge stays hidden for every item, whatever its data.
            holder.Badge.Visibility = ViewStates.Gone;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_homepage_news_item, parent, false);
            HomePageNewsViewHolder vh = new HomePageNewsViewHolder(itemView);
            vh.NewsClicked += Holder_NewsClicked;

            return vh;
        }

        void Holder_NewsClicked(int position)
        {
            NewsClicked?.Invoke(position);
        }

        void News_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }
    }
}
