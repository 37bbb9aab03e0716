/*
 * Shows the comments on an objective in a RecyclerView. Each row has the content, an
 * HTML-formatted author line, the date, the author's image and, when a status is set, a coloured
 * status label. The constructor subscribes to the comments collection, so every change redraws the
 * list. Clicks from ObjectiveCommentViewHolder arrive as positions and leave unchanged through
 * CommentClicked.
 */
using System.Collections.Specialized;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Objective;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Objective
{
    public class ObjectiveCommentsAdapter : RecyclerView.Adapter
    {
        public delegate void CommentClickedHandler(int position);
        public event CommentClickedHandler CommentClicked;

        CustomObservableCollection<Comment> _comments;

        public ObjectiveCommentsAdapter(CustomObservableCollection<Comment> comments)
        {
            this._comments = comments;
            _comments.CollectionChanged += CommentsCollectionChanged;
        }

        public override int ItemCount => _comments.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            Comment comment = _comments[position];
            ObjectiveCommentViewHolder holder = viewHolder as ObjectiveCommentViewHolder;

            holder.Content.Text = comment.Content;
            // Built as HTML so that only the name is bold: the COMMENT_BY translation, a space,
            // then the name in a b tag. With a translation of "By" and author Ana Silva, this
            // renders "By" followed by "Ana Silva" in bold.
            holder.AuthorName.TextFormatted = HtmlUtils.FromHtml(Translation.Instance.Translations["COMMENT_BY"] + " <b>" + comment.Author.FirstName + " " + comment.Author.LastName + "</b>");
            holder.Date.Text = comment.DateCreation.Format();

            GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, comment.Author.Image, holder.AuthorImage);

            // Text and colour come from ObjectiveUtils for each status. The else branch hides the
            // label again, because a recycled holder may still show a previous comment's status.
            if (comment.Status != ObjectiveCommentStatusEnum.NONE)
            {
                holder.StatusText.Visibility = ViewStates.Visible;
                holder.StatusText.Text = ObjectiveUtils.GetCommentObjectiveStatusText(comment.Status, Android.App.Application.Context);
                holder.StatusText.SetTextColor(ObjectiveUtils.GetCommentObjectiveStatusColor(comment.Status, Android.App.Application.Context));
            }
            else
            {
                holder.StatusText.Visibility = ViewStates.Gone;
            }

            // The last row has no separator. Other rows get it back after recycling.
            holder.BottomLine.Visibility = position == _comments.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        void CommentsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_objective_comment_item, parent, false);
            var vh = new ObjectiveCommentViewHolder(itemView);
            vh.CommentClicked += Holder_CommentClicked;

            return vh;
        }

        void Holder_CommentClicked(int position)
        {
            CommentClicked?.Invoke(position);
        }
    }
}
