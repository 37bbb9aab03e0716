/*
 * Base screen for the app's Android activities, tied to one view model of type T that is resolved
 * from the SimpleIoc container when the activity is created. OnCreate sets the subclass layout and
 * then stacks two full-screen overlays on top: a loader filter that blocks touches, and a
 * container holding a bottom-centred custom toast. OnStart wires connectivity and view-model
 * PropertyChanged handlers, and OnStop removes them. The IsLoading property drives the loader, and
 * IsMaintenance opens the maintenance screen. Subclasses override the virtual subscribe and
 * unsubscribe hooks and OnViewModelPropertyChanged to add their own handling.
 */
using System;
using System.ComponentModel;
using ValvoZo.Droid.Interfaces;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel;

using GalaSoft.MvvmLight.Ioc;

using Plugin.Connectivity;
using Plugin.CurrentActivity;

using Activity = Android.App.Activity;
using AlertDialog = Android.App.AlertDialog;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using GalaSoft.MvvmLight;
using ToastTypeEnum = ValvoZo.Shared.Model.Enum.ToastTypeEnum;
using Plugin.Connectivity.Abstractions;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Activity
{
    public abstract class BaseActivity<T> : AppCompatActivity, ILoaderActivity, IToastActivity
        where T : Shared.ViewModel.BaseViewModel
    {
        /// <summary>
        /// Updated by every connectivity change while the activity is subscribed; it starts as true
        /// until the first change event arrives.
        /// </summary>
        public bool IsConnectedToInternet = true;

        private FrameLayout _transparentFilter;

        private ComponentCustomToast _toast;
        private RelativeLayout _toastContainerLayout;

        /// <summary>
        /// Layout resource that each subclass supplies; OnCreate passes it to SetContentView before
        /// any overlay is added.
        /// </summary>
        protected abstract int LayoutId { get; }

        /// <summary>
        /// Whether a swipe may close the screen; a screen holding unsaved input turns it off.
        /// </summary>
        protected virtual bool IsSwipeToCloseEnabled => true;

        public T ViewModel { get; protected set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The view model is resolved before the base call and before any view exists, so
            // handlers attached later in OnStart always find it set.
            ViewModel = SimpleIoc.Default.GetInstance<T>();
            base.OnCreate(null);
            SetContentView(LayoutId);

            // AddContentView places each view above the content set so far, so this filter covers
            // the whole layout; being clickable, it takes taps meant for the views beneath while
            // it is visible.
            _transparentFilter = new ComponentLoader(this);
            _transparentFilter.SetBackgroundColor(Color.ParseColor("#80ffffff"));
            _transparentFilter.Visibility = ViewStates.Invisible;
            _transparentFilter.Clickable = true;

            AddContentView(_transparentFilter, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

            // The toast container is added after the filter, so a toast stays visible above the
            // loader.
            InitToast();
        }

        private void InitToast()
        {
            _toast = new ComponentCustomToast(this);

            // A full-screen RelativeLayout gives the toast a parent where it can be aligned to the
            // bottom centre.
            _toastContainerLayout = new RelativeLayout(this) { LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) };

            RelativeLayout.LayoutParams toastlayoutParam = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            toastlayoutParam.AddRule(LayoutRules.AlignParentBottom);
            toastlayoutParam.AddRule(LayoutRules.CenterHorizontal);

            // The toast gets 24 dp margins at left, right and bottom, converted to pixels for the
            // current screen density, and no top margin.
            var bottom = ViewHelper.ConvertDpToPixel(24, Resources.DisplayMetrics);
            var left = ViewHelper.ConvertDpToPixel(24, Resources.DisplayMetrics);
            var right = ViewHelper.ConvertDpToPixel(24, Resources.DisplayMetrics);
            toastlayoutParam.SetMargins(left, 0, right, bottom);
            _toast.LayoutParameters = toastlayoutParam;


            _toastContainerLayout.AddView(_toast);

            AddContentView(_toastContainerLayout, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        protected override async void OnStart()
        {
            base.OnStart();

            // Both subscribe methods first unsubscribe, so an activity that is stopped and started
            // again holds one handler per event, not two.
            SubscribeToViewEvents();
            SubscribeToViewModelEvents();

            // MainActivity is the only screen whose view model is not started here.
            if (!(this is MainActivity))
            {
                await ViewModel?.StartAsync();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();

            UnsubscribeFromViewEvents();
            UnsubscribeFromViewModelEvents();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ViewModel.Cleanup();
        }

        protected virtual void SubscribeToViewEvents()
        {
            // Removing a handler that is not attached does nothing in C#, so this call is harmless
            // on the first subscribe.
            UnsubscribeFromViewEvents();
            CrossConnectivity.Current.ConnectivityChanged += Current_ConnectivityChanged;
        }

        private void Current_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            IsConnectedToInternet = e.IsConnected;
            if (!e.IsConnected)
            {
                // The dialog is built on the activity that CrossCurrentActivity reports as
                // current, which can be a different screen from this one.
                var dialog = new LostConnectionDialog(CrossCurrentActivity.Current.Activity, Resource.Style.NoInternetConnectionDialog);
                dialog.Show();
            }
        }

        protected virtual void UnsubscribeFromViewEvents()
        {
            CrossConnectivity.Current.ConnectivityChanged -= Current_ConnectivityChanged;
        }

        protected virtual void SubscribeToViewModelEvents()
        {
            // This clears any earlier subscription, so repeated calls still leave exactly one
            // handler attached.
            UnsubscribeFromViewModelEvents();
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        protected virtual void UnsubscribeFromViewModelEvents()
        {
            if (ViewModel != null)
            {
                ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnViewModelPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Subclasses that override this should call the base so that loading and maintenance keep
        /// working.
        /// </summary>
        protected virtual void OnViewModelPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(BaseViewModel.IsLoading):
                    SetLoaderVisible(ViewModel.IsLoading);
                    break;
                case nameof(BaseViewModel.IsMaintenance):
                    // Only a change to true opens the maintenance screen; a change back to false
                    // does nothing here.
                    if (ViewModel.IsMaintenance)
                    {
                        StartActivity(new Intent(this, typeof(Common.MaintenanceActivity)));
                    }
                    break;
            }
        }

        public void SetLoaderVisible(bool visible)
        {
            // Hiding uses Gone, while OnCreate starts the filter as Invisible; both take it off
            // screen.
            _transparentFilter.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
        }

        public void ShowToast(ToastTypeEnum toastTypeEnum, string message)
        {
            // The work runs on the UI thread so background code can call ShowToast. The Handler
            // created in this block is therefore bound to the main looper, and the hide action
            // posted 7000 ms later also runs there.
            RunOnUiThread(() =>
                          {
                              _toast.SetType(toastTypeEnum, message);
                              _toast.Visibility = ViewStates.Visible;

                              var handler = new Handler();
                              Action action = () =>
                              {
                                  _toast.Visibility = ViewStates.Gone;
                              };

                              handler.PostDelayed(action, 7000);
                          }
                         );
        }

        private AnimationSet GetFadeInFadeOutAnimation()
        {
            var fadeInAnimation = new AlphaAnimation(1.0f, 1.0f)
                                  {
                                      Interpolator = new DecelerateInterpolator(),
                                      Duration = 500,
                                      FillAfter = true,
                                  };

            var fadeOutAnimation = new AlphaAnimation(1.0f, 1.0f)
                                   {
                                       Interpolator = new AccelerateInterpolator(),
                                       StartOffset = 3000,
                                       Duration = 500,
                                   };

            fadeOutAnimation.AnimationEnd += FadeOut_AnimationEnd;

            var animationSet = new AnimationSet(false);
            animationSet.AddAnimation(fadeInAnimation);
            animationSet.AddAnimation(fadeOutAnimation);

            return animationSet;
        }

        private void FadeOut_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            _toast.Visibility = ViewStates.Gone;
        }
    }
}
