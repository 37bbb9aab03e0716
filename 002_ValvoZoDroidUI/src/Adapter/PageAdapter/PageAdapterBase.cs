/*
 * Base for fragment pagers that size a CustomViewPager to the page currently shown. SetPrimaryItem
 * stores the pager and asks it to measure the primary fragment's view whenever the primary
 * position changes. RedrawViewPagerHeight later requests a new layout on that stored pager.
 */
using System;
using Android.Support.V4.App;
using Android.Views;
using ValvoZo.Droid.UI.Components;

namespace ValvoZo.Droid.UI.Adapter.PageAdapter
{
    public abstract class PageAdapterBase : FragmentStatePagerAdapter
    {
        private int _currentPosition = -1;
        private CustomViewPager _pager;

        public PageAdapterBase(FragmentManager fm) : base(fm)
        {
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            base.SetPrimaryItem(container, position, @object);

            // _currentPosition starts at -1, so the first primary page never matches it. It
            // changes only once the fragment's view exists, so a page whose view is not ready yet
            // is measured on a later call.
            if (position != _currentPosition && container is CustomViewPager)
            {
                Fragment fragment = (Fragment)@object;
                _pager = container as CustomViewPager;

                if (fragment != null && fragment.View != null)
                {
                    _currentPosition = position;
                    _pager.MeasureCurrentView(fragment.View);
                }
            }
        }

        /// <summary>
        /// _pager is set only by SetPrimaryItem, so call this after a page has become primary in a
        /// CustomViewPager.
        /// </summary>
        public void RedrawViewPagerHeight()
        {
            _pager.RequestLayout();
        }
    }
}
