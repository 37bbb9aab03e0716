/*
 * Shows a list of User entries as rows with photo, full name, role, grade and percentage, and
 * passes row taps on to subscribers. OnCreateViewHolder inflates each row and wires the holder's
 * click event to a private relay. OnBindViewHolder fills a row from the shared list at the given
 * position. The list is held by reference, so ItemCount and binding read whatever the list holds
 * at that moment.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.DirectTeam;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Adapter.DirectTeam
{
    public class DirectTeamPeoplesManagedAdapter : RecyclerView.Adapter
    {
        private CustomObservableCollection<User> _managedPeopleList;

        public delegate void DirectTeamPeopleClickedHandler(int position);
        public event DirectTeamPeopleClickedHandler DirectTeamPeopleClicked;

        public DirectTeamPeoplesManagedAdapter(CustomObservableCollection<User> managedPeopleList)
        {
            _managedPeopleList = managedPeopleList;
        }

        public override int ItemCount => _managedPeopleList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            DirectTeamPeoplesManagedViewHolder holder = viewHolder as DirectTeamPeoplesManagedViewHolder;
            User managedPeople = _managedPeopleList[position];

            // Image loading uses the activity reported by CrossCurrentActivity as its context, not
            // the parent view's context.
            GlideUtils.LoadUserImageWithGlide(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, managedPeople.Image, holder.Photo);
            // Names are joined with a single space, so an empty last name leaves a trailing space.
            holder.Name.Text = managedPeople.FirstName +" "+ managedPeople.LastName;
            holder.Role.Text = managedPeople.Role;
            // The grade is prefixed with the GRADE translation, giving the translated word, a
            // space, then the grade value.
            holder.Grade.Text = Translation.Instance.Translations["GRADE"] + " " + managedPeople.Grade;
            holder.NumberOfPourcent.Text = managedPeople.CurrentPercentage.ToString();
            // Hides the divider only under the final row: with three users, position 2 gets Gone
            // and positions 0 and 1 keep it.
            holder.BottomLine.Visibility = position == _managedPeopleList.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            DirectTeamPeoplesManagedViewHolder holder = new DirectTeamPeoplesManagedViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_management_manger_people, parent, false));
            holder.DirectTeamPeopleClicked += Holder_DirectTeamPeopleClicked;
            return holder;
        }

        private void Holder_DirectTeamPeopleClicked(int position)
        {
            // Only the index is forwarded, so subscribers look up the user in the same list
            // themselves.
            DirectTeamPeopleClicked?.Invoke(position);
        }
    }
}
