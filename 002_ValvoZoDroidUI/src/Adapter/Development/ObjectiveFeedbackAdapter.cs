/*
 * Binds feedback entries to rows showing the sender's name, the date and the response text.
 * Internal feedback also shows the sender's role and photo, with the name at the holder's left
 * margin. Any other type shows only the external name, with role and photo gone and the name's
 * left margin set to 0. Row taps are forwarded through FeedbackClicked with the position the
 * holder reports.
 */
using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Utils;
using Android.Support.V7.Widget;
using Android.Views;

using Plugin.CurrentActivity;
using ValvoZo.Droid.Utils;

using Android.Support.Constraints;

namespace ValvoZo.Droid.UI.Adapter.Development
{
    using Feedback = ValvoZo.Shared.Entities.Model.Feedback.Feedback;

    public class ObjectiveFeedbackAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The adapter does not subscribe to this collection, so changes show only after a notify
        /// call on the adapter.
        /// </summary>
        private CustomObservableCollection<Feedback> _feedbacks;

        public event ObjectiveFeedbackViewHolder.FeedbackClickedHandler FeedbackClicked;

        public ObjectiveFeedbackAdapter(CustomObservableCollection<Feedback> feedbacks)
        {
            _feedbacks = feedbacks;
        }

        public override int ItemCount => _feedbacks.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as ObjectiveFeedbackViewHolder;

            Feedback feedback = _feedbacks[position];
            if (feedback.Type == FeedbackTypeEnum.InternalFeedback)
            {
                // A recycled holder may have shown an external feedback: role, photo and the
                // name's margin come back first.
                holder.Role.Visibility = Android.Views.ViewStates.Visible;
                holder.Photo.Visibility = Android.Views.ViewStates.Visible;
                var param = holder.FullName.LayoutParameters as ConstraintLayout.LayoutParams;
                ViewHelper.UpdateMargin(holder.FullName, holder.FullNameLeftMargin, param.TopMargin, param.RightMargin, param.BottomMargin);
                // Name, role and photo are filled only when Sender is non-null.
                if (feedback.Sender != null)
                {
                    holder.FullName.Text = $"{feedback.Sender.FirstName} {feedback.Sender.LastName}";
                    holder.Role.Text = feedback.Sender.Role;
                    GlideUtils.LoadUserImageWithGlide(CrossCurrentActivity.Current.Activity, feedback.Sender.Image, holder.Photo);
                }
            }
            else
            {
                // A null ExternalName is shown as empty text.
                holder.FullName.Text = feedback.ExternalName ?? "";
                holder.Role.Visibility = Android.Views.ViewStates.Gone;
                holder.Photo.Visibility = Android.Views.ViewStates.Gone;
                var param = holder.FullName.LayoutParameters as ConstraintLayout.LayoutParams;
                ViewHelper.UpdateMargin(holder.FullName, 0, param.TopMargin, param.RightMargin, param.BottomMargin);
            }
            holder.DateCreation.Text = DateUtils.Format(feedback.DateCreation);
            holder.Description.Text = feedback.ResponseText;
            // Only the last row hides its separator; a recycled holder shows it again elsewhere.
            if (position == _feedbacks.Count - 1)
            {
                holder.BottomLine.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                holder.BottomLine.Visibility = Android.Views.ViewStates.Visible;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new ObjectiveFeedbackViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.objective_feedback_item, parent, false));
            // The lambda passes each holder's click on to this adapter's subscribers, whichever
            // holder raised it.
            holder.FeedbackClicked += position => FeedbackClicked?.Invoke(position);
            return holder;
        }
    }
}
