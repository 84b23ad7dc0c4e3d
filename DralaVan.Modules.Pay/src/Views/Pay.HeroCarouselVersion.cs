using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Modules.Pay.Views.PayComponents;

using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Views;

namespace DralaVan.Modules.Pay.Views;

public partial class Pay
{
    public Pay()
    {
        InitializeComponent();
        (Hero as HeroView).BindingContext = Device.Idiom.ToString() switch
        {
            "Phone" => ViewModel.HeroViewModel,
            "Tablet" => ViewModel.HeroViewModel2,
            _ => (Hero as HeroView).BindingContext
        };
        BindingContext = ViewModel;

        ViewModel.WeakReferenceMessenger.Register<ShowPaperlessNumberVerificationSheetModal>(this, async (_, _) =>
        {
            if (AppHelpers.IsModalOpen)
                return;

            var paperlessNumberVerifyViewContext = new PaperlessNumberVerifyViewModal
            {
                RefreshCallbackListView = RefreshType.Pay
            };
            var paperlessNumberVerifyView = new PaperlessNumberVerifyView(paperlessNumberVerifyViewContext);

            AppHelpers.IsModalOpen = true;
            await ViewModel.Navigation.OpenModalWithNormalSize(paperlessNumberVerifyView);
        });
        
        ViewModel.WeakReferenceMessenger.Register<OpenFloatingUiHandler>(this, (_, _) => OpenFloatingUiHandler());
        ViewModel.WeakReferenceMessenger.Register<MasterPageScrollToMessage>(this, (_, _) =>
        {
            MainThread.BeginInvokeOnMainThread(() => _ = ListView.ScrollTop());
        });

        ViewModel.WeakReferenceMessenger.Register<PayStubsLoadingFinishedMessage>(this, (_, _) =>
        {
            MainThread.BeginInvokeOnMainThread(ScrollListViewUiToStart);
        });
        
        ViewModel.WeakReferenceMessenger.Register<PayrollCalendarRefreshMessage>(this, async (_, _) =>
        {
            await ViewModel.RefreshList();
        });

        ViewModel.Notifications.ListView = ListView;
        if (ViewModel.BenefitsModuleCore.ShouldShowCarousel)
        {
            ViewModel.PayViewModelProperty.PropertyChanged += PayViewModelProperty_PropertyChanged;
            UpdateCarouselLogicBasedOnVisibility();
            MainThread.BeginInvokeOnMainThread(InitialCarouselVisibility);
        }
    }

    private void ScrollListViewUiToStart()
    {
        HeightLayout.Margin = new Thickness(0, 0, 0, 0);
        ListView.Content.InputTransparent = true;

#if ANDROID
        _ = ListView.ScrollTop();
#endif
    }

    private void InitialCarouselVisibility()
    {
        if (ViewModel.PayViewModelProperty.HasData)
        {
            ShowCarousel();
        }
        else
        {
            HideCarousel();
        }
    }

    private void PayViewModelProperty_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(PayViewModel.HasData))
            return;

        if (ViewModel.PayViewModelProperty.HasData)
        {
            if (ViewModel.BenefitsModuleCore.Loaded)
            {
                ShowCarousel();
            }
            else
            {
                HideCarousel();
                async void loadedhandler() => await MainThread.InvokeOnMainThreadAsync(ShowCarousel);

                ViewModel.BenefitsModuleCore.LoadedHandler += loadedhandler;
                Unloaded += (_, _) => ViewModel.BenefitsModuleCore.LoadedHandler -= loadedhandler;
            }
        }
        else
        {
            HideCarousel();
        }
    }
}
