/*
 * Array adapter for spinners that forces black text in the drop-down list and keeps every entry
 * selectable.
 */
using System.Collections;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.RequestFeedback
{
    class SpinnerArrayAdapter<T> : ArrayAdapter
    {
        Color hintTextColor;

        public SpinnerArrayAdapter(Context context, int resource, IList objects) : base(context, resource, objects)
        {
            hintTextColor = Color.ParseColor("#938D8E");
        }

        public override bool IsEnabled(int position)
        {
            // Every position can be picked, whatever its content.
            return true;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View view = base.GetDropDownView(position, convertView, parent);

            // The cast needs the drop-down row's view to be a TextView, as with the resource
            // passed to the constructor. Any other view type throws.
            TextView tv = (TextView)view;
            tv.SetTextColor(Color.Black);

            return view;
        }
    }
        }
