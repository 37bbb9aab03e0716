/*
 * Sizes the pager's height to one child: OnMeasure measures the child at the stored index, and
 * ReMeasureCurrentPage changes that index and requests layout.
 */
using System;

using Android.Util;
using Android.Views;
using Android.Content;

namespace ValvoZo.Droid.UI.Components
{
    public class WrapContentViewPager : CustomViewPager
    {
        /// <summary>
        /// Starts at 0, so the first child sets the height until ReMeasureCurrentPage runs.
        /// </summary>
        private int mCurrentPagePosition;

        public WrapContentViewPager(Context context) : base(context)
        {
        }

        public WrapContentViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected WrapContentViewPager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            try
            {
                Android.Views.View view = GetChildAt(mCurrentPagePosition);
                if (view != null)
                {
                    view.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                    heightMeasureSpec = MeasureSpec.MakeMeasureSpec(view.MeasuredHeight, MeasureSpecMode.Exactly);
                }
            }
            catch (Exception e)
            {
                // Ignore
            }

            // With no child at the index, or on an exception, the original height spec is kept.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        public void ReMeasureCurrentPage(int position)
        {
            mCurrentPagePosition = position;
            RequestLayout();
        }
    }
}
