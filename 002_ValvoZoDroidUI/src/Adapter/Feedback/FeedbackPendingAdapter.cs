/*
 * Shows pending feedback requests as row_feedback_received rows, whose content depends on internal
 * versus external type and on the screen's AdapterType. In AboutOther rows the Give and Decline
 * buttons are shown, and their position-based events become GiveButtonClicked and
 * DeclineButtonClicked carrying the matching feedback. Row taps become FeedbackClicked.
 * SetIsOpen(false) collapses the list: it rebinds everything, keeps the first row at natural
 * height and gives the rest zero height. Any change to the shared collection also rebinds every
 * row.
 */
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Feedback
{
    public class FeedbackPendingAdapter : RecyclerView.Adapter
    {
        private CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> _feedbacks;
        private AdapterType _adapterType;
        /// <summary>
        /// Starts open, so every row is shown until SetIsOpen(false) collapses the list.
        /// </summary>
        private bool _statusOpen = true;

        #region Events
        public delegate void FeedbackPendingClickedHandler(ValvoZo.Shared.Entities.Model.Feedback.Feedback feedback);
        public event FeedbackPendingClickedHandler FeedbackClicked;

        public delegate void GiveButtonClickedHandler(ValvoZo.Shared.Entities.Model.Feedback.Feedback feedbackRequest);
        public event GiveButtonClickedHandler GiveButtonClicked;

        public delegate void DeclineButtonClickedHandler(ValvoZo.Shared.Entities.Model.Feedback.Feedback feedbackRequest);
        public event DeclineButtonClickedHandler DeclineButtonClicked;
        #endregion Events
        public enum AdapterType { AboutMe, AboutOther, AboutMyTeam }
        public FeedbackPendingAdapter(CustomObservableCollection<ValvoZo.Shared.Entities.Model.Feedback.Feedback> feedbacks, AdapterType adapterType)
        {
            _feedbacks = feedbacks;
            _feedbacks.CollectionChanged += _feedbacks_CollectionChanged;
            _adapterType = adapterType;
        }

        public override int ItemCount => _feedbacks.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as FeedbackViewHolder;
            var feedback = _feedbacks[position];

            if (feedback.Type == Shared.Entities.Enum.Feedback.FeedbackTypeEnum.InternalFeedback)
            {
                switch (_adapterType)
                {
                    // The text is the FEEDBACKS_DEMAND_SENT prefix followed by the Sender's name
                    // in bold, with the Sender's image at the bottom.
                    case AdapterType.AboutMe:
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                        string aboutMeText = Translation.Instance.Translations["FEEDBACKS_DEMAND_SENT"] + " " + "<b>" + feedback.Sender.FirstName + " " + feedback.Sender.LastName + "</b>";
                        holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(aboutMeText);
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Sender.Image, holder.RowFeedbackComponent.BottomImage);

                        break;
                    case AdapterType.AboutOther:
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithSender);
                        holder.RowFeedbackComponent.SenderName.Text = feedback.Receiver.FirstName + " " + feedback.Receiver.LastName;
                        holder.RowFeedbackComponent.SenderRole.Text = feedback.Receiver.Role;
                        // Removing before adding keeps exactly one subscription per handler when a
                        // recycled holder is bound again; removing a handler that is not attached
                        // does nothing. These are wired at bind time, unlike the row tap, because
                        // only this case uses the buttons.
                        holder.DeclineButtonClicked -= DeclineButton_Click;
                        holder.DeclineButtonClicked += DeclineButton_Click;
                        holder.GiveButtonClicked -= GiveButton_Click;
                        holder.GiveButtonClicked += GiveButton_Click;
                        // The button container is made visible only in this case.
                        holder.RowFeedbackComponent.ButtonsContainer.Visibility = ViewStates.Visible;
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, holder.RowFeedbackComponent.TopImage);
                        // The requester line appears only when a requester exists and is not the
                        // receiver, for example RequestedBy.Id 3 with Receiver.Id 8.
                        if (feedback.RequestedBy != null && feedback.RequestedBy.Id != feedback.Receiver.Id)
                        {
                            var requestedBy = Translation.Instance.Translations["FEEDBACKS_REQUEST_BY"] + " " + "<b>" + feedback.RequestedBy.FirstName + " " + feedback.RequestedBy.LastName + "</b>";
                            holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithRequestedBy);
                            holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(requestedBy);
                            GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.RequestedBy.Image, holder.RowFeedbackComponent.BottomImage);
                        }
                        break;
                    // The sender's image goes at the bottom and the receiver's into SentForImage.
                    // The text is the prefix, the bold sender, the FOR translation, then the bold
                    // receiver.
                    case AdapterType.AboutMyTeam:
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Sender.Image, holder.RowFeedbackComponent.BottomImage);
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackForOtherTeamTab);
                        string aboutMyTeamText = Translation.Instance.Translations["FEEDBACKS_DEMAND_SENT"] + " " + "<b>" + feedback.Sender.FirstName + " " + feedback.Sender.LastName + "</b>" + " " + Translation.Instance.Translations["FOR"] + " " + "<b>" + feedback.Receiver.FirstName + " " + feedback.Receiver.LastName + "</b>";
                        holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(aboutMyTeamText);
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, holder.RowFeedbackComponent.SentForImage);
                        break;
                }
            }
            else
            {
                // External requests have no named sender, so the text shows ExternalMail instead.
                // AboutOther has no case here and adds no identity element.
                switch (_adapterType)
                {
                    case AdapterType.AboutMe:
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackExternalPending);
                        string aboutMeText = Translation.Instance.Translations["FEEDBACKS_DEMAND_SENT"] + " " + "<b>" + feedback.ExternalMail + "</b>";
                        holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(aboutMeText);
                        break;
                    case AdapterType.AboutMyTeam:
                        holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackExternalPendingAboutMyTeam);
                        string aboutMyTeamText = Translation.Instance.Translations["FEEDBACKS_DEMAND_SENT"] + " " + "<b>" + feedback.ExternalMail + "</b>" + " " + Translation.Instance.Translations["FOR"] + " " + "<b>" + feedback.Receiver.FirstName + " " + feedback.Receiver.LastName + "</b>";
                        GlideUtils.LoadUserImageWithGlide(Android.App.Application.Context, feedback.Receiver.Image, holder.RowFeedbackComponent.BottomImage);
                        holder.RowFeedbackComponent.FeedbackAction.TextFormatted = HtmlUtils.FromHtml(aboutMyTeamText);
                        break;
                }
            }

            // Pending rows show the request text and always use the creation date.
            holder.RowFeedbackComponent.Content.Text = feedback.RequestText;
            holder.RowFeedbackComponent.Date.Text = DateUtils.Format(feedback.DateCreation);
            if (!string.IsNullOrEmpty(feedback.ProjectName))
            {
                holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithProject);
                holder.RowFeedbackComponent.ProjectName.Text = feedback.ProjectName;
            }
            else
            {
                holder.RowFeedbackComponent.ProjectName.Text = "";
                holder.RowFeedbackComponent.ProjectName.Visibility = ViewStates.Gone;
            }

            // A count of zero or less clears and hides the objective label. For example, 2 gives
            // "2 " followed by the OBJECTIVES translation with its first character upper-cased.
            if (feedback.NbObjectives > 0)
            {
                holder.RowFeedbackComponent.AddElement(Components.RowFeedbackComponent.FeedbackType.FeedbackWithObjective);
                holder.RowFeedbackComponent.NbObjectives.Text = feedback.NbObjectives.ToString() + " " + StringUtils.FirstCharToUpper(Translation.Instance.Translations["OBJECTIVES"]);
            }
            else
            {
                holder.RowFeedbackComponent.NbObjectives.Text = "";
                holder.RowFeedbackComponent.NbObjectives.Visibility = ViewStates.Gone;
            }

            // Hides the separator under the last row; in collapsed mode the branch below also
            // hides it on row 0.
            if (position == _feedbacks.Count - 1)
                holder.RowFeedbackComponent.BottomLine.Visibility = ViewStates.Gone;
            else
                holder.RowFeedbackComponent.BottomLine.Visibility = ViewStates.Visible;

            // Collapsed example with 3 items: row 0 stays at wrap-content height with no
            // separator, and rows 1 and 2 get height 0, so only the first request is visible. Both
            // branches set the height, so recycled holders never carry over a previous height.
            if (_statusOpen)
            {
                ShowRow(holder);
            }
            else
            {
                if (position == 0)
                {
                    holder.RowFeedbackComponent.BottomLine.Visibility = ViewStates.Gone;
                    ShowRow(holder);
                }
                    
                else
                    HideRow(holder);
            }


        }

        /// <summary>
        /// Writing LayoutParameters back is what makes the view pick up the new height; changing
        /// the fetched object alone does not request a new layout.
        /// </summary>
        private void ShowRow(FeedbackViewHolder holder)
        {
            var layoutParams = holder.ItemView.LayoutParameters;
            layoutParams.Height = Android.Views.ViewGroup.LayoutParams.WrapContent;
            holder.ItemView.LayoutParameters = layoutParams;
        }

        private void HideRow(FeedbackViewHolder holder)
        {
            var layoutParams = holder.ItemView.LayoutParameters;
            layoutParams.Height = 0;
            holder.ItemView.LayoutParameters = layoutParams;
        }

        /// <summary>
        /// Rebinds every row so each one passes through the open or collapsed branch again.
        /// </summary>
        public void SetIsOpen(bool status)
        {
            _statusOpen = status;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Only the row tap is wired here; the button events are wired during binding.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var feedbackReceivedPendingViewHolder = new FeedbackViewHolder(Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_feedback_received, parent, false));
            feedbackReceivedPendingViewHolder.FeedbackClicked += Holder_FeedbackReceivedPendingClicked;
            return feedbackReceivedPendingViewHolder;
        }

        /// <summary>
        /// Looks up the feedback at the reported position when the event fires.
        /// </summary>
        private void DeclineButton_Click(int position)
        {
            DeclineButtonClicked?.Invoke(_feedbacks[position]);
        }

        private void GiveButton_Click(int position)
        {
            GiveButtonClicked?.Invoke(_feedbacks[position]);
        }

        private void Holder_FeedbackReceivedPendingClicked(int position)
        {
            var item = _feedbacks[position];
            FeedbackClicked?.Invoke(item);
        }

        void _feedbacks_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }
    }
}
