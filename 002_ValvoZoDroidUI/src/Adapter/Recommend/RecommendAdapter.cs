/*
 * Lists users with a photo, a full name and a role-and-grade line in each row. The constructor
 * subscribes to the users collection, so any change redraws the list. A row toggle in
 * RecommendToUserViewHolder reports its position and checked state. Holder_RecommendClicked turns
 * that position into the User and raises UserClicked with both values.
 */
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Utils;
using System.Collections.Specialized;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Recommend;
using Android.Text;

namespace ValvoZo.Droid.UI.Adapter.Recommend
{
    public class RecommendAdapter : RecyclerView.Adapter
    {
        #region Private fields

        private CustomObservableCollection<User> _users;

        #endregion

        #region Events/delegates

        public delegate void UserClickedHandler(User user, bool isChecked);
        public event UserClickedHandler UserClicked;

        #endregion

        #region Public methods

        public RecommendAdapter(CustomObservableCollection<User> users)
        {
            _users = users;
            _users.CollectionChanged += Users_CollectionChanged;
        }

        public override int ItemCount => _users.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var user = _users[position];
            RecommendToUserViewHolder holder = viewHolder as RecommendToUserViewHolder;

            GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, user.Image, holder.Image);
            holder.Name.Text = user.FirstName + " " + user.LastName;
            // Example: role Designer, grade 2 and a GRADE translation of "grade" give "Designer,
            // grade 2".
            holder.Grade.Text = user.Role + ", " + Translation.Instance.Translations["GRADE"] + " " + user.Grade;
            // Reset both ways because holders are reused for other positions.
            holder.BottomLine.Visibility = position == _users.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_recommend_to_user_item, parent, false);
            RecommendToUserViewHolder vh = new RecommendToUserViewHolder(itemView);
            vh.RecommendClicked += Holder_RecommendClicked;

            return vh;
        }

        #endregion

        #region Event methods

        void Holder_RecommendClicked(int position, bool isChecked)
        {
            // The lookup happens at click time, so the event carries whichever user is at that
            // position now. The position must still be a valid index into _users.
            UserClicked?.Invoke(_users[position], isChecked);
        }

        private void Users_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        #endregion
    }
}
