using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Util;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Message banner at the bottom of a screen: an icon for the kind of message and its text. It starts hidden;
    /// the screen shows it and hides it again.
    /// </summary>
    public class ComponentCustomToast : ConstraintLayout
    {
        #region Variables

        private View _view;

        [BindView(Resource.Id.iv_toast)]
        private ImageView _icon;

        [BindView(Resource.Id.tv_toast)]
        private TextView _message;

        #endregion Variables

        #region Constructor

        public ComponentCustomToast(Context context) : base(context)
        {
            Init();
        }

        public ComponentCustomToast(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentCustomToast(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentCustomToast(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        private void Init()
        {
            _view = Inflate(Context, Resource.Layout.component_custom_toast, this);
            Cheeseknife.Bind(this, _view);
            Visibility = ViewStates.Gone;
        }

        #endregion Init

        /// <summary>
        /// A valid message gets the validation icon; every other kind is shown as an error.
        /// </summary>
        public void SetType(ToastTypeEnum toastTypeEnum, string message)
        {
            _icon.SetImageResource(toastTypeEnum == ToastTypeEnum.Valid ? Resource.Drawable.ic_toast_validation : Resource.Drawable.ic_toast_error);
            _message.Text = message;
        }
    }
}
