using System.ComponentModel;

using Android.Content;
using Android.OS;
using Android.Views;

using GalaSoft.MvvmLight.Ioc;

using ValvoZo.Droid.Interfaces;
using ValvoZo.Droid.UI.Activity.Common;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Fragments
{
    /// <summary>
    /// Base screen part, the fragment counterpart of BaseActivity: resolves the view model from the
    /// MvvmLight container, inflates LayoutId, starts the view model when the fragment starts, ties
    /// view and view model events to the start/stop lifecycle, shows the host activity's loader
    /// while the view model is loading, and opens the maintenance screen when the server is under maintenance.
    /// </summary>
    public abstract class BaseFragment<T> : Android.Support.V4.App.Fragment, IFragment
        where T : BaseViewModel
    {
        protected abstract int LayoutId { get; }

        public T ViewModel { get; protected set; }

        public bool IsGoBackPossible { get; set; } = true;

        public bool IsRequireBackStackCleaning { get; protected set; }

        /// <summary>
        /// Resolved before the view is created, so subclasses can read the view model while they
        /// set up their views. The container hands every screen the same instance of a type.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            ViewModel = SimpleIoc.Default.GetInstance<T>();
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Subclasses call this first and bind their views on the returned layout.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(LayoutId, container, false);
        }

        /// <summary>
        /// async void: an exception from StartAsync cannot be awaited by the caller; the view model
        /// reports its own load errors.
        /// </summary>
        public override async void OnStart()
        {
            base.OnStart();

            SubscribeToViewEvents();
            SubscribeToViewModelEvents();

            await ViewModel.StartAsync();
        }

        public override void OnStop()
        {
            base.OnStop();

            UnsubscribeFromViewEvents();
            UnsubscribeFromViewModelEvents();
        }

        /// <summary>
        /// The view model is cleaned when the view goes, so a view made again (back navigation)
        /// starts from a clean view model and hears every property again.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            ViewModel.Cleanup();
        }

        protected virtual void SubscribeToViewEvents()
        {
        }

        protected virtual void UnsubscribeFromViewEvents()
        {
        }

        protected virtual void SubscribeToViewModelEvents()
        {
            // Removal first, so repeated starts leave a single handler on the shared view model.
            UnsubscribeFromViewModelEvents();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected virtual void UnsubscribeFromViewModelEvents()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnViewModelPropertyChanged(e.PropertyName);
        }

        protected virtual void OnViewModelPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(BaseViewModel.IsLoading):
                    (Activity as ILoaderActivity)?.SetLoaderVisible(ViewModel.IsLoading);
                    break;
                case nameof(BaseViewModel.IsMaintenance):
                    // As in BaseActivity: a change to true opens the maintenance screen.
                    if (ViewModel.IsMaintenance)
                    {
                        StartActivity(new Intent(Activity, typeof(MaintenanceActivity)));
                    }
                    break;
            }
        }
    }
}
