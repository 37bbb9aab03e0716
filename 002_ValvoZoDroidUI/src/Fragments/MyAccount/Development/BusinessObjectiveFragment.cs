/*
 * Shows a person's business objectives, either for a direct-team member or for one's own profile,
 * under a row of year tabs. Once the view model reports that objectives have loaded, both tab
 * views get the same year list and the objective list is rebuilt from the view model. The tab row
 * sits in the scrolling account header, and a second copy is pinned under the top header. That
 * copy appears once the scroll passes the header tab's position, and the two swap selected index
 * and horizontal offset so they stay in step. Tapping an objective records it in the view model
 * and opens the detail fragment on the back stack.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Support.V7.Widget;
using CheeseBind;
using Android.Support.V4.Content;
using Android.Support.V4.Widget;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Graphics;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.ViewModel;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.UI.Components.Development;
using ValvoZo.Droid.UI.Fragments.MyAccount.Objective;
using ValvoZo.Droid.Utils;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Development
{
    using Objective = ValvoZo.Shared.Entities.Model.Objective.Objective;

    public class BusinessObjectiveFragment : BaseFragment<BusinessObjectivesViewModel>
    {
        #region Binded Views

        [BindView(Resource.Id.header)]
        ComponentTopHeader _headerComponent;

        [BindView(Resource.Id.contentScrollView)]
        NestedScrollView _scrollView;

        [BindView(Resource.Id.includeStickyTab)]
        ComponentAccountHeaderStickyTab _stickyTabComponent;

        [BindView(Resource.Id.componentDevelopmentObjective)]
        ComponentDevelopmentObjective _componentBusinessObjective;

        [BindView(Resource.Id.accountHeader)]
        AccountHeader _accountHeader;

        #endregion


        #region Variables

        /// <summary>
        /// Scroll offset at which the header's tab row reaches the bottom of the top header; null
        /// means not measured yet. Example: tab container at screen Y 600, header height 150,
        /// status bar 60 gives 390, so the pinned tab shows once ScrollY exceeds 390.
        /// </summary>
        private int? _stickyTabContainerHeight = null;
        private bool _noObjective = true;
        ConfirmDoneObjectiveDialog _confirmDoneObjectiveDialog;
        ConfirmDoneObjectiveWithReasonDialog _confirmDoneObjectiveWithReasonDialog;
        AddObjectiveDialog _addObjectiveDialog;
        AddObjectiveDialog _editObjectiveDialog;
        DeclineObjectiveDialog _declineObjectiveDialog;

        #endregion

        protected override int LayoutId => Resource.Layout.fragment_business_objective;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Cheeseknife.Bind(this, view);
            _componentBusinessObjective.Visibility = ViewStates.Visible;

            // Both branches set the same pages and colors; only the back title differs, using the
            // direct-team member's full name here and the translated profile label otherwise.
            if (ViewModel.AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
            {
                _accountHeader.SetPage(ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage);
                _stickyTabComponent.SetPage(ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage);

                _headerComponent.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.primaryColor)));
                _headerComponent.SetBackTitle(ViewModel.CurrentUserDirectTeam.FirstName + " " + ViewModel.CurrentUserDirectTeam.LastName);
                _headerComponent.SetBackTitleColor(ColorHelper.White);
                _headerComponent.SetTintBackImage(ColorHelper.White);
            }
            else
            {
                _accountHeader.SetPage(ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage);
                _stickyTabComponent.SetPage(ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage);

                _headerComponent.SetBackgroundColor(new Color(ContextCompat.GetColor(Context, Resource.Color.primaryColor)));
                _headerComponent.SetBackTitle(Translation.Instance.Translations["MOBILE_PROFILE"]);
                _headerComponent.SetBackTitleColor(ColorHelper.White);
                _headerComponent.SetTintBackImage(ColorHelper.White);
            }

            _headerComponent.HideMoreContainer();

            // Until objectives load, the add control is hidden and the none list is made visible.
            _componentBusinessObjective.SetVisibilityAddObjective(false);
            _componentBusinessObjective.SetVisibilityNoneList(true);

            _componentBusinessObjective.Visibility = ViewStates.Visible;

            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                // Only the load flag is handled; a false value, set before opening a detail
                // screen, leaves the current list in place.
                case nameof(ViewModel.GetObjectivesSuccess):
                    if (ViewModel.GetObjectivesSuccess)
                    {
                        SetListOfYears();
                        // OnSwitchEvent does not use its position argument; the list always comes
                        // from ViewModel.ObjectivesNone.
                        OnSwitchEvent(0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Raised by the header tab and by the pinned tab alike, so a year picked in either one
        /// updates the view model and rebuilds the list.
        /// </summary>
        private void OnPageChanged(int position)
        {
            ViewModel.UpdateTab(position);
            OnSwitchEvent(position);
        }

        private void OnSwitchEvent(int position)
        {
            // A new adapter is built on every call, wrapping ViewModel.ObjectivesNone in a new
            // CustomObservableCollection, so the click handler below must be attached to each new
            // instance.
            _componentBusinessObjective.NoneObjectiveAdapter = new DevelopmentObjectiveAdapter(new CustomObservableCollection<Objective>(ViewModel.ObjectivesNone));

            _componentBusinessObjective.NoneRecyclerView.SetAdapter(_componentBusinessObjective.NoneObjectiveAdapter);

            _componentBusinessObjective.NoneObjectiveAdapter.ObjectiveClicked += NoneObjectiveAdapter_ObjectiveClicked;

            _componentBusinessObjective.NoneObjectiveAdapter.NotifyDataSetChanged();

            _componentBusinessObjective.SetNoObjective(false);
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _headerComponent.BackButtonClicked += BackContainer_Click;

            _accountHeader.MenuClicked += OnPageChanged;
            _stickyTabComponent.MenuClicked += OnPageChanged;

            _scrollView.ScrollChange += ScrollView_ScrollChange;
            _stickyTabComponent.LayoutChange += StickyTabComponent_LayoutChange;

            // The adapter is null until objectives have loaded once; after that, a later
            // subscription pass reattaches the click handler to the current adapter.
            if (_componentBusinessObjective.NoneObjectiveAdapter != null)
            {
                _componentBusinessObjective.NoneObjectiveAdapter.ObjectiveClicked += NoneObjectiveAdapter_ObjectiveClicked;
            }
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _headerComponent.BackButtonClicked -= BackContainer_Click;

            _accountHeader.MenuClicked -= OnPageChanged;
            _stickyTabComponent.MenuClicked -= OnPageChanged;

            _scrollView.ScrollChange -= ScrollView_ScrollChange;
            _stickyTabComponent.LayoutChange -= StickyTabComponent_LayoutChange;

            if (_componentBusinessObjective.NoneObjectiveAdapter != null)
            {
                _componentBusinessObjective.NoneObjectiveAdapter.ObjectiveClicked -= NoneObjectiveAdapter_ObjectiveClicked;
            }
        }

        private void SetListOfYears()
        {
            // The same string list goes to both tab views, so a given index names the same year in
            // each, which the index copying during scrolling relies on.
            var yearsSring = ViewModel.Years.Select(y => y.ToString()).ToList();

            _accountHeader.Tab.SetMenuList(yearsSring, ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage);
            _stickyTabComponent.SetMenuList(yearsSring, ComponentAccountHeaderStickyTab.Page.BusinessObjectivePage);
        }

        void NoneObjectiveAdapter_ObjectiveClicked(long idObjective)
        {
            ViewModel.ClickObjective(idObjective);

            //set value to refresh data
            ViewModel.GetObjectivesSuccess = false;

            //start Detail Objective Screen
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            // The detail fragment replaces this one in the container, and the back-stack entry
            // lets BackContainer_Click or system back return here. Since GetObjectivesSuccess was
            // reset, the next successful load raises the property change again and the list is
            // rebuilt.
            transaction.Replace(Resource.Id.layoutDevelopmentContainer, ObjectiveDetailFragment.NewInstance(Translation.Instance.Translations["BUSINESS_OBJECTIVES"], true, false), nameof(ObjectiveDetailFragment));
            transaction.AddToBackStack(nameof(ObjectiveDetailFragment));
            transaction.Commit();
        }

        void StickyTabComponent_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            // Measurement needs a finished layout, so it runs on layout change rather than in
            // OnCreateView.
            InitStickyTab();
        }

        private void InitStickyTab()
        {
            // Comparisons with a null int? are false, so the explicit null test is what makes an
            // unmeasured value get measured.
            if (_stickyTabContainerHeight <= 0 || _stickyTabContainerHeight == null)
            {
                int[] containerPosition = new int[2];
                _accountHeader.TabContainer.GetLocationOnScreen(containerPosition);

                // The tab container's screen Y, minus the top header and the status bar, is how
                // far the content must scroll before the tab row meets the header.
                _stickyTabContainerHeight = containerPosition[1] - _headerComponent.Height - ViewHelper.GetStatusBarHeight(Resources);

                // Once a value is computed, the handler is removed so later layout passes do not
                // measure again.
                _stickyTabComponent.LayoutChange -= StickyTabComponent_LayoutChange;
            }

            // A negative result means the tab row already sits at or above the header, so the
            // pinned copy stays hidden.
            if (_stickyTabContainerHeight < 0 || _stickyTabContainerHeight == null)
            {
                _stickyTabComponent.Visibility = ViewStates.Invisible;
            }
        }

        private void BackContainer_Click()
        {
            // Pops this fragment off the activity's back stack at once, returning to the previous
            // screen.
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        void ScrollView_ScrollChange(object sender, NestedScrollView.ScrollChangeEventArgs e)
        {
            // Retried here in case the layout pass ran before positions were valid and produced
            // zero.
            if (_stickyTabContainerHeight <= 0 || _stickyTabContainerHeight == null)
            {
                InitStickyTab();
            }

            // Before showing the pinned tab, it takes the header tab's horizontal offset and
            // selected index so the swap looks seamless. A null height makes the comparison false,
            // so nothing is shown before measurement.
            if (e.ScrollY > _stickyTabContainerHeight && _stickyTabComponent.Visibility != ViewStates.Visible && _stickyTabContainerHeight != null)
            {
                _stickyTabComponent.SetOffsetScrollView(_accountHeader.Tab.RecyclerViewScrollX);
                _stickyTabComponent.Visibility = ViewStates.Visible;
                _stickyTabComponent.UpdatePosition(_accountHeader.Tab.CurrentIndexPageSelected);
                _accountHeader.Tab.UpdatePosition(_accountHeader.Tab.CurrentIndexPageSelected);
            }
            else if (e.ScrollY < _stickyTabContainerHeight && _stickyTabComponent.Visibility == ViewStates.Visible)
            {
                // Scrolling back above the threshold copies the pinned tab's selection and offset
                // back to the header tab before hiding it. At exactly the threshold neither branch
                // runs, so the current visibility stays as it is.
                _stickyTabComponent.UpdatePosition(_stickyTabComponent.CurrentIndexPageSelected);
                _accountHeader.Tab.UpdatePosition(_stickyTabComponent.CurrentIndexPageSelected);
                _accountHeader.SetOffsetScrollView(_stickyTabComponent.RecyclerViewScrollX);
                _stickyTabComponent.Visibility = ViewStates.Invisible;
            }
        }
    }
}
