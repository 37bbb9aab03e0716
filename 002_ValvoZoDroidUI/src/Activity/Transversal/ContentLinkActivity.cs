/*
 * Builds the attach screen in one of two modes chosen by ViewModel.ContentLinkToEnum. In
 * Objectives mode, list one holds development objectives and list two holds one expandable row per
 * assignment; otherwise list one holds feedbacks and the second section is hidden. The view model
 * publishes its data as property changes, and each one installs a fresh adapter whose check events
 * go to Item_Checked, which adds or removes ids in SelectedItems. The confirm button is enabled
 * only while SelectedItems holds at least one id, and AttachSuccess turning true closes the
 * screen. Section open state belongs to the view model's SectionsStatus: taps only ask for an
 * update, and its collection events drive the view.
 */
using System;
using System.Collections.Specialized;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.Constants;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.UI.Adapter.Feedback;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Activity.Transversal
{
    /// <summary>
    /// Attaches content to the item the session names (ContentLinkId): objectives to a feedback
    /// (development objectives, then one collapsible row per assignment) or feedbacks to an
    /// objective. Checked items are attached on confirm, and the screen closes on success.
    /// </summary>
    [Activity(Label = "Content Link", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class ContentLinkActivity : BaseActivity<ContentLinkViewModel>
    {
        protected override int LayoutId => Resource.Layout.activity_content_link;

        #region Views

        [BindView(Resource.Id.cl_content_link_back_container)] private ConstraintLayout _backContainer;
        [BindView(Resource.Id.tv_content_link_prev_page)] private TextView _previousPageName;
        [BindView(Resource.Id.tv_content_link_title)] private TextView _title;
        [BindView(Resource.Id.cl_content_link_header_list_one)] private ConstraintLayout _listOneHeader;
        [BindView(Resource.Id.tv_content_link_header_list_one)] private TextView _listOneTitle;
        [BindView(Resource.Id.iv_content_link_header_list_one_arrow)] private ImageView _listOneArrow;
        [BindView(Resource.Id.rv_content_link_list_one)] private RecyclerView _listOneRecyclerView;
        [BindView(Resource.Id.cl_content_link_header_list_two)] private ConstraintLayout _listTwoHeader;
        [BindView(Resource.Id.tv_content_link_header_list_two)] private TextView _listTwoTitle;
        [BindView(Resource.Id.rv_content_link_list_two)] private RecyclerView _listTwoRecyclerView;
        [BindView(Resource.Id.cl_content_link_confirm)] private ConstraintLayout _confirmContainer;
        [BindView(Resource.Id.tv_content_link_confirm_text)] private TextView _confirmText;

        #endregion

        /// <summary>
        /// Open state last applied to the development list; it starts open, as the view model's
        /// first section does.
        /// </summary>
        private bool _listOneOpen = true;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Cheeseknife.Bind(this);

            // A missing intent or extra gives null, which leaves the label blank.
            _previousPageName.Text = Intent?.GetStringExtra(Constant.PreviousPageNameIntentKey);

            // Each list gets its own vertical layout manager, with nested scrolling off so the
            // lists do not scroll on their own inside the page.
            _listOneRecyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            _listOneRecyclerView.NestedScrollingEnabled = false;
            _listTwoRecyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            _listTwoRecyclerView.NestedScrollingEnabled = false;
            // Sets the arrow to the angle that matches the list being open at start.
            _listOneArrow.RotateView(0, -90, false);

            _confirmText.Text = Translation.Instance.Translations["CONFIRM"];
            // Disabled until an item is checked; the SelectedItems handling below turns it back
            // on.
            _confirmContainer.Enabled = false;

            // Objectives mode uses both sections; any other value takes the flat feedback layout.
            if (ViewModel.ContentLinkToEnum == ContentLinkToEnum.Objectives)
            {
                _title.Text = Translation.Instance.Translations["LEARNING_ATTACH_TO_OBJECTIVE"];
                _listOneTitle.Text = Translation.Instance.Translations["DEVELOPMENT_TITLE"];
                _listTwoTitle.Text = Translation.Instance.Translations["ASSIGNMENTS_TITLE"];
            }
            else
            {
                // Feedbacks come as one flat list, with no sections to open or close.
                _title.Text = Translation.Instance.Translations["FEEDBACKS_TITLE"];
                _listOneTitle.Text = Translation.Instance.Translations["FEEDBACKS_TITLE"];
                _listOneArrow.Visibility = ViewStates.Gone;
                _listTwoHeader.Visibility = ViewStates.Gone;
                _listTwoRecyclerView.Visibility = ViewStates.Gone;
            }
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backContainer.Click += BackContainer_Click;
            _listOneHeader.Click += ListOneHeader_Click;
            _confirmContainer.Click += ConfirmContainer_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backContainer.Click -= BackContainer_Click;
            _listOneHeader.Click -= ListOneHeader_Click;
            _confirmContainer.Click -= ConfirmContainer_Click;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                // Each data change builds a new adapter and drops the old one along with its
                // handler; the selection itself lives in the view model.
                case nameof(ViewModel.DevlopmentObjectives):
                    var objectiveAdapter = new DevelopmentObjectiveAdapter(ViewModel.DevlopmentObjectives, true);
                    objectiveAdapter.ObjectiveChecked += Item_Checked;
                    _listOneRecyclerView.SetAdapter(objectiveAdapter);
                    break;
                case nameof(ViewModel.Projects):
                    var projectAdapter = new FeedbackAttachObjectiveProjectAdapter(ViewModel.Projects);
                    projectAdapter.ObjectiveChecked += Item_Checked;
                    // Section 0 is the development list, so project n is section n + 1.
                    projectAdapter.ProjectClicked += position => ViewModel.UpdateSection(position + 1);
                    _listTwoRecyclerView.SetAdapter(projectAdapter);
                    // The assignments header shows only when there is at least one project; an
                    // empty dictionary hides it.
                    _listTwoHeader.Visibility = ViewModel.Projects.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
                    break;
                case nameof(ViewModel.Feedbacks):
                    // The feedbacks are wrapped in the collection type FeedbackAdapter takes, and
                    // checks are routed to the same handler as the objectives.
                    var feedbackAdapter = new FeedbackAdapter(new CustomObservableCollection<Shared.Entities.Model.Feedback.Feedback>(ViewModel.Feedbacks), true);
                    feedbackAdapter.FeedbackChecked += Item_Checked;
                    _listOneRecyclerView.SetAdapter(feedbackAdapter);
                    break;
                case nameof(ViewModel.SectionsStatus):
                    // Removing before adding attaches the handler once, even when the same
                    // collection is announced repeatedly.
                    ViewModel.SectionsStatus.CollectionChanged -= SectionsStatus_CollectionChanged;
                    ViewModel.SectionsStatus.CollectionChanged += SectionsStatus_CollectionChanged;
                    break;
                case nameof(ViewModel.SelectedItems):
                    ViewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
                    ViewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
                    // Also set here because the collection may arrive already holding ids, and
                    // then no CollectionChanged would follow.
                    _confirmContainer.Enabled = ViewModel.SelectedItems.Count > 0;
                    break;
                case nameof(ViewModel.AttachSuccess):
                    // Only a true value closes the screen; a false one leaves it open with its
                    // selection.
                    if (ViewModel.AttachSuccess)
                    {
                        Finish();
                    }
                    break;
            }
        }

        /// <summary>
        /// Shared by all three adapters: every check reports the item id and its new state, and the
        /// view model keeps the set of ids to attach.
        /// </summary>
        private void Item_Checked(long id, bool isChecked)
        {
            if (isChecked)
            {
                ViewModel.AddItemToSelectedList(id);
            }
            else
            {
                ViewModel.RemoveItemFromSelectedList(id);
            }
        }

        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or reset recomputes the flag from the count; for example, unchecking
            // the last item gives 0 and disables confirm.
            _confirmContainer.Enabled = ViewModel.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Shows or hides the development list when its state in the view model changes.
        /// </summary>
        private void SectionsStatus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only section 0 is read here, because project rows open and close their own lists in
            // the adapter. The helper gets the new state and the last applied one, and its return
            // value is stored as the applied state.
            _listOneOpen = ViewHelper.HandleSectionVisibility(ViewModel.SectionsStatus[0], _listOneOpen, _listOneArrow, _listOneRecyclerView);
        }

        private void ListOneHeader_Click(object sender, EventArgs e)
        {
            // In feedback mode the header has no arrow and the list does not collapse, so taps are
            // ignored.
            if (ViewModel.ContentLinkToEnum == ContentLinkToEnum.Objectives)
            {
                ViewModel.UpdateSection(0);
            }
        }

        private void ConfirmContainer_Click(object sender, EventArgs e)
        {
            // The outcome comes back through AttachSuccess, not from this call.
            ViewModel.Attach();
        }

        private void BackContainer_Click(object sender, EventArgs e)
        {
            // Leaves without attaching; the checked items are not sent.
            Finish();
        }
    }
}
