/*
 * Inflates the component_add_comment layout into itself, binds its three views and fills the hint
 * and button label from the shared translation table. A tap on the send button comes out as
 * SendButtonClicked with no arguments, so a subscriber has to fetch the typed text itself.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.Design.Widget;
using Android.Util;
using Android.Widget;
using CheeseBind;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Components.Objectives
{
    /// <summary>
    /// Input box and send button under the comments of an objective. The host reads CommentEditText
    /// when SendButtonClicked is raised and empties it once the comment is posted.
    /// </summary>
    public class ComponentAddComment : ConstraintLayout
    {
        #region Variables

        [BindView(Resource.Id.til_add_comment)]
        private TextInputLayout _commentInputLayout;

        /// <summary>
        /// Public so that the host can reach it. It is assigned by Cheeseknife.Bind inside Init,
        /// which every constructor runs.
        /// </summary>
        [BindView(Resource.Id.et_comment)]
        public EditText CommentEditText;

        [BindView(Resource.Id.bt_send_comment)]
        private Button _sendButton;

        #endregion Variables

        #region Events

        /// <summary>
        /// It takes no arguments. The ?.Invoke in Init lets a tap pass harmlessly when nothing has
        /// subscribed.
        /// </summary>
        public event SendButtonClickedHandler SendButtonClicked;

        public delegate void SendButtonClickedHandler();

        #endregion Events

        #region Constructor

        public ComponentAddComment(Context context) : base(context)
        {
            Init();
        }

        public ComponentAddComment(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentAddComment(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentAddComment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        private void Init()
        {
            var view = Inflate(Context, Resource.Layout.component_add_comment, this);
            // Binding has to follow Inflate because the BindView fields are looked up in the
            // inflated view. Without it, the translation and click lines below would dereference
            // null fields.
            Cheeseknife.Bind(this, view);

            _commentInputLayout.Hint = Translation.Instance.Translations["OBJECTIVE_POPUP_PLACEHOLDER"];
            _sendButton.Text = Translation.Instance.Translations["SEND"];
            // Each constructor calls Init once, so this handler is attached once per instance.
            _sendButton.Click += (sender, e) => SendButtonClicked?.Invoke();
        }
    }
}
