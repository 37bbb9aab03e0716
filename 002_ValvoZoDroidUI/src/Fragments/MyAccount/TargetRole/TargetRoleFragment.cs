/*
 * Shows the user's target role state on the account screen and a list of professional families to
 * choose a new target role from. View-model property changes drive the screen: TargetRoles sets
 * the waiting and current blocks through UpdateTargetRole, ProfessionalFamilyList builds the
 * family adapter, and SectionsStatus expands or collapses families through the adapter. Tapping a
 * pending or accepted role, or a role in the list, records its id in the view model and pushes
 * TargetRoleUpdateFragment onto the back stack in the same container. The back container pops that
 * stack.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using CheeseBind;
using Android.Support.V4.App;
using Android.Views;
using ValvoZo.Droid.Enums;
using ValvoZo.Droid.UI.Adapter.TargetRole;
using ValvoZo.Droid.UI.Components;
using Com.Bumptech.Glide;
using Android.Widget;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.ViewModel;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using static ValvoZo.Droid.Utils.TargetRoleUtils;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.TargetRole
{
    public class TargetRoleFragment : BaseFragment<TargetRoleViewModel>
    {
        //Main Contaienr
        [BindView(Resource.Id.watingChoiceConfirmationContainer)]
        ConstraintLayout _backContainer;

        //Header
        [BindView(Resource.Id.watingChoiceConfirmationHeaderContainer)]
        ConstraintLayout _headerContainer;

        [BindView(Resource.Id.watingChoiceConfirmationTitlePage)]
        TextView _titlePage;

        [BindView(Resource.Id.watingChoiceConfirmationTitlePageBack)]
        TextView _titlePreviousPage;

        [BindView(Resource.Id.watingChoiceConfirmationHeaderImage)]
        ImageView _headerImage;

        //Waiting
        [BindView(Resource.Id.watingParticipationConfirmationContainer)]
        ConstraintLayout _waitingContainer;

        [BindView(Resource.Id.watingParticipationConfirmationComponent)]
        WaitingForApproval _waitingComponent;

        [BindView(Resource.Id.txtTitleTargetRoleWaiting)]
        TextView _waitingTargetRoleName;

        /// <summary>
        /// Shows the pending role's objective count followed by the translated "OBJECTIVES" label;
        /// the current-role block uses the same format.
        /// </summary>
        [BindView(Resource.Id.txtDescriptionTargetRoleWaiting)]
        TextView _waitingTargetRoleNumberOfObjective;

        //Current
        [BindView(Resource.Id.currentTargetRoleContainer)]
        ConstraintLayout _currentTargetRoleContainer;

        [BindView(Resource.Id.txtcurrentTargetRoleTitle)]
        TextView _currentTargetRoleTitle;

        [BindView(Resource.Id.txtTitleTargetRole)]
        TextView _currentTargetRoleName;

        [BindView(Resource.Id.txtDescriptionTargetRole)]
        TextView _currentTargetRoleNumberOfObjective;

        /// <summary>
        /// Tap target for the accepted role; it is shown only by ShowCurrentTargetRole, not by
        /// ShowNoTargetRole, so the "select a role" state has nothing to tap.
        /// </summary>
        [BindView(Resource.Id.currentTargetRoleInformationsContainer)]
        ConstraintLayout _currentTargetRoleInformationsContainer;

        //RecyclerView
        [BindView(Resource.Id.listChoiceConfirmation)]
        RecyclerView _rvTargetRoleFamilies;

        /// <summary>
        /// Null until the view model raises ProfessionalFamilyList; the subscribe, unsubscribe and
        /// SectionsStatus handlers check for null before using it.
        /// </summary>
        TargetRoleFamilyAdapter _familyAdapter;


        protected override int LayoutId => Resource.Layout.FragmentTargetRole;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Fills every [BindView] field from the inflated view; it must run before any bound
            // field is touched. OnDestroyView undoes it with Cheeseknife.Reset.
            Cheeseknife.Bind(this, view);

            SetTranslationLabels();

            _rvTargetRoleFamilies.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            // Scrolling is handed to the enclosing scroll container, so the list scrolls together
            // with the header and the role blocks.
            _rvTargetRoleFamilies.NestedScrollingEnabled = false;


            // In the direct-team flow the back label is the page name passed through NewInstance
            // (an empty string if the key is absent, and null if the fragment has no arguments);
            // otherwise it is the translated profile label.
            if (ViewModel.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                _titlePreviousPage.Text = Arguments?.GetString("previouspagename", "");
            }
            else
            {
                _titlePreviousPage.Text = Translation.Instance.Translations["MOBILE_PROFILE"];
            }

            // Role data may already be loaded when the view is recreated; if it is still null, the
            // TargetRoles property change fills the blocks later.
            if (ViewModel.TargetRoles != null)
            {
                UpdateTargetRole(ViewModel.TargetRoles);
            }

            Glide.With(this).Load(Resource.Drawable.account_header).Into(_headerImage);

            return view;
        }

        //Creates a target Role fragment with the previous page name parmater
        public static TargetRoleFragment NewInstance(string previousPageName)
        {
            // The name is stored in the Arguments bundle rather than a field so that the key
            // "previouspagename" can be read back in OnCreateView.
            var instance = new TargetRoleFragment();

            var arguments = new Bundle();
            arguments.PutString("previouspagename", previousPageName);
            instance.Arguments = arguments;

            return instance;
        }

        private void SetTranslationLabels()
        {
            _titlePage.Text = Translation.Instance.Translations["ROLE_TITLE"];
        }


        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                // Builds a fresh adapter over the list's Result on every change and wires both
                // click events to it; the old adapter instance is simply replaced.
                case (nameof(TargetRoleViewModel.ProfessionalFamilyList)):
                    _familyAdapter = new TargetRoleFamilyAdapter(ViewModel.ProfessionalFamilyList.Result);
                    _familyAdapter.TargetRoleFamilyClicked += Adapter_TargetRoleFamilyClicked;
                    _familyAdapter.TargetRoleClicked += Adapter_TargetRoleClicked;
                    _rvTargetRoleFamilies.SetAdapter(_familyAdapter);
                    break;
                case (nameof(TargetRoleViewModel.TargetRoles)):
                    UpdateTargetRole(ViewModel.TargetRoles);
                    break;
                // Removing the handler before adding it keeps exactly one subscription when the
                // view model raises SectionsStatus more than once for the same collection.
                case (nameof(TargetRoleViewModel.SectionsStatus)):
                    ViewModel.SectionsStatus.CollectionChanged -= SectionStatus_CollectionChanged;
                    ViewModel.SectionsStatus.CollectionChanged += SectionStatus_CollectionChanged;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Classifies the list once, then shows the blocks: PendingAndAccepted shows both the
        /// waiting and current blocks, OnePending shows only waiting, OneAccepted shows only
        /// current, and NoTargetRole shows the selection prompt. This method only makes blocks
        /// visible; it never hides one.
        /// </summary>
        private void UpdateTargetRole(List<ValvoZo.Shared.Entities.Model.TargetRole.TargetRole> targetRoles)
        {
            TargetRoleCaseEnum caseEnum = GetTargetRoleCase(targetRoles);
            bool isOnePending = (caseEnum == TargetRoleCaseEnum.OnePending);
            bool isOneAccepted = (caseEnum == TargetRoleCaseEnum.OneAccepted);
            bool isPendingAndAccepted = (caseEnum == TargetRoleCaseEnum.PendingAndAccepted);
            bool hasNoTargetRole = (caseEnum == TargetRoleCaseEnum.NoTargetRole);

            if (isOnePending || isPendingAndAccepted)
            {
                ShowWaitingTargetRole(TargetRoleUtils.GetPendingTargetRole(targetRoles));
            }
            if (isOneAccepted || isPendingAndAccepted)
            {
                ShowCurrentTargetRole(TargetRoleUtils.GetAcceptedTargetRole(targetRoles));
            }
            if (hasNoTargetRole)
            {
                ShowNoTargetRole();
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            Cheeseknife.Reset(this);
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backContainer.Click += BackContainer_Click;
            _currentTargetRoleInformationsContainer.Click += CurrentTargetRoleContainer_Click;
            _waitingContainer.Click += WaitingContainer_Click;
            if (_familyAdapter != null)
            {
                _familyAdapter.TargetRoleFamilyClicked += Adapter_TargetRoleFamilyClicked;
            }
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backContainer.Click -= BackContainer_Click;
            _currentTargetRoleInformationsContainer.Click -= CurrentTargetRoleContainer_Click;
            _waitingContainer.Click -= WaitingContainer_Click;
            if (_familyAdapter != null)
            {
                _familyAdapter.TargetRoleFamilyClicked -= Adapter_TargetRoleFamilyClicked;
            }
        }

        /// <summary>
        /// Any add, remove or replace in SectionsStatus pushes the whole collection to the adapter,
        /// which updates which families show their roles.
        /// </summary>
        private void SectionStatus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_familyAdapter != null)
            {
                _familyAdapter.UpdateListVisibility(ViewModel.SectionsStatus);
            }
        }


        /// <summary>
        /// The adapter reports the tapped family's position; the view model updates the matching
        /// section, which feeds back through SectionStatus_CollectionChanged.
        /// </summary>
        private void Adapter_TargetRoleFamilyClicked(int position)
        {
            ViewModel.UpdateSection(position);
        }

        /// <summary>
        /// Recomputes the case from the current TargetRoles, so a tap opens the accepted role only
        /// when one exists at tap time.
        /// </summary>
        private void CurrentTargetRoleContainer_Click(object sender, EventArgs e)
        {
            TargetRoleCaseEnum caseEnum = GetTargetRoleCase(ViewModel.TargetRoles);
            bool isOneAccepted = (caseEnum == TargetRoleCaseEnum.OneAccepted);
            bool isPendingAndAccepted = (caseEnum == TargetRoleCaseEnum.PendingAndAccepted);

            if (isOneAccepted || isPendingAndAccepted)
            {
                ClickOnTargetRole(TargetRoleUtils.GetAcceptedTargetRole(ViewModel.TargetRoles));
            }
        }

        private void Adapter_TargetRoleClicked(ValvoZo.Shared.Entities.Model.TargetRole.TargetRole targetRole)
        {
            ClickOnTargetRole(targetRole);
        }


        private void WaitingContainer_Click(object sender, EventArgs e)
        {
            TargetRoleCaseEnum caseEnum = GetTargetRoleCase(ViewModel.TargetRoles);
            bool isOnePending = (caseEnum == TargetRoleCaseEnum.OnePending);
            bool isPendingAndAccepted = (caseEnum == TargetRoleCaseEnum.PendingAndAccepted);

            if (isOnePending || isPendingAndAccepted)
            {
                ClickOnTargetRole(TargetRoleUtils.GetPendingTargetRole(ViewModel.TargetRoles));
            }
        }

        /// <summary>
        /// Passes the id to the view model first, then replaces the account content container with
        /// the detail page under the tag "TargetRoleUpdateFragment". Adding it to the back stack
        /// lets PopBackStack on the detail page return here.
        /// </summary>
        private void ClickOnTargetRole(ValvoZo.Shared.Entities.Model.TargetRole.TargetRole targetRole)
        {
            ViewModel.ClickTargetRole(targetRole.Id);
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.accountContentContainer, new TargetRoleUpdateFragment(), "TargetRoleUpdateFragment");
            transaction.AddToBackStack("TargetRoleUpdateFragment");
            transaction.Commit();
        }

        /// <summary>
        /// Pops the top back-stack entry, going back to whichever page pushed this one.
        /// </summary>
        private void BackContainer_Click(object sender, EventArgs e)
        {
            Activity.SupportFragmentManager.PopBackStack();
        }

        private void ShowCurrentTargetRole(ValvoZo.Shared.Entities.Model.TargetRole.TargetRole targetRole)
        {
            _currentTargetRoleContainer.Visibility = ViewStates.Visible;
            _currentTargetRoleInformationsContainer.Visibility = ViewStates.Visible;
            _currentTargetRoleTitle.Text = Translation.Instance.Translations["CURRENT_TARGET_ROLE"];
            _currentTargetRoleName.Text = targetRole.Name;
            _currentTargetRoleNumberOfObjective.Text = $"{targetRole.NbOjectives} {Translation.Instance.Translations["OBJECTIVES"]}";
        }

        /// <summary>
        /// In the direct-team flow nothing is shown when there is no target role; elsewhere the
        /// current block is reused with the "select" title and no name or count.
        /// </summary>
        private void ShowNoTargetRole()
        {
            if (ViewModel.AccountView != AccountViewTypeEnum.DirectTeam)
            {
                _currentTargetRoleContainer.Visibility = ViewStates.Visible;
                _currentTargetRoleTitle.Text = Translation.Instance.Translations["TARGET_ROLE_SELECT"];
            }
        }

        private void ShowWaitingTargetRole(ValvoZo.Shared.Entities.Model.TargetRole.TargetRole targetRole)
        {
            _waitingContainer.Visibility = ViewStates.Visible;
            _waitingTargetRoleName.Text = targetRole.Name;
            _waitingTargetRoleNumberOfObjective.Text = $"{targetRole.NbOjectives} {Translation.Instance.Translations["OBJECTIVES"]}";
            // The badge count is always set to 0 here; the waiting component gets only the remind
            // button label, not a title.
            _waitingComponent.SetNotificationNumber(0);
            _waitingComponent.SetRemindButtonTitle(Translation.Instance.Translations["REMIND"]);
        }
    }
}
