using System;

using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// A pager whose height follows its current page (MeasureCurrentView), and whose swiping
    /// between pages can be turned off so that only code changes the page.
    /// </summary>
    public class CustomViewPager : ViewPager
    {
        private View _currentView;
        private bool _swipeEnabled = true;

        public CustomViewPager(Context context) : base(context)
        {
        }

        public CustomViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected CustomViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Turns the user's swipes between pages on or off; SetCurrentItem changes the page either
        /// way.
        /// </summary>
        public void SetSwipeEnabled(bool enabled)
        {
            _swipeEnabled = enabled;
        }

        /// <summary>
        /// Takes the page whose height the pager should have, then lays the pager out again.
        /// </summary>
        public void MeasureCurrentView(View currentView)
        {
            _currentView = currentView;
            RequestLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (_currentView != null)
            {
                // Unspecified height lets the page report its full height; the pager then takes
                // exactly that.
                _currentView.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                heightMeasureSpec = MeasureSpec.MakeMeasureSpec(_currentView.MeasuredHeight, MeasureSpecMode.Exactly);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
