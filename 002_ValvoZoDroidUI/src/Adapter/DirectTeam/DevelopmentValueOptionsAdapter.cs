/*
 * Feeds a RecyclerView with one row per AssessmentOption, inflating row_dv_option for each new
 * holder and writing the option's Label into its Title on each bind. The collection is read live
 * through ItemCount and the indexer. The adapter does not subscribe to the collection's changes,
 * so edits only show once the owner calls a RecyclerView notify method.
 */
using Android.Support.V7.Widget;
using ValvoZo.Droid.UI.Adapter.ViewHolder.DirectTeam;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Utils;
namespace ValvoZo.Droid.UI.Adapter.DirectTeam
{
    public class DevelopmentValueOptionsAdapter : RecyclerView.Adapter
    {
        private CustomObservableCollection<AssessmentOption> _options;
        public DevelopmentValueOptionsAdapter(CustomObservableCollection<AssessmentOption> options)
        {
            _options = options;
        }

        public override int ItemCount => _options.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var evholder = viewHolder as DevelopmentValueOptionViewHolder;
            var item = _options[position];
            evholder.Title.Text = item.Label;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            return new DevelopmentValueOptionViewHolder(Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_dv_option, parent, false));
        }
    }
}
