/*
 * Lists FAQ questions in a RecyclerView and highlights the search term inside each question in
 * bold blue. The list and the term are fixed at construction, and OnBindViewHolder builds a
 * SpannableString for each row. A click travels from FaqViewHolder's FaqClicked, which reports a
 * position, to Holder_FaqClicked, which looks up the Faq and raises this adapter's FaqClicked.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Text;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Faq;
using ValvoZo.Shared.Entities.Model.Faq;

namespace ValvoZo.Droid.UI.Adapter.Faq
{
    public class FAQAdapter : RecyclerView.Adapter
    {
        List<Shared.Entities.Model.Faq.Faq> _faqs;

        string _term;

        public FAQAdapter(List<Shared.Entities.Model.Faq.Faq> faqs, string term)
        {
            _faqs = faqs;
            _term = term;
        }

        public override int ItemCount => _faqs.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            FaqViewHolder holder = viewHolder as FaqViewHolder;

            string question = _faqs[position].Question;

            SpannableString spannableString = new Android.Text.SpannableString(question);

            // When the term is absent, IndexOf returns -1 and SetSpan throws on that range. The
            // catch then leaves the question unstyled instead of failing the bind.
            try
            {
                // The match ignores case and spaces around the term and finds only the first
                // occurrence. For example, term "pay" in "How do I Pay?" gives index 9 and spans 9
                // to 12.
                int indexOfFoundedTerm = question.ToLower().Trim().IndexOf(_term.Trim().ToLower());
                spannableString.SetSpan(new StyleSpan(TypefaceStyle.Bold), indexOfFoundedTerm, indexOfFoundedTerm + _term.Length, SpanTypes.ExclusiveExclusive);
                spannableString.SetSpan(new Android.Text.Style.ForegroundColorSpan(Android.Graphics.Color.Rgb(0, 112, 173)), indexOfFoundedTerm, indexOfFoundedTerm + _term.Length, SpanTypes.ExclusiveExclusive);
            }
            catch (Exception error)
            {
                Console.WriteLine(error.Message);
            }

            holder.TxtQuestion.TextFormatted = spannableString;
        }

        void Holder_FaqClicked(int position)
        {
            // Maps the row position back to its Faq before raising the public event.
            FaqClicked?.Invoke((_faqs[position]));
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_faq_item, parent, false);
            FaqViewHolder vh = new FaqViewHolder(itemView);
            vh.FaqClicked += Holder_FaqClicked;

            return vh;
        }

        public delegate void FaqClickedHandler(Shared.Entities.Model.Faq.Faq Faq);
        public event FaqClickedHandler FaqClicked;
    }
}
