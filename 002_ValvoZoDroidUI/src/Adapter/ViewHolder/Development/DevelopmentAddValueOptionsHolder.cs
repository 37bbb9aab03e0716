/*
 * Backs one selectable option row in a development list: a checkbox, a title and a popup menu of
 * assessment periods that shows under the row when the row is checked. SetPeriodsList rebuilds the
 * menu from the given periods and may preselect one from a month offset. Menu picks and row taps
 * then update SelectedPeriodDue and report it through OptionClicked with the adapter position.
 * Checking the box, directly or through a row tap, reveals the period container only when a
 * nonempty period list has been stored, and raises OptionChecked before OptionClicked.
 */
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Shared.Entities.Enum.Assessment;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.ViewModel;
using System;
using System.Collections.Generic;
using PopupMenu = Android.Support.V7.Widget.PopupMenu;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Development
{
    public class DevelopmentAddValueOptionsHolder : RecyclerView.ViewHolder
    {
        #region Events
        /// <summary>
        /// Raised from CheckBox_CheckedChange for every check change, including those caused by a
        /// row tap.
        /// </summary>
        public delegate void OptionsCheckedChangeHandler(int position, bool check);
        public event OptionsCheckedChangeHandler OptionChecked;


        /// <summary>
        /// check is null when a period is preselected by SetPeriodsList, and carries the checkbox
        /// state when the event comes from a menu pick or a row tap.
        /// </summary>
        public delegate void OptionClickedHandler(int position, bool? check, AssessmentPeriodDue selectedPeriodDue);
        public event OptionClickedHandler OptionClicked;
        #endregion

        #region Attributes
        public CheckBox CheckBox;
        public TextView TitleTextView;
        public TextView SelectedOptionContentTV;
        public ConstraintLayout AddValueContentContainer;
        /// <summary>
        /// Reset to null whenever SetPeriodsList receives a nonempty list, then set by preselection
        /// or a menu pick.
        /// </summary>
        public AssessmentPeriodDue SelectedPeriodDue;
        #endregion

        #region Fields
        private PopupMenu dropDownMenu;
        /// <summary>
        /// Kept from the last nonempty SetPeriodsList call; MenuItemClicked matches menu titles
        /// against its labels and CheckBox_CheckedChange uses its count.
        /// </summary>
        private IList<AssessmentPeriodDue> _listPeriodDue;
        #endregion


        public DevelopmentAddValueOptionsHolder(View itemView, DevelopmentViewModel _viewModel) : base(itemView)
        {
            CheckBox = ItemView.FindViewById<CheckBox>(Resource.Id.developmentValueOptionCheckbox);
            TitleTextView = ItemView.FindViewById<TextView>(Resource.Id.developmentAddValueOptionTitle);
            SelectedOptionContentTV = ItemView.FindViewById<TextView>(Resource.Id.selectedOptionContentTV);
            AddValueContentContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.addValueContentContainer);

            CheckBox.CheckedChange += CheckBox_CheckedChange;
            ItemView.Click += ItemView_Click;
            AddValueContentContainer.Click += ShowDropDownMenu;

            // Wrapping the item's context applies popUpMenuStyle to the popup without changing the
            // row's own theme.
            var contextThemeWrapper = new ContextThemeWrapper(this.ItemView.Context, Resource.Style.popUpMenuStyle);

            // Anchored to the period container, so the menu opens at that container when
            // ShowDropDownMenu runs.
            dropDownMenu = new PopupMenu(contextThemeWrapper, AddValueContentContainer);
            dropDownMenu.MenuInflater.Inflate(Resource.Menu.menu_add_value_reminder, dropDownMenu.Menu);

            dropDownMenu.MenuItemClick += MenuItemClicked;
        }


        /// <summary>
        /// monthToAdd picks the period to preselect: for quarter-type periods 0, 3, 6 and 12 map to
        /// indexes 0 to 3, otherwise 0, 6, 12 and 24 do, so a quarter user with monthToAdd 6 gets
        /// listPeriodDue[2]. Any other value, or a null assessmentUser, preselects nothing, and -1
        /// shows the first menu item's title without setting SelectedPeriodDue. A null or empty
        /// list leaves the menu, the text and the stored list unchanged.
        /// </summary>
        public void SetPeriodsList(IList<AssessmentPeriodDue> listPeriodDue, int monthToAdd = -1, AssessmentUser assessmentUser = null)
        {
            if (listPeriodDue != null && listPeriodDue.Count > 0)
            {
                // Clearing and then re-inflating restores the menu defined in
                // menu_add_value_reminder before the period labels are appended after it.
                dropDownMenu.Menu.Clear();
                dropDownMenu.MenuInflater.Inflate(Resource.Menu.menu_add_value_reminder, dropDownMenu.Menu);
                SelectedPeriodDue = null;

                foreach (var period in listPeriodDue)
                {
                    // The menu is rebuilt above on every call, so a recycled holder lists each
                    // period once.
                    dropDownMenu.Menu.Add(period.Label);
                }

                if (assessmentUser != null)
                {
                    if (assessmentUser.Period.Type == AssessmentPeriodType.QUARTER)
                    {
                        switch (monthToAdd)
                        {
                            case 0:
                                SetCurrentPeriod(listPeriodDue[0]);
                                break;
                            case 3:
                                SetCurrentPeriod(listPeriodDue[1]);
                                break;
                            case 6:
                                SetCurrentPeriod(listPeriodDue[2]);
                                break;
                            case 12:
                                SetCurrentPeriod(listPeriodDue[3]);
                                break;
                        }
                    }
                    else
                    {
                        switch (monthToAdd)
                        {
                            case 0:
                                SetCurrentPeriod(listPeriodDue[0]);
                                break;
                            case 6:
                                SetCurrentPeriod(listPeriodDue[1]);
                                break;
                            case 12:
                                SetCurrentPeriod(listPeriodDue[2]);
                                break;
                            case 24:
                                SetCurrentPeriod(listPeriodDue[3]);
                                break;
                        }
                    }

                }

                // The first menu item is shown as text only, and SelectedPeriodDue stays null
                // here, so a row tap before any menu pick reports a null period.
                if(monthToAdd == -1)
                {
                    SelectedOptionContentTV.Text = dropDownMenu.Menu.GetItem(0)?.TitleFormatted.ToString();
                }

                // Stored last, so the label match in MenuItemClicked and the container visibility
                // use the list that was just loaded into the menu.
                _listPeriodDue = listPeriodDue;
            }
        }

        /// <summary>
        /// Shows the period's label, records it and reports it with a null check state, because no
        /// checkbox change is involved.
        /// </summary>
        private void SetCurrentPeriod(AssessmentPeriodDue period)
        {
            SelectedOptionContentTV.Text = period.Label;
            SelectedPeriodDue = period;
            OptionClicked?.Invoke(AdapterPosition, null, SelectedPeriodDue);
        }


        private void ShowDropDownMenu(object sender, EventArgs e)
        {
            dropDownMenu.Show();
        }


        /// <summary>
        /// The chosen item's title is shown as it is, then the first period whose Label equals it
        /// becomes SelectedPeriodDue. If no period matches, the previous selection is kept, and two
        /// periods with the same label resolve to the earlier one.
        /// </summary>
        private void MenuItemClicked(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            SelectedOptionContentTV.Text = e.Item.TitleFormatted.ToString();

            foreach (var period in _listPeriodDue)
            {
                if (e.Item.TitleFormatted.ToString() == period.Label)
                {
                    SelectedPeriodDue = period;
                    break;
                }
            }

            OptionClicked?.Invoke(AdapterPosition, CheckBox.Checked, SelectedPeriodDue);
        }


        private void CheckBox_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {

            // The container appears only when the box is checked and a stored list has at least
            // one entry; unchecking, or having no stored list, hides it.
            if (e.IsChecked && _listPeriodDue != null)
            {
                AddValueContentContainer.Visibility = _listPeriodDue.Count > 0 ? ViewStates.Visible : ViewStates.Gone;
            }
            else
            {
                AddValueContentContainer.Visibility = ViewStates.Gone;
            }

            OptionChecked?.Invoke(AdapterPosition, e.IsChecked);
        }

        /// <summary>
        /// Setting Checked raises CheckedChange, so CheckBox_CheckedChange updates the container
        /// and raises OptionChecked before OptionClicked is raised here with the new state.
        /// </summary>
        private void ItemView_Click(object sender, EventArgs e)
        {
            if (CheckBox.Checked)
            {
                CheckBox.Checked = false;
                OptionClicked?.Invoke(AdapterPosition, CheckBox.Checked, SelectedPeriodDue);
            }
            else
            {
                CheckBox.Checked = true;
                OptionClicked?.Invoke(AdapterPosition, CheckBox.Checked, SelectedPeriodDue);
            }
        }
    }
}
