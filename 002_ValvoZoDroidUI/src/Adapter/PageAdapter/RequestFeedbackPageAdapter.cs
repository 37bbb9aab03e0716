/*
 * Supplies three fixed pages to a PageAdapterBase pager: a RequestFeedbackFragment, a plain
 * Fragment in the middle and a GiveFeedbackFragment. All three are created once in the constructor
 * and returned by index.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using ValvoZo.Droid.UI.Fragments.RequestFeedback;

namespace ValvoZo.Droid.UI.Adapter.PageAdapter
{
    public class RequestFeedbackPageAdapter : PageAdapterBase
    {
        List<Fragment> _fragments;

        public RequestFeedbackPageAdapter(FragmentManager fm) : base(fm)
        {
            _fragments = new List<Fragment>()
            {
                new RequestFeedbackFragment(),
                new Fragment(),
                new GiveFeedbackFragment()
            };
        }

        public override int Count => _fragments.Count;


        public override Fragment GetItem(int position)
        {
            // Position must be 0 to 2, and the same instances are returned on every call.
            return _fragments[position];
        }

        /// <summary>
        /// Empty and without a base call, so any saved pager state passed here is ignored.
        /// </summary>
        public override void RestoreState(Android.OS.IParcelable state, Java.Lang.ClassLoader loader)
        {

        }

    }
}
