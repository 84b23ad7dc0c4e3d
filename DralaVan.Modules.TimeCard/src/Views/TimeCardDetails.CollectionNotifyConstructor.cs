/*
 * Wires the time card details page to its view model. The constructor builds the XAML, takes its
 * view model from the default Ioc container as binding context, and gives each of four view-model
 * collections a handler that re-renders its section. The finalizer makes the matching removal
 * calls under the same property names.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using FFImageLoading;
using FFImageLoading.Work;
using DralaVan.Core;
using DralaVan.Core.Utilities;
using DralaVan.Modules.TimeCard.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Core.Extensions;

namespace DralaVan.Modules.TimeCard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeCardDetails : ContentPage
    {
        public TimeCardDetails()
        {
            InitializeComponent();
            // GetService returns null when no view model is registered, and the null-conditional
            // chains below then attach nothing.
            BindingContext = Ioc.Default.GetService<TimeCardDetailsViewModel>();

            ((ImageService) ImageService.Instance).Config.DownsampleInterpolationMode = InterpolationMode.High;
            TimeCardDetailsViewModel vm = (TimeCardDetailsViewModel) BindingContext;

            // Each collection is hooked under its own property name, so a Punches notification
            // re-renders only punches; a collection that is null at construction gets no handler.
            vm?.TimeCardDetails?.Punches?
                .AddNotifyOnPropertyChanged(nameof(vm.TimeCardDetails.Punches), (o, e) => { RenderingPunches(); });
            vm?.NonPunchHours?.AddNotifyOnPropertyChanged(nameof(vm.NonPunchHours), (o, e) => { RenderingNonPunch(); });
            vm?.OtherPay?.AddNotifyOnPropertyChanged(nameof(vm.OtherPay), (o, e) => { RenderingOtherPay(); });
            vm?.HourGroups?.AddNotifyOnPropertyChanged(nameof(vm.HourGroups), (o, e) => { RenderingHourGroups(); });
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the page, not when it leaves the screen.
        /// </summary>
        ~TimeCardDetails()
        {
            TimeCardDetailsViewModel vm = (TimeCardDetailsViewModel) BindingContext;

            vm?.TimeCardDetails?.Punches?.RemoveNotifyOnPropertyChanged(nameof(vm.TimeCardDetails.Punches),
                (o, e) => { RenderingPunches(); });
            vm?.NonPunchHours?.RemoveNotifyOnPropertyChanged(nameof(vm.NonPunchHours), (o, e) => { RenderingNonPunch(); });
            vm?.OtherPay?.RemoveNotifyOnPropertyChanged(nameof(vm.OtherPay), (o, e) => { RenderingOtherPay(); });
            vm?.HourGroups?.RemoveNotifyOnPropertyChanged(nameof(vm.HourGroups), (o, e) => { RenderingHourGroups(); });
        }
    }
}
