using Android.Content;
using Android.Util;
using Android.Widget;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Progress bar of the account header whose filled part is clipped to a percentage.
    /// </summary>
    public class ProgressBarView : ProgressBar
    {
        public ProgressBarView(Context context) : base(context)
        {
        }

        public ProgressBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Fills the bar up to percentage (0 to 100).
        /// </summary>
        public void SetClipping(int percentage)
        {
            Progress = percentage;
        }
    }
}
