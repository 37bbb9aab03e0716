using System;

using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace ValvoZo.Droid.Utils
{
    /// <summary>
    /// View helpers shared by screens, dialogs and rows: density conversion, the status bar height,
    /// dialog window set-up, arrow rotation, collapsible sections, rounded backgrounds and margins.
    /// </summary>
    public static class ViewHelper
    {
        /// <summary>
        /// Duration of an animated rotation, in milliseconds.
        /// </summary>
        private const long RotationDuration = 300;

        /// <summary>
        /// Rounded to the nearest pixel: 24 dp at density 2.0 gives 48 px.
        /// </summary>
        public static int ConvertDpToPixel(int dp, DisplayMetrics displayMetrics)
        {
            return (int)Math.Round(dp * displayMetrics.Density);
        }

        /// <summary>
        /// The height of the system status bar, or 0 when the platform does not define one.
        /// </summary>
        public static int GetStatusBarHeight(Resources resources)
        {
            int resourceId = resources.GetIdentifier("status_bar_height", "dimen", "android");
            return resourceId > 0 ? resources.GetDimensionPixelSize(resourceId) : 0;
        }

        /// <summary>
        /// Called right after Show: full width with content height, and a transparent window
        /// background so the layout's own shape shows.
        /// </summary>
        public static void Init(Dialog dialog)
        {
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        }

        /// <summary>
        /// Turns the view from one angle to the other (degrees); without animation it is set to the
        /// final angle at once.
        /// </summary>
        public static void RotateView(this View view, float from, float to, bool animate = true)
        {
            view.Rotation = from;
            if (animate)
            {
                view.Animate().Rotation(to).SetDuration(RotationDuration);
            }
            else
            {
                view.Rotation = to;
            }
        }

        /// <summary>
        /// Brings a collapsible section to the requested state (true open) and returns its new
        /// state. Nothing moves when it is already there, so the arrow never turns twice the same way.
        /// </summary>
        public static bool HandleSectionVisibility(bool visibility, bool isOpen, View expandImage, View list)
        {
            if (visibility != isOpen)
            {
                RotateView(expandImage, isOpen ? -90f : 90f, isOpen ? 90f : -90f, true);
                list.Visibility = visibility ? ViewStates.Visible : ViewStates.Gone;
            }
            return visibility;
        }

        /// <summary>
        /// Fills the view with the colour in a rectangle whose corner radius is given in dp.
        /// </summary>
        public static void SetRoundedBackground(this View view, Color color, float radius, DisplayMetrics displayMetrics)
        {
            var shape = new GradientDrawable();
            shape.SetCornerRadius(radius * displayMetrics.Density);
            shape.SetColor(color);
            view.Background = shape;
        }

        /// <summary>
        /// Draws only an outline of the colour, width in dp, around a transparent rounded rectangle.
        /// </summary>
        public static void SetRoundedStroke(View view, Color color, float radius, int width, DisplayMetrics displayMetrics)
        {
            var shape = new GradientDrawable();
            shape.SetCornerRadius(radius * displayMetrics.Density);
            shape.SetColor(Color.Transparent);
            shape.SetStroke(ConvertDpToPixel(width, displayMetrics), color);
            view.Background = shape;
        }

        /// <summary>
        /// Replaces the four margins, in pixels; a view whose layout parameters carry no margins is
        /// left as it is.
        /// </summary>
        public static void UpdateMargin(View view, int left, int top, int right, int bottom)
        {
            if (view.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.SetMargins(left, top, right, bottom);
                view.LayoutParameters = layoutParams;
            }
        }
    }
}
