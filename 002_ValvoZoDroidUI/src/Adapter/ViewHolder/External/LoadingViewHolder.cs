/*
 * Row shown while more items load; the holder only finds the progress bar and tints its spinner.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ValvoZo.Droid.Utils;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.External
{
    public class LoadingViewHolder : RecyclerView.ViewHolder
    {
        public ProgressBar ProgressBar;

        public LoadingViewHolder(View view) : base(view)
        {
            ProgressBar = view.FindViewById<ProgressBar>(Resource.Id.load_more_pb);
            // SrcIn keeps the drawable's shape and alpha but replaces its colour with OceanBlue.
            ProgressBar.IndeterminateDrawable.SetColorFilter(ColorHelper.OceanBlue, PorterDuff.Mode.SrcIn);
        }
    }
}
