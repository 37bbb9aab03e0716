/*
 * Holds one searched-term row and raises TermClicked with its adapter position.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.External
{
    public class SearchedTermsViewHolder : RecyclerView.ViewHolder
    {
        public TextView Term { get; private set; }
        public View TermView { get; private set; }

        public SearchedTermsViewHolder(View productView) : base(productView)
        {
            TermView = ItemView.FindViewById<View>(Resource.Id.searched_terms_view);
            Term = ItemView.FindViewById<TextView>(Resource.Id.searched_terms_tv);

            // Only the inner searched_terms_view is clickable, not the whole item view, so taps
            // outside it raise nothing.
            TermView.Click += TermView_Click;
        }

        public delegate void TermClickedHandler(int position);
        public event TermClickedHandler TermClicked;

        private void TermView_Click(object sender, EventArgs e)
        {
            // Taps that arrive while the holder has no adapter position (-1) are ignored.
            if (AdapterPosition != -1)
            {
                TermClicked?.Invoke(AdapterPosition);
            }
        }

    }
}
