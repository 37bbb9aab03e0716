/*
 * Shows external news as a vertical list and opens a news detail screen when an item is tapped.
 * Each time the view model reports a News change, a fresh adapter is built over the collection and
 * its click event is hooked. The tapped position goes to ClickNews before NewsDetailActivity
 * starts.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Activity.External;
using ValvoZo.Droid.UI.Adapter.External;
using ValvoZo.Shared.ViewModel.External;
using Java.Lang;

namespace ValvoZo.Droid.UI.Fragments.External
{
    public class ExternalNewsFragment : BaseFragment<ExternalNewsViewModel>
    {
        RecyclerView _newsRecyclerView;
        RecyclerView _topNewsRecyclerView;
        ExternalNewsAdapter _externalNewsAdapter;

        protected override int LayoutId => Resource.Layout.FragmentExternalNews;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _newsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewNews);
            _topNewsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewTopNews);
            RecyclerView.LayoutManager linearLayout = new LinearLayoutManager(Activity);
            _newsRecyclerView.SetLayoutManager(linearLayout);
            // Nested scrolling is off for the news list, so it does not pass scroll deltas to a
            // nested-scrolling parent.
            _newsRecyclerView.NestedScrollingEnabled = false;

            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            if (propertyName == nameof(ViewModel.News))
            {
                _externalNewsAdapter = new ExternalNewsAdapter(ViewModel.News);
                _externalNewsAdapter.NewsClicked += NewsClicked;
                _newsRecyclerView.SetAdapter(_externalNewsAdapter);
            }
        }
        /// <summary>
        /// position indexes ViewModel.News, the collection the current adapter was built from.
        /// </summary>
        private void NewsClicked(int position)
        {
            ViewModel.ClickNews(ViewModel.News[position]);
            Activity.StartActivity(typeof(NewsDetailActivity));
        }

    }
}
