/*
 * Binds external news items to RecyclerView rows with a title, summary, date, category label and
 * remote image, and relays row taps as positions through NewsClicked. The adapter only reads the
 * collection it is given, so callers must resolve a clicked position against that same collection.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.External;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;
using Com.Bumptech.Glide;

namespace ValvoZo.Droid.UI.Adapter.External
{
    public class ExternalNewsAdapter : RecyclerView.Adapter
    {
        private CustomObservableCollection<ExternalNews> _news;

        public ExternalNewsAdapter(CustomObservableCollection<ExternalNews> news)
        {
            _news = news;
        }

        public override int ItemCount
        {
            get { return _news.Count; }
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ExternalNews news = _news[position];
            NewsViewHolder newsViewHolder = holder as NewsViewHolder;
            newsViewHolder.Title.Text = news.Title;
            newsViewHolder.Description.Text = news.Summary;
            newsViewHolder.Date.Text = DateUtils.Format(news.CreationDate);
            // The category is the same on every row: it is the NEWS translation passed through
            // StringUtils.FirstCharToUpper, not a value taken from the item.
            newsViewHolder.Category.Text = StringUtils.FirstCharToUpper(Translation.Instance.Translations["NEWS"]);
            // Glide loads the image asynchronously into the recycled ImageView. Because the
            // request uses Application.Context, it is not tied to an activity's lifecycle.
            Glide.With(Application.Context).Load(news.Image).Into(newsViewHolder.Image);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.external_news_item, parent, false);
            NewsViewHolder viewHolder = new NewsViewHolder(itemView);
            viewHolder.NewsClicked += OnNewsClick;
            return viewHolder;
        }

        private void OnNewsClick(int position)
        {
            NewsClicked?.Invoke(position);
        }

        public delegate void NewsClickedHandler(int position);
        public event NewsClickedHandler NewsClicked;
    }
}
