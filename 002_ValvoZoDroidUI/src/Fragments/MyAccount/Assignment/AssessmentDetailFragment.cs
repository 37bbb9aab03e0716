/*
 * Shows one assessment in one of three components, picked by the role the view model reports:
 * receiver, sender, or requester looking at their direct team. The layout comes from LayoutId, and
 * Cheeseknife fills the three component fields from it. The base fragment forwards property names
 * from the view model to OnViewModelPropertyChanged, which fills and shows the matching component.
 * The back button on any component pops this fragment off the activity's back stack.
 */
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Components.Assessments;
using CheeseBind;
using GalaSoft.MvvmLight.Views;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel.Assignments;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.Assignment
{
    public class AssessmentDetailFragment : BaseFragment<AssessmentDetailViewModel>
    {
        [BindView(Resource.Id.componentAssessmentDetailAboutMe)]
        ComponentAssessmentDetailAboutMe _componentAssessmentDetailAboutMe;
        [BindView(Resource.Id.componentAssessmentDetailAboutOther)]
        ComponentAssessmentDetailAboutOther _componentAssessmentDetailAboutOther;
        [BindView(Resource.Id.componentAssessmentDetailAboutMyTeam)]
        ComponentAssessmentDetailAboutMyTeam _componentAssessmentDetailAboutMyTeam;

        protected override int LayoutId => Resource.Layout.FragmentMyAssessmentDetail;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The as cast yields null when the inflated root is not a ViewGroup.
            View view = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;
            // Fills the three BindView fields from the inflated view; they stay null until this
            // runs, so handler wiring and property handling depend on it.
            Cheeseknife.Bind(this, view);

            return view;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            this._componentAssessmentDetailAboutMe.ButtonBackClicked += this._ButtonBackClicked;
            this._componentAssessmentDetailAboutMyTeam.ButtonBackClicked += this._ButtonBackClicked;
            this._componentAssessmentDetailAboutOther.ButtonBackClicked += this._ButtonBackClicked;
        }
        /// <summary>
        /// Removes the same handler from each component that SubscribeToViewEvents added, so the
        /// components stop calling back into this fragment.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            this._componentAssessmentDetailAboutMe.ButtonBackClicked -= this._ButtonBackClicked;
            this._componentAssessmentDetailAboutMyTeam.ButtonBackClicked -= this._ButtonBackClicked;
            this._componentAssessmentDetailAboutOther.ButtonBackClicked -= this._ButtonBackClicked;
        }

        private void _ButtonBackClicked()
        {
            // The immediate pop runs the back-stack transaction at once, inside the click, instead
            // of queuing it.
            this.Activity.SupportFragmentManager.PopBackStackImmediate();
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                // The value of IsReceiver is not checked: the about-me component is filled and
                // shown on any change, with a flag for the DirectTeam account view.
                case "IsReceiver":
                    this._componentAssessmentDetailAboutMe.SetAssessment(this.ViewModel.Assessment, this.ViewModel.AccountView == AccountViewTypeEnum.DirectTeam, this.ViewModel.CurrentUser);
                    this._componentAssessmentDetailAboutMe.Visibility = ViewStates.Visible;
                    break;
                case "IsSender":
                    // The sender view replaces about-me; if IsSender turns false, nothing is
                    // hidden or restored.
                    if (this.ViewModel.IsSender)
                    {
                        this._componentAssessmentDetailAboutOther.SetAssessment(this.ViewModel.Assessment);
                        this._componentAssessmentDetailAboutOther.Visibility = ViewStates.Visible;
                        this._componentAssessmentDetailAboutMe.Visibility = ViewStates.Gone;
                    }
                    break;
                case "IsRequester":
                    // A requester sees the team view only in the DirectTeam account view;
                    // otherwise visibility is left unchanged.
                    if (this.ViewModel.IsRequester && this.ViewModel.AccountView == AccountViewTypeEnum.DirectTeam)
                    {
                        this._componentAssessmentDetailAboutMyTeam.SetAssessment(this.ViewModel.Assessment);
                        this._componentAssessmentDetailAboutMyTeam.Visibility = ViewStates.Visible;
                        this._componentAssessmentDetailAboutMe.Visibility = ViewStates.Gone;
                    }
                    break;
            }
        }
    }
}
