/*
 * Loads a user avatar into an image view with Glide, reading the string argument as base64-encoded
 * image bytes. Empty strings and the DefaultProfil marker fall back to the bundled avatar_user
 * drawable. The RoundedImageView overload also removes the rounding and border for that fallback.
 */
using System;
using Android.Content;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Signature;
using Com.Github.Siyamed.Shapeimageview;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Views;
using Android.Text;
using Android.Graphics.Drawables;
using ValvoZo.Droid;

namespace ValvoZo.Droid.Utils
{
public static class GlideUtils
	{

	public static void LoadUserImageWithGlide(Android.Content.Context context, string url, RoundedImageView view)
	{
		if (!string.IsNullOrEmpty(url) && url != "DefaultProfil")
		{
			// The memory cache is skipped, and a signature from the current ticks gives each load
			// a new cache key, so an earlier cached result is not matched.
			var options = new RequestOptions().Apply(RequestOptions.SkipMemoryCacheOf(true))
					.Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All))
					.Apply(RequestOptions.SignatureOf(new ObjectKey(DateTime.Now.Ticks)));
            // Throws FormatException if the string is not valid base64.
            var imageBytes = Convert.FromBase64String(url);
			Glide.With(context).Load(imageBytes).Apply(options).Into(view);
		}
		else
		{
			// The default avatar is shown square and borderless, with a transparent border color.
			view.Radius = 0;
			view.BorderWidth = 0;
			view.SetBorderColor(new Color(ContextCompat.GetColor(context, Android.Resource.Color.Transparent)));
			Glide.With(context).Load(Resource.Drawable.avatar_user).Into(view);
		}
	}

	public static void LoadUserImageWithGlide(Android.Content.Context context, string url, ImageView view)
	{
		if (!string.IsNullOrEmpty(url) && url != "DefaultProfil")
		{
			var options = new RequestOptions().Apply(RequestOptions.SkipMemoryCacheOf(true))
					.Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.All))
					.Apply(RequestOptions.SignatureOf(new ObjectKey(DateTime.Now.Ticks)));

            var imageBytes = Convert.FromBase64String(url);

			Glide.With(context).Load(imageBytes).Apply(options).Into(view);
		}
		else
		{
			Glide.With(context).Load(Resource.Drawable.avatar_user).Into(view);
		}
	}
}
}
