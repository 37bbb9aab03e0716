/*
 * Shows assessments grouped by an int key, one row per dictionary entry in ascending key order.
 * Each row shows the key as its date text above a nested DevelopmentAssessmentAdapter listing that
 * entry's assessments. Each bind builds a fresh inner adapter, whose edit taps are forwarded to
 * this adapter's EditClickedHandler, while date taps are forwarded as AssessmentClicked with the
 * position the holder reports. Bound holders are kept in a list indexed by position.
 * UpdateListVisibility and UpdateLists use that list, so they reach only rows that have already
 * been bound.
 */
using System.Collections.Generic;
using System.Linq;

using Android.Views;

using Android.Support.V7.Widget;

using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Utils;

using GalaSoft.MvvmLight.Helpers;

using Plugin.CurrentActivity;

namespace ValvoZo.Droid.UI.Adapter.Development
{
    public class DevelopmentAssessmentDateAdapter : RecyclerView.Adapter
    {
        public delegate void AssessmentClickedHandler(int position);

        public event AssessmentClickedHandler AssessmentClicked;
        public delegate void EditButtonClickedHandler(AssessmentUser assessment);

        public event EditButtonClickedHandler EditClickedHandler;

        /// <summary>
        /// SortedDictionary keeps keys ascending, so position n maps to the nth smallest key
        /// through ElementAt. ElementAt walks the entries here, so each lookup takes time in
        /// proportion to the position.
        /// </summary>
        private SortedDictionary<int, List<AssessmentUser>> _values;

        private bool _isDirectTeamPage;

        /// <summary>
        /// Index i holds the holder last bound at position i, or null for a position not yet bound.
        /// </summary>
        private CustomObservableCollection<DevelopmentAssessmentDateViewHolder> _holders = new CustomObservableCollection<DevelopmentAssessmentDateViewHolder>();

        public DevelopmentAssessmentDateAdapter(SortedDictionary<int, List<AssessmentUser>> values, bool isDirectTeamPage)
        {
            _values = values;
            _isDirectTeamPage = isDirectTeamPage;
        }

        public override int ItemCount => _values.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as DevelopmentAssessmentDateViewHolder;
            var value = _values.ElementAt(position);
            holder.Date.Text = value.Key.ToString();
            DevelopmentAssessmentAdapter assessmentAdapter = new DevelopmentAssessmentAdapter(value.Value, _isDirectTeamPage);
            holder.AssessmentRecyclerView.SetAdapter(assessmentAdapter);
            assessmentAdapter.EditClickedHandler += EditClicked;
            holder.AssessmentRecyclerView.SetLayoutManager(new LinearLayoutManager(CrossCurrentActivity.Current.Activity, LinearLayoutManager.Vertical, false));
            holder.AssessmentRecyclerView.NestedScrollingEnabled = false;
            // With recycling off, a holder stored in _holders for a position is not reused for
            // another row.
            holder.IsRecyclable = false;

            // Holders are stored at their bound position, so UpdateListVisibility and UpdateLists
            // find each holder by its position.
            while (_holders.Count <= position)
                _holders.Add(null);
            _holders[position] = holder;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            DevelopmentAssessmentDateViewHolder holder = new DevelopmentAssessmentDateViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.orientation_assessment_date_item, parent, false));

            holder.AssessmentDateClicked += Holder_AssessmentClicked;
            return holder;
        }

        /// <summary>
        /// When sectionsStatus[i] is true, row i's inner list is shown; when false, it is hidden.
        /// Indices with no bound holder, or beyond _holders, are skipped.
        /// </summary>
        public void UpdateListVisibility(CustomObservableCollection<bool> sectionsStatus)
        {
            for (int i = 0; i < sectionsStatus.Count; i++)
            {
                if (i < _holders.Count() && _holders[i] != null)
                    _holders[i].AssessmentRecyclerView.Visibility = sectionsStatus[i] ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        private void Holder_AssessmentClicked(int position)
        {
            AssessmentClicked?.Invoke(position);
        }

        private void EditClicked(AssessmentUser assessment)
        {
            EditClickedHandler?.Invoke(assessment);
        }

        public void UpdateLists(int position, List<AssessmentUser> values)
        {
            // The key at this position is kept and its list replaced. The holder at that position
            // must already be bound, since _holders[position] is used directly.
            _values[_values.ElementAt(position).Key] = values;
            (_holders[position].AssessmentRecyclerView.GetAdapter() as DevelopmentAssessmentAdapter).NotifyDataSetChanged();
        }
    }
}
