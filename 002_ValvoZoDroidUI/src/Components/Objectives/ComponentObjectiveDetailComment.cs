/*
 * Inflates the comments tab of an objective detail page and sets up a vertical comment list. It
 * also relays the nested add-comment box's send event outward. The host calls SetComments with the
 * collection to display; each call replaces the whole adapter. It calls SetBanner with a banner
 * status, and the two calls do not depend on each other. Nothing here adds a sent comment to the
 * list or reads its text.
 */
using System;
using System.Collections.ObjectModel;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.UI.Adapter.Objective;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Components.Objectives
{
    /// <summary>
    /// Comments tab of the objective detail: a banner for the outcome the last comment carries
    /// (done or declined), the comments newest first as the host orders them, and the box to add one.
    /// </summary>
    public class ComponentObjectiveDetailComment : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.cl_objective_detail_comment_status_container)]
        private ConstraintLayout _bannerContainer;

        [BindView(Resource.Id.tv_objective_detail_comment_status)]
        private TextView _bannerText;

        [BindView(Resource.Id.rv_objective_detail_comment)]
        private RecyclerView _commentsRecyclerView;

        /// <summary>
        /// The host reads and empties its CommentEditText.
        /// </summary>
        [BindView(Resource.Id.component_objective_add_comment)]
        public ComponentAddComment _componentAddComment;

        /// <summary>
        /// A new adapter replaces this one on every SetComments call; the existing adapter is not
        /// updated.
        /// </summary>
        private ObjectiveCommentsAdapter _commentsAdapter;

        #endregion Variables

        #region Events

        /// <summary>
        /// Relays the inner ComponentAddComment's event, so the host can subscribe here without
        /// reaching into the child. When nobody has subscribed, the ?.Invoke makes a tap do
        /// nothing.
        /// </summary>
        public event SendButtonClickedHandler SendButtonClicked;

        public delegate void SendButtonClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentObjectiveDetailComment(Context context) : base(context)
        {
            Init();
        }

        public ComponentObjectiveDetailComment(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentObjectiveDetailComment(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentObjectiveDetailComment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_objective_detail_comment, this);
            // This has to follow Inflate, since the bound fields come from the inflated view and
            // Init uses them on the next lines.
            Cheeseknife.Bind(this, view);

            // The list is vertical and not reversed, so items appear top to bottom in the order of
            // the collection handed to SetComments.
            _commentsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            // The list grows with its content and scrolls with the detail page.
            _commentsRecyclerView.NestedScrollingEnabled = false;

            // The child's event is forwarded through a lambda rather than exposed directly. The
            // two delegate types are separate declarations even though both take no arguments.
            _componentAddComment.SendButtonClicked += () => SendButtonClicked?.Invoke();
        }

        public void SetComments(ObservableCollection<Comment> comments)
        {
            // The incoming collection is wrapped in a CustomObservableCollection before it reaches
            // the adapter. A fresh adapter is built each time, so a second call fully replaces the
            // displayed comments.
            _commentsAdapter = new ObjectiveCommentsAdapter(new CustomObservableCollection<Comment>(comments));
            _commentsRecyclerView.SetAdapter(_commentsAdapter);
        }

        /// <summary>
        /// Invisible hides the banner; Accept and Decline show it in the colours of the comment
        /// status labels.
        /// </summary>
        public void SetBanner(ObjectiveCommentBannerStatusEnum status)
        {
            // Any status other than Accept or Decline, Invisible included, falls to default. The
            // banner is set to Gone there, so it takes up no space.
            switch (status)
            {
                case ObjectiveCommentBannerStatusEnum.Accept:
                    _bannerText.Text = Translation.Instance.Translations["OBJECTIVE_DONE"];
                    // ContextCompat.GetColor resolves the colour resource to an int for this
                    // context. The int is wrapped in a Color for SetTextColor.
                    _bannerText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.uiGreen)));
                    _bannerContainer.Visibility = ViewStates.Visible;
                    break;
                case ObjectiveCommentBannerStatusEnum.Decline:
                    _bannerText.Text = Translation.Instance.Translations["DECLINED_TITLE"];
                    _bannerText.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.red_title_text_color)));
                    _bannerContainer.Visibility = ViewStates.Visible;
                    break;
                default:
                    _bannerContainer.Visibility = ViewStates.Gone;
                    break;
            }
        }
    }
}
