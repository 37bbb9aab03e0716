/*
 * Lists DevelopmentValueOption entries as checkable rows. Each row has a title and a list of due
 * periods, which the holder sets up from the option's ListPeriodDue, the month step and the
 * assessment. Clicks and check changes from each holder pass through unchanged as the
 * OptionClicked and OptionChecked events. Any change to the observed options collection rebinds
 * the whole list.
 */
using System.Collections.Specialized;

using Android.Views;

using Android.Support.V7.Widget;

using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Development;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Adapter.Development
{
    public class DevelopmentOptionsAdapter : RecyclerView.Adapter
    {
        public delegate void OptionClickedHandler(int position, bool? check, AssessmentPeriodDue period);

        public event OptionClickedHandler OptionClicked;

        public event DevelopmentAddValueOptionsHolder.OptionsCheckedChangeHandler OptionChecked;

        CustomObservableCollection<DevelopmentValueOption> _options;
        DevelopmentViewModel ViewModel;

        //number of months to add for next date: date + _monthToAdd = next Period
        private int _monthToAdd;

        private AssessmentUser _assessmentUser;

        /// <summary>
        /// The view model goes to each holder when it is created; monthToAdd and assessmentUser go
        /// to each holder's period list when it is bound.
        /// </summary>
        public DevelopmentOptionsAdapter(int monthToAdd, CustomObservableCollection<DevelopmentValueOption> options, DevelopmentViewModel _viewModel, AssessmentUser assessmentUser)
        {
            _options = options;
            _options.CollectionChanged += _options_CollectionChanged;
            _monthToAdd = monthToAdd;
            ViewModel = _viewModel;
            _assessmentUser = assessmentUser;
        }

        public override int ItemCount => _options.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as DevelopmentAddValueOptionsHolder;
            // With recycling off, a holder is never reused for another option's row.
            holder.IsRecyclable = false;
            DevelopmentValueOption option = _options[position];
            holder.TitleTextView.Text = option.Name;
            holder.SetPeriodsList(option.ListPeriodDue, _monthToAdd, _assessmentUser);

            // Selected only ever sets the box to checked; an unselected option leaves the checkbox
            // as the holder already has it.
            if (option.Selected)
                holder.CheckBox.Checked = true;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            DevelopmentAddValueOptionsHolder holder = new DevelopmentAddValueOptionsHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.orientation_assess_option_item, parent, false), ViewModel);
            holder.OptionClicked += Holder_OptionsClicked;

            holder.OptionChecked += Holder_OptionsChecked;

            return holder;
        }

        private void Holder_OptionsClicked(int position, bool? check, AssessmentPeriodDue period)
        {
            OptionClicked?.Invoke(position, check, period);
        }

        private void Holder_OptionsChecked(int position, bool check)
        {
            OptionChecked?.Invoke(position, check);
        }

        /// <summary>
        /// Any add, remove or replace in the options triggers a full rebind rather than item-level
        /// notifications.
        /// </summary>
        void _options_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }
    }
}
