/*
 * Holds one FAQ row, exposing its question text view for binding and raising FaqClicked with the
 * adapter position when the row is tapped, so the list owner can look up the tapped entry.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Faq
{
    public class FaqViewHolder : RecyclerView.ViewHolder
    {
        #region Attributes
        public TextView TxtQuestion;
        
        #endregion

        public FaqViewHolder(View itemView) : base(itemView)
        {
            TxtQuestion = itemView.FindViewById<TextView>(Resource.Id.txtQuestion);

            itemView.Click += ItemViewClick;
        }

        private void ItemViewClick(object sender, EventArgs e)
        {
            FaqClicked?.Invoke(AdapterPosition);
        }

        public delegate void FaqClickedHandler(int position);
        public event FaqClickedHandler FaqClicked;
    }
}
