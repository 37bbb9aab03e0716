/*
 * Shows each searched term as a row and turns a tap into the term string through
 * TermClickedAdapter. The list passed in is kept as it is, and the adapter raises no change
 * notification itself, so whoever edits it must notify or replace the adapter.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.External;

namespace ValvoZo.Droid.UI.Adapter.External
{
    /// <summary>
    /// Job search history, newest term first as the view model orders it.
    /// </summary>
    public class SearchedTermsAdapter : RecyclerView.Adapter
    {
        private readonly List<string> _terms;

        public SearchedTermsAdapter(List<string> terms)
        {
            _terms = terms;
        }

        public override int ItemCount
        {
            get { return _terms.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as SearchedTermsViewHolder).Term.Text = _terms[position];
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.row_external_job_search, parent, false);
            SearchedTermsViewHolder viewHolder = new SearchedTermsViewHolder(itemView);
            // Each holder reports only the tapped position; the adapter maps it to the term.
            viewHolder.TermClicked += OnTermClick;
            return viewHolder;
        }

        public delegate void TermClickedAdapterHandler(string content);
        /// <summary>
        /// Raised with the tapped term itself rather than its position.
        /// </summary>
        public event TermClickedAdapterHandler TermClickedAdapter;

        private void OnTermClick(int position)
        {
            // The position is looked up in _terms at tap time; position 0 gives the first term in
            // the list.
            TermClickedAdapter?.Invoke(_terms[position]);
        }
    }
}
