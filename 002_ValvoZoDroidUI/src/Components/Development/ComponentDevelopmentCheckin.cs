/*
 * Shows a user's check-ins on the development page in four status lists, each in its own container
 * under a translated title, plus an ask button. Init runs from every constructor: it inflates the
 * layout, binds the fields with Cheeseknife, sets up the lists, fills the texts and wires the
 * button. The host calls SetList with check-ins already grouped by status. SetSection then handles
 * one status at a time, hiding its container when nothing is found and otherwise giving the list a
 * fresh adapter. The button only raises AskCheckinButtonClicked; whether it shows is up to the
 * host through SetVisibilityAskCheckin.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Components.Development
{
    /// <summary>
    /// Check-ins section of the development page: one list per status (waiting for a response,
    /// accepted, declined, expired; a cancelled request is not shown) and the button to ask
    /// for a new check-in, which the host shows only while a request is possible.
    /// </summary>
    public class ComponentDevelopmentCheckin : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.button_account_development_checkin_add)]
        private Button _askCheckinButton;

        [BindView(Resource.Id.cl_account_development_checkin_waiting_for_response_container)]
        private ConstraintLayout _waitingContainer;

        [BindView(Resource.Id.tv_account_development_checkin_waiting_for_response_title)]
        private TextView _waitingTitle;

        [BindView(Resource.Id.rv_account_development_checkin_waiting_for_response_list)]
        private RecyclerView _waitingRecyclerView;

        [BindView(Resource.Id.cl_account_development_checkin_accepted_container)]
        private ConstraintLayout _acceptedContainer;

        [BindView(Resource.Id.tv_account_development_checkin_accepted_title)]
        private TextView _acceptedTitle;

        [BindView(Resource.Id.rv_account_development_checkin_accepted_list)]
        private RecyclerView _acceptedRecyclerView;

        [BindView(Resource.Id.cl_account_development_checkin_declined_container)]
        private ConstraintLayout _declinedContainer;

        [BindView(Resource.Id.tv_account_development_checkin_declined_title)]
        private TextView _declinedTitle;

        [BindView(Resource.Id.rv_account_development_checkin_declined_list)]
        private RecyclerView _declinedRecyclerView;

        [BindView(Resource.Id.cl_account_development_checkin_expired_container)]
        private ConstraintLayout _expiredContainer;

        [BindView(Resource.Id.tv_account_development_checkin_expired_title)]
        private TextView _expiredTitle;

        [BindView(Resource.Id.rv_account_development_checkin_expired_list)]
        private RecyclerView _expiredRecyclerView;

        #endregion Variables

        #region Events

        /// <summary>
        /// Raised with no arguments by the ask button; with no subscriber a tap does nothing.
        /// </summary>
        public event AskCheckinButtonClickedHandler AskCheckinButtonClicked;

        public delegate void AskCheckinButtonClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentDevelopmentCheckin(Context context) : base(context)
        {
            Init();
        }

        public ComponentDevelopmentCheckin(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentDevelopmentCheckin(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java view; it also runs Init, so every field is
        /// bound whichever constructor is used.
        /// </summary>
        protected ComponentDevelopmentCheckin(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            // With this as the root, the layout's views are attached as children of this
            // component, and the returned view is this component itself.
            var view = Inflate(Context, Resource.Layout.component_development_checkin, this);
            // Must follow inflation, since the bound views exist only after it; the loop below
            // would otherwise meet null fields.
            Cheeseknife.Bind(this, view);

            foreach (var recyclerView in new[] { _waitingRecyclerView, _acceptedRecyclerView, _declinedRecyclerView, _expiredRecyclerView })
            {
                // Each list gets its own vertical, non-reversed layout manager; a layout manager
                // cannot be shared between lists.
                recyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
                // The lists leave scrolling to the enclosing scrolling parent instead of scrolling
                // on their own.
                recyclerView.NestedScrollingEnabled = false;
            }

            _askCheckinButton.Text = Translation.Instance.Translations["CHECK_IN"];
            _waitingTitle.Text = Translation.Instance.Translations["WAITING_RESPONSE"];
            _acceptedTitle.Text = Translation.Instance.Translations["ACCEPTED_TITLE"];
            _declinedTitle.Text = Translation.Instance.Translations["DECLINED_TITLE"];
            _expiredTitle.Text = Translation.Instance.Translations["EXPIRED_TITLE"];

            _askCheckinButton.Click += (sender, e) => AskCheckinButtonClicked?.Invoke();
        }

        /// <summary>
        /// Fills each status list from the check-ins grouped by status; a status without check-ins
        /// hides its list.
        /// </summary>
        public void SetList(SortedDictionary<CheckInStatusEnum, List<CheckIn>> checkIns)
        {
            // Each status has a fixed container, so the dictionary's sort order does not change
            // what is shown. A status missing from it, such as cancelled, gets no section.
            SetSection(checkIns, CheckInStatusEnum.WAITING, _waitingContainer, _waitingRecyclerView);
            SetSection(checkIns, CheckInStatusEnum.ACCEPTED, _acceptedContainer, _acceptedRecyclerView);
            SetSection(checkIns, CheckInStatusEnum.DECLINED, _declinedContainer, _declinedRecyclerView);
            SetSection(checkIns, CheckInStatusEnum.EXPIRED, _expiredContainer, _expiredRecyclerView);
        }

        public void SetVisibilityAskCheckin(bool isVisible)
        {
            // Gone also frees the button's space in the layout, unlike Invisible.
            _askCheckinButton.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
        }

        private void SetSection(SortedDictionary<CheckInStatusEnum, List<CheckIn>> checkIns, CheckInStatusEnum status, View container, RecyclerView recyclerView)
        {
            // Starts as null because with a null dictionary the call below is skipped and never
            // assigns the out value.
            List<CheckIn> list = null;
            // A missing key sets list to null, the same result as a null dictionary.
            checkIns?.TryGetValue(status, out list);

            // Missing and empty lists are treated alike. For example, {WAITING: [], ACCEPTED: [a,
            // b]} hides the waiting section and shows accepted with two rows.
            if (list == null || list.Count == 0)
            {
                // The early return leaves whatever adapter the list had before; only the container
                // is hidden.
                container.Visibility = ViewStates.Gone;
                return;
            }

            container.Visibility = ViewStates.Visible;
            // A new adapter is built on every call, so calling SetList again replaces the previous
            // rows.
            recyclerView.SetAdapter(new DevelopmentCheckinAdapter(new CustomObservableCollection<CheckIn>(list)));
        }
    }
}
