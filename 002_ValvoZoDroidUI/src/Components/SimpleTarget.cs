using Android.Graphics.Drawables;
using Android.Views;

using Com.Bumptech.Glide.Request.Target;
using Com.Bumptech.Glide.Request.Transition;

namespace ValvoZo.Droid.UI.Components
{
    /// <summary>
    /// Glide target that puts the loaded image as the background of any view (Glide's own targets
    /// fill image views only).
    /// </summary>
    public class SimpleTarget<T> : Java.Lang.Object, ITarget
        where T : Drawable
    {
        private readonly View _view;

        public SimpleTarget(View view)
        {
            _view = view;
        }

        public void OnResourceReady(Java.Lang.Object resource, ITransition transition)
        {
            _view.Background = resource as T;
        }
    }
}
