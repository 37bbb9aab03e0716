/*
 * Lists the view model's ManagedPeoples in a vertical RecyclerView under a translated description.
 * Whenever the view model reports a ManagedPeoples change, a new adapter is bound to the list.
 * Tapping a row hands its position to the view model and swaps in DirectTeamHomeAccountFragment on
 * the back stack. The row-tap handler is detached and reattached with the view's event
 * subscriptions whenever an adapter exists.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Adapter;
using ValvoZo.Droid.UI.Adapter.DirectTeam;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;
using static Android.Widget.RadioGroup;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.DirectTeam
{
    public class DirectTeamFragment : BaseFragment<DirectTeamViewModel>
    {
        private TextView _description;
        private RecyclerView _recyclerView;
        private DirectTeamPeoplesManagedAdapter _managedPeopleAdapter;

        protected override int LayoutId => Resource.Layout.direct_team_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _description = view.FindViewById<TextView>(Resource.Id.description);
            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.managedPeopleList);

            _recyclerView.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            // Scrolling is left to the enclosing layout rather than the list handling nested
            // scrolling itself.
            _recyclerView.NestedScrollingEnabled = false;

            _description.Text = Translation.Instance.Translations["MOBILE_DIRECT_TEAM_LIST_OF_PEOPLE_DESCRIPTION"];
            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(ViewModel.ManagedPeoples):
                    // Each ManagedPeoples change builds a fresh adapter from the current list and
                    // attaches the tap handler here, because SubscribeToViewEvents only reaches an
                    // adapter that already exists when it runs.
                    _managedPeopleAdapter = new DirectTeamPeoplesManagedAdapter(ViewModel.ManagedPeoples);
                    _recyclerView.SetAdapter(_managedPeopleAdapter);
                    _managedPeopleAdapter.DirectTeamPeopleClicked += ManagedPeopleAdapter_DirectTeamPeopleClicked;
                    break;
                default:
                    break;
            }
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            // No adapter exists until ManagedPeoples has been raised once, hence the null check.
            if (_managedPeopleAdapter != null)
            {
                _managedPeopleAdapter.DirectTeamPeopleClicked -= ManagedPeopleAdapter_DirectTeamPeopleClicked;
            }
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            if (_managedPeopleAdapter != null)
            {
                _managedPeopleAdapter.DirectTeamPeopleClicked += ManagedPeopleAdapter_DirectTeamPeopleClicked;
            }
        }

        private void ManagedPeopleAdapter_DirectTeamPeopleClicked(int position)
        {
            // The view model records the tapped position before the profile fragment is created.
            // That fragment replaces the main layout and is pushed under its own tag, so Back
            // returns to this list.
            ViewModel.PeopleClick(position);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.mainLayout, new DirectTeamHomeAccountFragment(), "DirectTeamHomeAccountFragment");
            transaction.AddToBackStack("DirectTeamHomeAccountFragment");
            transaction.Commit();
        }
    }
}
