/*
 * Looks up the option title view once at creation, so a binder can set its text without further
 * lookups; it raises no events.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.DirectTeam
{
    public class DevelopmentValueOptionViewHolder : RecyclerView.ViewHolder
    {
        #region Properties
        public TextView Title { get; private set; }
        #endregion

        public DevelopmentValueOptionViewHolder(View itemView) : base(itemView)
        {
            Title = ItemView.FindViewById<TextView>(Resource.Id.developmentValueOptionTitle);
        }
    }
}
