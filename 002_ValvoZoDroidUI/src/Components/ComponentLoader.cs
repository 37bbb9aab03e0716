/*
 * Full-screen busy indicator whose look comes entirely from the component_loader layout. The class
 * adds no fields, events or behaviour, so the screen that holds it sets colour, visibility and
 * clickability itself.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Busy indicator laid over a whole screen; the screen sets its colour, visibility and clickability.
    /// </summary>
    public class ComponentLoader : FrameLayout
    {
        #region Constructor

        public ComponentLoader(Context context) : base(context)
        {
            Init();
        }

        public ComponentLoader(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public ComponentLoader(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        protected ComponentLoader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Init();
        }

        #endregion Constructor

        #region Init

        /// <summary>
        /// Each constructor ends here, so the layout is attached however the view is created.
        /// Inflate with this as root adds the layout's views as children of this frame.
        /// </summary>
        private void Init()
        {
            Inflate(Context, Resource.Layout.component_loader, this);
        }

        #endregion Init
    }
}
