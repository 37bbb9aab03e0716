/*
 * Shows the recipients of a feedback request, where each entry is either a User or a plain email
 * string. OnBindViewHolder hands each item to BindUser. For a User, BindUser shows the photo and
 * full name; otherwise it shows only the text and hides the photo. The constructor subscribes to
 * the collection so adds and removals redraw the list. Each row's remove action is forwarded as a
 * position through RemoveClick, and the listener does the actual removal.
 */
using System.Collections.Specialized;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using GalaSoft.MvvmLight.Helpers;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.RequestFeedback;
using ValvoZo.Shared.Entities.Model.User;
using Java.Util;
using ValvoZo.Shared.Utils;
using Android.Support.V7.Widget;

namespace ValvoZo.Droid.UI.Adapter.RequestFeedback
{
    public class FeedbackRequestMadeToUserAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Holds a mix of User objects and email strings. Any other type makes BindUser's string
        /// cast throw.
        /// </summary>
        CustomObservableCollection<object> _users;

        public event FeedbackRequestMadeToUserViewHolder.RemoveClickedHandler RemoveClick;

        public FeedbackRequestMadeToUserAdapter(CustomObservableCollection<object> users)
        {
            _users = users;
            _users.CollectionChanged += Users_CollectionChanged;
        }

        public override int ItemCount => _users.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            object user = _users[position];
            FeedbackRequestMadeToUserViewHolder holder = viewHolder as FeedbackRequestMadeToUserViewHolder;

            BindUser(holder, user, position);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return CreateUserViewHolder(parent);
        }

        FeedbackRequestMadeToUserViewHolder CreateUserViewHolder(ViewGroup parent)
        {
            FeedbackRequestMadeToUserViewHolder holder = new FeedbackRequestMadeToUserViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_feedback_made_to_user_unit, parent, false));
            holder.RemoveClicked += Holder_RemoveClicked;

            return holder;
        }

        void BindUser(FeedbackRequestMadeToUserViewHolder holder, object obj, int position)
        {
            if (obj is User)
            {
                User user = (User)obj;

                // Visibility is restored here because this holder may last have shown an email row
                // with its image gone.
                holder.UserImage.Visibility = ViewStates.Visible;

                GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, user.Image, holder.UserImage);
                holder.UserName.Text = user.FirstName + " " + user.LastName;
            }
            else
            {
                string email = (string)obj;

                holder.UserName.Text = email;
                holder.UserImage.Visibility = ViewStates.Gone;
            }
        }
        void Holder_RemoveClicked(int position)
        {
            RemoveClick?.Invoke(position);
        }

        void Users_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

    }
}
