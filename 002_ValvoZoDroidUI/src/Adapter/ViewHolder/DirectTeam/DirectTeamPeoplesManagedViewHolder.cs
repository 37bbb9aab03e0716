/*
 * Holds one row of the managed-people list. It looks up the name, role, grade, photo, percentage
 * and notification views once, styles the notification container, and raises
 * DirectTeamPeopleClicked with the adapter position when the row is tapped.
 */
using System;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using ValvoZo.Droid.Utils;
using Plugin.CurrentActivity;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.DirectTeam
{
    public class DirectTeamPeoplesManagedViewHolder : RecyclerView.ViewHolder
    {
        #region Properties
        public TextView Name { get; private set; }
        public TextView Role { get; private set; }
        public TextView Grade { get; private set; }
        public ConstraintLayout Notification { get; private set; }
        public ImageView Photo { get; private set; }
        public TextView NumberOfPourcent { get; private set; }
        public TextView Pourcent { get; private set; }
        public View BottomLine { get; private set; }
        #endregion

        public DirectTeamPeoplesManagedViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.directTeamManagedPersonName);
            Role = ItemView.FindViewById<TextView>(Resource.Id.directTeamManagedPersonRole);
            Grade = ItemView.FindViewById<TextView>(Resource.Id.directTeamManagedPersonGrade);
            Notification = ItemView.FindViewById<ConstraintLayout>(Resource.Id.directTeamManagedPersonNoGradeContainer);
            Photo = ItemView.FindViewById<ImageView>(Resource.Id.directTeamManagedPersonImage);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.bottomLine);
            NumberOfPourcent = ItemView.FindViewById<TextView>(Resource.Id.directTeamManagedPersonNumberTV);
            Pourcent = ItemView.FindViewById<TextView>(Resource.Id.textView34);

            // Takes display metrics from the activity tracked by CrossCurrentActivity, so a
            // current activity must be set when the holder is created; the 8 is passed to
            // SetRoundedBackground as it is.
            Notification.SetRoundedBackground(ColorHelper.SalmonPink, 8, CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics);

            // The percent sign is set once here, so binding only has to fill NumberOfPourcent.
            Pourcent.Text = "%";

            // itemView is the same view as ItemView, so this listens for taps on the whole row.
            itemView.Click += ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            DirectTeamPeopleClicked?.Invoke(AdapterPosition);
        }

        public delegate void DirectTeamPeopleClickedHandler(int position);
        public event DirectTeamPeopleClickedHandler DirectTeamPeopleClicked;
    }
}
