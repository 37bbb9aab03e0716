/*
 * Binds external job offers to RecyclerView rows that show the title, location and creation date.
 * JobClicked forwards only the row position, not the job, so subscribers must index the same
 * collection themselves.
 */
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Droid.UI.Adapter.ViewHolder.External;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.External
{
    public class ExternalJobAdapter : RecyclerView.Adapter
    {
        private readonly CustomObservableCollection<ExternalJob> _jobs;

        public ExternalJobAdapter(CustomObservableCollection<ExternalJob> jobs)
        {
            _jobs = jobs;
        }

        public override int ItemCount
        {
            get { return _jobs.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ExternalJob job = _jobs[position];
            JobViewHolder jobViewHolder = holder as JobViewHolder;
            jobViewHolder.JobName.Text = job.Title;

            // When the location is null or empty, only the country is shown. For example, location
            // "Lyon" with country "France" shows "Lyon, France", and no location shows "France".
            jobViewHolder.Location.Text = !string.IsNullOrEmpty(job.Location) ? $"{job.Location}, {job.Country}" : job.Country;

            jobViewHolder.Date.Text = DateUtils.Format(job.CreationDate);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.external_job_item, parent, false);
            JobViewHolder viewHolder = new JobViewHolder(itemView);
            // The handler is wired once per created holder, and the holder already drops taps that
            // have no adapter position.
            viewHolder.JobClicked += OnJobClick;
            return viewHolder;
        }

        public delegate void JobClickedHandler(int pos);
        public event JobClickedHandler JobClicked;

        private void OnJobClick(int position)
        {
            JobClicked?.Invoke(position);
        }
    }
}
