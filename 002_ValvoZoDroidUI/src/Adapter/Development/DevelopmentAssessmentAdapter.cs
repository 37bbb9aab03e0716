/*
 * Binds a list of AssessmentUser entries to RecyclerView rows. Each row shows the period title, a
 * rating image and label chosen from the assessment value, the text content, a status label, the
 * emitter's name and photo, and an edit button. The constructor flag picks the mode: direct-team
 * mode shows the status label and lets new or to-publish rows show the edit button, while the
 * other mode shows the evaluated-by block. A row whose assessment has options also shows a nested
 * list with a DevelopmentValueOptionsAdapter built at each bind. Edit taps are raised through
 * EditClickedHandler with the assessment at the holder's current position.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;

using Android.Support.V4.Content;
using Android.Support.V7.Widget;

using ValvoZo.Droid.UI.Adapter.DirectTeam;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils;

using Com.Bumptech.Glide;

using GalaSoft.MvvmLight.Helpers;

using Plugin.CurrentActivity;

namespace ValvoZo.Droid.UI.Adapter.Development
{
    public class DevelopmentAssessmentAdapter : RecyclerView.Adapter
    {
        public delegate void AssessmentClickedHandler(string idObjectif);

        public event AssessmentClickedHandler AssessmentClicked;
        /// <summary>
        /// Receives the AssessmentUser whose edit button was tapped; it is raised from the click
        /// handler added to each holder in OnCreateViewHolder.
        /// </summary>
        public delegate void EditButtonClickedHandler(AssessmentUser assessment);

        public event EditButtonClickedHandler EditClickedHandler;

        /// <summary>
        /// Fixed at construction. True shows the status text and lets new and to-publish rows show
        /// the edit button; false shows the evaluated-by block instead.
        /// </summary>
        private bool _isDirectTeamPage;

        /// <summary>
        /// The list is held by reference. ItemCount, binding and the edit handler all index into
        /// it, so changes the caller makes to it appear only after NotifyDataSetChanged is called
        /// on this adapter.
        /// </summary>
        List<AssessmentUser> _assessments;

        public DevelopmentAssessmentAdapter(List<AssessmentUser> assessments, bool isDirectTeamPage)
        {
            _assessments = assessments;
            _isDirectTeamPage = isDirectTeamPage;
        }

        void Assessments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override int ItemCount => _assessments.Count;

        /// <summary>
        /// Fills a row in a fixed order: the mode's visible block, nested options, rating, title
        /// and content, edit button and status, emitter name and photo, then the year check and the
        /// separator.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as DevelopmentAssessmentViewHolder;
            AssessmentUser assessment = _assessments[position];
            if(_isDirectTeamPage)
            {
                holder.StatusTextView.Visibility = ViewStates.Visible;
            }
            else
            {
                holder.EvaluatedByContainer.Visibility = ViewStates.Visible;
            }

            // A nested list is built only when the assessment has options; with null or empty
            // options the list is hidden, as a recycled holder may still show another row's.
            if (assessment.Options != null&&assessment.Options.Count>0)
            {
                holder.OptionsRecyclerView.Visibility = ViewStates.Visible;
                var options = new CustomObservableCollection<AssessmentOption>(assessment.Options);
                // A new nested adapter and layout manager are created on every bind, replacing
                // whatever the holder had from an earlier row.
                DevelopmentValueOptionsAdapter optionAdapter = new DevelopmentValueOptionsAdapter(options);
                holder.OptionsRecyclerView.SetAdapter(optionAdapter);
                // Nested scrolling is off, so the inner list does not scroll on its own inside the
                // outer list.
                holder.OptionsRecyclerView.NestedScrollingEnabled = false;
                holder.OptionsRecyclerView.SetLayoutManager(new LinearLayoutManager(Android.App.Application.Context, LinearLayoutManager.Vertical, false));
            }
            else
            {
                holder.OptionsRecyclerView.Visibility = ViewStates.Gone;
            }
            // The defaults are the top rating: image rating_3, green and the EXCEPTIONAL label.
            // The switch overrides them only for Good (rating_2, primary colour, GOOD) and
            // NeedsAttention (rating_1, warning colour, ATTENTION_NEEDED), so any other value
            // keeps these defaults.
            int resource = Resource.Drawable.orientation_rating_bar_rating_3;
            Color color = new Color(ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.uiGreen));
            string value = Translation.Instance.Translations["EXCEPTIONAL"];
            switch (assessment.Value)
            {
                case AssessmentValueEnum.Good:
                    {
                        resource = Resource.Drawable.orientation_rating_bar_rating_2;
                        color = new Color(ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.colorPrimary));
                        value = Translation.Instance.Translations["GOOD"];
                        break;
                    }
                case AssessmentValueEnum.NeedsAttention:
                    {
                        resource = Resource.Drawable.orientation_rating_bar_rating_1;
                        color = new Color(ContextCompat.GetColor(Android.App.Application.Context, Resource.Color.warning));
                        value = Translation.Instance.Translations["ATTENTION_NEEDED"];
                        break;
                    }
            }
            // The rating block is visible only for a set value; None hides it even though its
            // image and text are still filled.
            if (assessment.Value != AssessmentValueEnum.None)
            {
                holder.RatingContainer.Visibility = ViewStates.Visible;
            }
            else
            {
                holder.RatingContainer.Visibility = ViewStates.Gone;
            }
            // The rating image is loaded through Glide, using the activity that is current at bind
            // time.
            Glide.With(CrossCurrentActivity.Current.Activity).Load(resource).Into(holder.RatingImage);
            holder.RatingText.SetTextColor(color);
            holder.RatingText.Text = value;
            // Period is dereferenced with no null check, so each bound assessment needs a period.
            holder.Title.Text = assessment.Period.Title;

            // Content is hidden only when both texts are null or empty. Otherwise Content is
            // shown, falling back to RequestContent only when Content is null: for example,
            // Content null and RequestContent "x" shows "x".
            if (string.IsNullOrEmpty(assessment.Content) && string.IsNullOrEmpty(assessment.RequestContent))
            {
                holder.Content.Visibility = ViewStates.Gone;
            }
            else
            {
                holder.Content.Visibility = ViewStates.Visible;
                holder.Content.Text = assessment.Content ?? assessment.RequestContent;
            }

            // Only a new or to-publish assessment shows the edit button, with its own label.
            holder.EditButton.Visibility = ViewStates.Gone;
            // PUBLISHED and TO_PUBLISH share the FINAL_DECISION status label; PUBLISHED and
            // PENDING never show the edit button.
            switch (assessment.Status)
            {
                case AssessmentStatusEnum.ASSESS_STA_NEW:
                    {
                        if (_isDirectTeamPage)
                        {
                            holder.EditButton.Visibility = ViewStates.Visible;
                            holder.EditButton.Text = Translation.Instance.Translations["EDIT_ASSIGNMENT"];
                        }
                        holder.StatusTextView.Text = Translation.Instance.Translations["NEW_DECISION"];
                        break;
                    }
                case AssessmentStatusEnum.ASSESS_STA_TO_PUBLISH:
                    {
                        if (_isDirectTeamPage)
                        {
                            holder.EditButton.Visibility = ViewStates.Visible;
                            holder.EditButton.Text = Translation.Instance.Translations["PUBLISHED"];
                        }
                        holder.StatusTextView.Text = Translation.Instance.Translations["FINAL_DECISION"];
                        break;
                    }
                case AssessmentStatusEnum.ASSESS_STA_PUBLISHED:
                    {
                        holder.StatusTextView.Text = Translation.Instance.Translations["FINAL_DECISION"];
                        break;
                    }
                case AssessmentStatusEnum.ASSESS_STA_PENDING:
                    {
                        holder.StatusTextView.Text = Translation.Instance.Translations["PENDING_DECISION"];
                        break;
                    }
            }
            holder.StatusTextView.SetTextColor(ColorHelper.PurpleyGrey);

            // A null translation becomes an empty string, so evaluatedBy.Length below can be read
            // and the span offsets stay in range.
            string evaluatedBy = Translation.Instance.Translations["EVALUATION_GIVEN"] ?? "";
            // Emitter is used without a null check. Because name starts with a space and is joined
            // after another one, label and name end up two spaces apart.
            string name = " " + assessment.Emitter.FirstName + " " + assessment.Emitter.LastName;
            SpannableString spannableString = new SpannableString(evaluatedBy + " " + name);

            // The extra-bold font covers the whole text. The label part then gets PurpleyGrey, and
            // everything from the label's end, spaces and name included, gets GreyishBrown: an
            // 8-character label and " Ann Lee" give grey over 0–8 and brown over 8–17.
            TypefaceSpan nunitoBoldChars = new TypefaceSpan(Android.App.Application.Context.Resources.GetFont(Resource.Font.nunito_sans_extrabold));
            spannableString.SetSpan(nunitoBoldChars, 0, spannableString.Length(), SpanTypes.ExclusiveExclusive);
            spannableString.SetSpan(new ForegroundColorSpan(ColorHelper.PurpleyGrey), 0, evaluatedBy.Length, SpanTypes.ExclusiveExclusive);
            spannableString.SetSpan(new ForegroundColorSpan(ColorHelper.GreyishBrown), evaluatedBy.Length, spannableString.Length(), SpanTypes.ExclusiveExclusive);

            holder.EvaluatedBy.TextFormatted = spannableString;

            GlideUtils.LoadUserImageWithGlide(CrossCurrentActivity.Current.Activity, assessment.Emitter.Image, holder.EvaluatedByImage);

            // This check runs after the status switch and overrides it, hiding edit for any
            // assessment dated in a calendar year other than today's.
            if (assessment.AssessDate.Year != DateTime.Today.Year)
                holder.EditButton.Visibility = ViewStates.Gone;

            // Only the last row hides its separator; every other row sets it visible again, which
            // matters when a holder is rebound to another position.
            holder.BottomLine.Visibility = position == _assessments.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new DevelopmentAssessmentViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.development_assessment_item, parent, false));
            // The handler is added once per holder and reads the assessment bound to it when
            // tapped, so a rebound holder raises the edit event once, for its current row.
            holder.EditButton.Click += (sender, args) =>
            {
                EditClickedHandler?.Invoke(_assessments[holder.AdapterPosition]);
            };
            return holder;
        }
    }
}
