/*
 * Hosts the account screen's three tabs (my profile, direct team, assignment team) and swaps the
 * matching child fragment into the content container below them. OnCreateView looks up the tab
 * views, loads tab labels, colours and fonts, then opens the tab chosen by the view model's
 * AccountViewType and hides tabs according to the current user's role. Each tab click does the
 * same two steps as the initial switch: HandleBottomBarVisibility restyles the tab strip, then
 * OpenFragment replaces the child fragment. The colour and font fields are shared state that must
 * be loaded before any call to HandleBottomBarVisibility.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Fragments.MyAccount.AssignmentTeam;
using ValvoZo.Droid.UI.Fragments.MyAccount.DirectTeam;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Fragments.MyAccount
{
    public class AccountFragment : BaseFragment<AccountViewModel>
    {
        /// <summary>
        /// Clickable tab containers plus the global top bar that wraps all tabs; RoleManagement
        /// hides these by role.
        /// </summary>
        ConstraintLayout _myAccountContainer, _directTeamContainer, _assignmentTeamContainer, _globalTopBar;
        /// <summary>
        /// Selection indicators under each tab: the profile one is a plain View, the team ones are
        /// ImageViews, and exactly one is made visible at a time.
        /// </summary>
        View _myProfilBar;
        ImageView _directTeamBar, _assignmentTeamBar;
        TextView _myProfilText, _directTeamText, _assignmentTeamText;
        /// <summary>
        /// Colour and typefaces for tab labels; the selected label always gets Color.White and
        /// selectedTabTypeface instead of these unselected values.
        /// </summary>
        Color unSelectedTextColor;
        Typeface unSelectedTabTypeface, selectedTabTypeface;

        protected override int LayoutId => Resource.Layout.AccountFragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Cast to ViewGroup to run the FindViewById lookups below; the result is returned
            // unchanged as the fragment's view.
            var view = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;

            _myAccountContainer = view.FindViewById<ConstraintLayout>(Resource.Id.myProfilContainer);
            _directTeamContainer = view.FindViewById<ConstraintLayout>(Resource.Id.directTeamContainer);
            _assignmentTeamContainer = view.FindViewById<ConstraintLayout>(Resource.Id.assignmentTeamContainer);
            _globalTopBar = view.FindViewById<ConstraintLayout>(Resource.Id.globalTopBar);
            _myProfilBar = view.FindViewById<View>(Resource.Id.myProfilBar);
            _directTeamBar = view.FindViewById<ImageView>(Resource.Id.directTeamBar);
            _assignmentTeamBar = view.FindViewById<ImageView>(Resource.Id.assignmentTeamBar);
            _myProfilText = view.FindViewById<TextView>(Resource.Id.myProfilText);
            _directTeamText = view.FindViewById<TextView>(Resource.Id.directTeamText);
            _assignmentTeamText = view.FindViewById<TextView>(Resource.Id.assignmentTeamText);

            SetTranslationLabels();

            // Loaded before the initial tab switch below, so every call to
            // HandleBottomBarVisibility gets the real colours and fonts.
            unSelectedTextColor = new Color(ContextCompat.GetColor(Context, Resource.Color.account_tab));
            unSelectedTabTypeface = Resources.GetFont(Resource.Font.roboto_regular);
            selectedTabTypeface = Resources.GetFont(Resource.Font.roboto_medium);

            // Restores the tab the view model last recorded, so returning to this screen reopens
            // the same sub-page instead of always the profile.
            switch (ViewModel.AccountViewType)
            {
                case AccountViewTypeEnum.AssignmentTeam:
                    HandleBottomBarVisibility("AssignmentTeam");
                    OpenFragment(new AssignmentTeamFragment());
                    break;
                case AccountViewTypeEnum.DirectTeam:
                    HandleBottomBarVisibility("DirectTeam");
                    OpenFragment(new DirectTeamFragment());
                    break;
                // MyAccount and any other value open the profile page without calling
                // HandleBottomBarVisibility, so the tab strip keeps the styling defined in the
                // layout.
                default:
                    OpenFragment(new MyAccountFragment());
                    break;
            }

            // Applied after the initial tab is opened, so it only hides tab headers; it does not
            // change which child fragment was just shown.
            RoleManagement(ViewModel.CurrentUser.AppRole);

            (Activity as MainActivity)?.UpdateNavigationBar(ViewTypeEnum.Account);

            return view;
        }

        private void SetTranslationLabels()
        {
            _myProfilText.Text = Translation.Instance.Translations["ME"];
            _directTeamText.Text = Translation.Instance.Translations["DIRECT_TEAM"];
            _assignmentTeamText.Text = Translation.Instance.Translations["ASSIGNMENT_TEAM"];
        }

        /// <summary>
        /// Hides at most one element per role: project managers lose the direct team tab, people
        /// managers lose the assignment team tab, plain users lose the whole top bar, and any other
        /// role keeps all three tabs.
        /// </summary>
        private void RoleManagement(UserTypeEnum type)
        {
            switch (type)
            {
                case UserTypeEnum.ROLE_PROJECT_MANAGER:
                    _directTeamContainer.Visibility = ViewStates.Gone;
                    break;
                case UserTypeEnum.ROLE_PEOPLE_MANAGER:
                    _assignmentTeamContainer.Visibility = ViewStates.Gone;
                    break;
                case UserTypeEnum.ROLE_USER:
                    _globalTopBar.Visibility = ViewStates.Gone;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each handler added here is removed in UnsubscribeFromViewEvents with the same method
        /// reference, so the two lists must stay in step or clicks would fire twice after a
        /// resubscribe.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _myAccountContainer.Click += MyProfilButton_Click;
            _directTeamContainer.Click += DirectTeamButton_Click;
            _assignmentTeamContainer.Click += AssignmentTeamButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _myAccountContainer.Click -= MyProfilButton_Click;
            _directTeamContainer.Click -= DirectTeamButton_Click;
            _assignmentTeamContainer.Click -= AssignmentTeamButton_Click;
        }

        void AssignmentTeamButton_Click(object sender, EventArgs e)
        {
            HandleBottomBarVisibility("AssignmentTeam");
            OpenFragment(new AssignmentTeamFragment());
        }

        void DirectTeamButton_Click(object sender, EventArgs e)
        {
            HandleBottomBarVisibility("DirectTeam");
            OpenFragment(new DirectTeamFragment());
        }

        /// <summary>
        /// Of the three tab handlers, only this one records its choice in the view model before
        /// switching, so the next OnCreateView opens the profile tab through the default branch.
        /// </summary>
        void MyProfilButton_Click(object sender, EventArgs e)
        {
            ViewModel.UpdateCurrentView(AccountViewTypeEnum.MyAccount);
            HandleBottomBarVisibility("MyProfil");
            OpenFragment(new MyAccountFragment());
        }

        /// <summary>
        /// Replace removes whatever child is in accountContentContainer and inserts the new one
        /// under the tag "fragment"; the transaction is not added to the back stack, so Back does
        /// not return to the previous tab.
        /// </summary>
        private void OpenFragment(Android.Support.V4.App.Fragment fragment)
        {
            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.accountContentContainer, fragment, "fragment");
            transaction.Commit();
        }

        /// <summary>
        /// Matches exact string keys: "MyProfil", "DirectTeam" and "AssignmentTeam". Any other
        /// string falls to the default branch and leaves every bar, colour and font unchanged. Each
        /// case sets all nine properties, so the result does not depend on the previous selection.
        /// </summary>
        private void HandleBottomBarVisibility(string viewClicked)
        {
            switch (viewClicked)
            {
                case "MyProfil":
                    // Unselected bars use Invisible rather than Gone so they keep their space and
                    // the tab labels do not shift when the selection moves.
                    _myProfilBar.Visibility = ViewStates.Visible;
                    _directTeamBar.Visibility = ViewStates.Invisible;
                    _assignmentTeamBar.Visibility = ViewStates.Invisible;
                    _myProfilText.SetTextColor(Color.White);
                    _directTeamText.SetTextColor(unSelectedTextColor);
                    _assignmentTeamText.SetTextColor(unSelectedTextColor);
                    _myProfilText.Typeface = selectedTabTypeface;
                    _directTeamText.Typeface = unSelectedTabTypeface;
                    _assignmentTeamText.Typeface = unSelectedTabTypeface;
                    break;
                case "DirectTeam":
                    _myProfilBar.Visibility = ViewStates.Invisible;
                    _directTeamBar.Visibility = ViewStates.Visible;
                    _assignmentTeamBar.Visibility = ViewStates.Invisible;
                    _myProfilText.SetTextColor(unSelectedTextColor);
                    _directTeamText.SetTextColor(Color.White);
                    _assignmentTeamText.SetTextColor(unSelectedTextColor);
                    _myProfilText.Typeface = unSelectedTabTypeface;
                    _directTeamText.Typeface = selectedTabTypeface;
                    _assignmentTeamText.Typeface = unSelectedTabTypeface;
                    break;
                case "AssignmentTeam":
                    _myProfilBar.Visibility = ViewStates.Invisible;
                    _directTeamBar.Visibility = ViewStates.Invisible;
                    _assignmentTeamBar.Visibility = ViewStates.Visible;
                    _myProfilText.SetTextColor(unSelectedTextColor);
                    _directTeamText.SetTextColor(unSelectedTextColor);
                    _assignmentTeamText.SetTextColor(Color.White);
                    _myProfilText.Typeface = unSelectedTabTypeface;
                    _directTeamText.Typeface = unSelectedTabTypeface;
                    _assignmentTeamText.Typeface = selectedTabTypeface;
                    break;
                default:
                    break;
            }
        }
    }
}
