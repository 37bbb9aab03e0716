/*
 * Shows the user's projects in two collapsible lists, "on going" and "finished", or an empty-state
 * panel when there are none, and opens a project's member list when one is tapped. When the view
 * model reports SectionsStatus, the fragment builds one adapter per non-empty list and subscribes
 * to that collection. Header taps go to the view model as a section index. The fragment reacts
 * only when SectionsStatus changes, collapsing or expanding each list and animating its arrow. The
 * two bool flags track the state now on screen, so each section animates only when its requested
 * state differs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Adapter.AssignmentTeam;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Assignment;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.ViewModel;
using Com.Bumptech.Glide;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.AssignmentTeam
{
    public class AssignmentTeamFragment : BaseFragment<AssignmentTeamViewModel>
    {
        private ConstraintLayout _onGoingHeader;
        private ConstraintLayout _finishedHeader;
        private ImageView _onGoingArrow;
        private ImageView _finishedArrow;
        private ImageView _noResultImage;
        private TextView _onGoingLabel;
        private TextView _finishedLabel;

        private ConstraintLayout _noProjectContainer;
        private ConstraintLayout _projectContainer;
        private TextView _noProjectTitle;
        private TextView _noProjectDescription;

        private RecyclerView _onGoingRecyclerView;
        private RecyclerView _finishedRecyclerView;
        private AssignmentTeamProjectAdapter _onGoingAdapter;
        private AssignmentTeamProjectAdapter _finishedAdapter;

        /// <summary>
        /// Both sections start open. The arrows are set to -90 in OnCreateView, which is the same
        /// angle the reopen branch rotates to.
        /// </summary>
        private bool _onGoingOpen = true;
        private bool _finishedOpen = true;

        protected override int LayoutId => Resource.Layout.AssignmentTeamLayout;

        /// <summary>
        /// Views are looked up and configured here, but nothing is filled in. The project container
        /// stays Gone until OnViewModelPropertyChanged finds at least one non-empty list.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _onGoingHeader = view.FindViewById<ConstraintLayout>(Resource.Id.onGoingHeaderContainer);
            _finishedHeader = view.FindViewById<ConstraintLayout>(Resource.Id.finishedHeaderContainer);
            _onGoingArrow = view.FindViewById<ImageView>(Resource.Id.onGoingArrow);
            _finishedArrow = view.FindViewById<ImageView>(Resource.Id.finishedArrow);
            _noResultImage = view.FindViewById<ImageView>(Resource.Id.noResultImage);
            _onGoingLabel = view.FindViewById<TextView>(Resource.Id.onGoingProfileHeaderLabel);
            _finishedLabel = view.FindViewById<TextView>(Resource.Id.finishedProfileHeaderLabel);
            _noProjectContainer = view.FindViewById<ConstraintLayout>(Resource.Id.noProjectContainer);
            _projectContainer = view.FindViewById<ConstraintLayout>(Resource.Id.projectContainer);
            _noProjectTitle = view.FindViewById<TextView>(Resource.Id.noProjectLabel);
            _noProjectDescription = view.FindViewById<TextView>(Resource.Id.noProjectDescription);
            _onGoingRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.onGoingResultRecyclerView);
            _finishedRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.finishedResultRecyclerView);

            // Nested scrolling is turned off on both lists, and each list uses a vertical
            // LinearLayoutManager.
            _onGoingRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _onGoingRecyclerView.NestedScrollingEnabled = false;

            _finishedRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _finishedRecyclerView.NestedScrollingEnabled = false;

            // Each arrow is set without animation to -90, which is the open angle, matching
            // _onGoingOpen and _finishedOpen being true.
            ViewHelper.RotateView(_onGoingArrow, 0, -90, false);
            ViewHelper.RotateView(_finishedArrow, 0, -90, false);

            _noProjectDescription.Gravity = GravityFlags.CenterHorizontal;
            _projectContainer.Visibility = ViewStates.Gone;

            SetTranslation();

            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            // Adapters are built only when SectionsStatus changes, not when the project lists
            // change on their own.
            if (propertyName == nameof(ViewModel.SectionsStatus))
            {
                if (ViewModel.ProjectsOnGoing != null && ViewModel.ProjectsOnGoing.Count > 0)
                {
                    // The adapter gets a new CustomObservableCollection built from
                    // ProjectsOnGoing. The true argument here and the false one for the finished
                    // list are the only difference between the two adapters. Each time this runs,
                    // a new adapter is created and its ProjectClicked is hooked.
                    _onGoingAdapter = new AssignmentTeamProjectAdapter(new Shared.Utils.CustomObservableCollection<Shared.Entities.Model.Project.Project>(ViewModel.ProjectsOnGoing), true);
                    _onGoingAdapter.ProjectClicked += OnGoingAdapter_ProjectClicked;
                    _onGoingRecyclerView.SetAdapter(_onGoingAdapter);
                    _onGoingHeader.Visibility = ViewStates.Visible;
                    _onGoingRecyclerView.Visibility = ViewStates.Visible;
                    _projectContainer.Visibility = ViewStates.Visible;
                }

                if (ViewModel.ProjectsFinished != null && ViewModel.ProjectsFinished.Count > 0)
                {
                    _finishedAdapter = new AssignmentTeamProjectAdapter(new Shared.Utils.CustomObservableCollection<Shared.Entities.Model.Project.Project>(ViewModel.ProjectsFinished), false);
                    _finishedRecyclerView.SetAdapter(_finishedAdapter);
                    // The finished list sends its clicks to the same handler as the on-going list,
                    // so a tap in either section opens the member list the same way.
                    _finishedAdapter.ProjectClicked += OnGoingAdapter_ProjectClicked;
                    _finishedHeader.Visibility = ViewStates.Visible;
                    _finishedRecyclerView.Visibility = ViewStates.Visible;
                    _projectContainer.Visibility = ViewStates.Visible;
                }

                // The empty-state image and panel appear only when both lists are null or empty.
                // If either list has items, only the project container is shown.
                if (ViewModel.ProjectsOnGoing == null || ViewModel.ProjectsOnGoing.Count == 0)
                {
                    if (ViewModel.ProjectsFinished == null || ViewModel.ProjectsFinished.Count == 0)
                    {
                        Glide.With(Context).Load(Resource.Drawable.EmptyTeamLogo).Into(_noResultImage);
                        _noProjectContainer.Visibility = ViewStates.Visible;
                    }
                }

                // Removing the handler before adding it keeps exactly one subscription, even when
                // SectionsStatus is announced several times.
                ViewModel.SectionsStatus.CollectionChanged -= SectionStatus_CollectionChanged;
                ViewModel.SectionsStatus.CollectionChanged += SectionStatus_CollectionChanged;
            }
        }

        private void SectionStatus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            HandleListVisibility(ViewModel.SectionsDisplayed, ViewModel.SectionsStatus);
        }

        /// <summary>
        /// SectionsDisplayed and SectionsStatus are parallel lists, and SectionsStatus must have at
        /// least as many entries. For example, displayed [OnGoing, Finished] with status [true,
        /// false] leaves the on-going list as it is and collapses the finished one. Statuses other
        /// than OnGoing and Finished are ignored.
        /// </summary>
        private void HandleListVisibility(List<AssignmentStatusEnum> SectionsDisplayed, CustomObservableCollection<bool> SectionsStatus)
        {
            for (var i = 0; i < SectionsDisplayed.Count; i++)
            {
                AssignmentStatusEnum sectionDisplayed = SectionsDisplayed[i];
                switch (sectionDisplayed)
                {
                    case AssignmentStatusEnum.OnGoing:
                        HandleOnGoingSectionVisibility(SectionsStatus[i]);
                        break;
                    case AssignmentStatusEnum.Finished:
                        HandleFinishedSectionVisibility(SectionsStatus[i]);
                        break;
                }
            }
        }


        /// <summary>
        /// This mirrors SubscribeToViewEvents, so the header handlers are not attached twice if the
        /// two are called in turn.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            _onGoingHeader.Click -= OnGoingHeader_Click;
            _finishedHeader.Click -= FinishedHeader_Click;
        }


        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            _onGoingHeader.Click += OnGoingHeader_Click;
            _finishedHeader.Click += FinishedHeader_Click;
        }

        /// <summary>
        /// Each label is read from the shared Translation dictionary by key. All four keys must be
        /// present.
        /// </summary>
        private void SetTranslation()
        {
            _onGoingLabel.Text = Translation.Instance.Translations["ON_GOING"];
            _finishedLabel.Text = Translation.Instance.Translations["FINISHED"];
            _noProjectTitle.Text = Translation.Instance.Translations["MOBILE_MY_ASSIGNMENT_TEAM_LIST_OF_PROJECT_NO_PROJECT_TITLE"];
            _noProjectDescription.Text = Translation.Instance.Translations["MOBILE_MY_ASSIGNMENT_TEAM_LIST_OF_PROJECT_NO_PROJECT_DESCRIPTION"];
        }

        private void OnGoingHeader_Click(object sender, EventArgs e)
        {
            UpdateSection(AssignmentStatusEnum.OnGoing);
        }

        private void FinishedHeader_Click(object sender, EventArgs e)
        {
            UpdateSection(AssignmentStatusEnum.Finished);
        }

        /// <summary>
        /// The first index whose status matches is sent to the view model, and the search then
        /// stops. If the status is not displayed, nothing happens. The lists change on screen only
        /// after the view model updates SectionsStatus and SectionStatus_CollectionChanged runs.
        /// </summary>
        private void UpdateSection(AssignmentStatusEnum assignmentStatus)
        {
            for (var i = 0; i < ViewModel.SectionsDisplayed.Count; i++)
            {
                if (ViewModel.SectionsDisplayed[i] == assignmentStatus)
                {
                    ViewModel.UpdateSection(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Nothing happens when the requested state equals the current one. For example, with
        /// _onGoingOpen true and visibility false, the arrow turns from -90 to 90, the list is
        /// hidden, and the flag becomes false. A later true does the reverse.
        /// </summary>
        private void HandleOnGoingSectionVisibility(bool visibility)
        {
            if (visibility != _onGoingOpen)
            {
                if (_onGoingOpen)
                {
                    ViewHelper.RotateView(_onGoingArrow, -90, 90, true);
                    _onGoingRecyclerView.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_onGoingArrow, 90, -90, true);
                    _onGoingRecyclerView.Visibility = ViewStates.Visible;
                }
                _onGoingOpen = !_onGoingOpen;
            }
        }


        /// <summary>
        /// This follows the same rule as the on-going section, using the finished arrow, list and
        /// flag.
        /// </summary>
        private void HandleFinishedSectionVisibility(bool visibility)
        {
            if (visibility != _finishedOpen)
            {
                if (_finishedOpen)
                {
                    ViewHelper.RotateView(_finishedArrow, -90, 90, true);
                    _finishedRecyclerView.Visibility = ViewStates.Gone;
                }
                else
                {
                    ViewHelper.RotateView(_finishedArrow, 90, -90, true);
                    _finishedRecyclerView.Visibility = ViewStates.Visible;
                }
                _finishedOpen = !_finishedOpen;
            }
        }

        /// <summary>
        /// The project id and name are stored in the view model before navigating, so they are
        /// already set when the member list fragment is created.
        /// </summary>
        private void OnGoingAdapter_ProjectClicked(Project project)
        {
            ViewModel.SetProjectId(project.Id, project.Name);
            OpenProjectFragment();
        }

        /// <summary>
        /// The member list replaces this fragment in the activity's container and is added to the
        /// back stack, so going back returns to this screen.
        /// </summary>
        private void OpenProjectFragment()
        {
            FragmentTransaction transaction4 = this.Activity.SupportFragmentManager.BeginTransaction();
            transaction4.Replace(Resource.Id.container, new AssignmentTeamListOfPeopleFragment(), nameof(AssignmentTeamListOfPeopleFragment));
            transaction4.AddToBackStack(nameof(AssignmentTeamListOfPeopleFragment));
            transaction4.Commit();
        }
    }

}
