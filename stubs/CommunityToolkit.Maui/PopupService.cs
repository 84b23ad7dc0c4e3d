// Stand-in for CommunityToolkit.Maui's popup service: a view model registered with
// AddTransientPopup<TPopup, TViewModel>() is shown in its popup through IPopupService.
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using System.ComponentModel;

namespace CommunityToolkit.Maui.Core
{
    public interface IPopupService
    {
        void ShowPopup<TViewModel>() where TViewModel : INotifyPropertyChanged;
        Task<object> ShowPopupAsync<TViewModel>(CancellationToken token = default) where TViewModel : INotifyPropertyChanged;
        void ClosePopup(object result = null);
        Task ClosePopupAsync(object result = null, CancellationToken token = default);
    }
}

namespace CommunityToolkit.Maui
{
    public class PopupService : IPopupService
    {
        internal static readonly Dictionary<Type, Type> ViewModelToView = new();
        static readonly Stack<Popup> Shown = new();
        readonly IServiceProvider _services;

        public PopupService(IServiceProvider services) => _services = services;

        public void ShowPopup<TViewModel>() where TViewModel : INotifyPropertyChanged => _ = ShowPopupAsync<TViewModel>();

        public Task<object> ShowPopupAsync<TViewModel>(CancellationToken token = default) where TViewModel : INotifyPropertyChanged
        {
            var popup = (Popup)_services.GetService(ViewModelToView[typeof(TViewModel)]);
            popup.BindingContext ??= _services.GetService(typeof(TViewModel));
            var page = Application.Current?.Windows.FirstOrDefault()?.Page;
            Shown.Push(popup);
            return page.ShowPopupAsync(popup, token);
        }

        public void ClosePopup(object result = null) => _ = ClosePopupAsync(result);

        public Task ClosePopupAsync(object result = null, CancellationToken token = default)
        {
            while (Shown.Count > 0)
            {
                var popup = Shown.Pop();
                if (popup.IsShown) return popup.CloseAsync(result, token);
            }
            return Task.CompletedTask;
        }
    }

    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddTransientPopup<TPopupView, TPopupViewModel>(this IServiceCollection services)
            where TPopupView : Popup
            where TPopupViewModel : class, INotifyPropertyChanged
        {
            PopupService.ViewModelToView[typeof(TPopupViewModel)] = typeof(TPopupView);
            services.AddTransient<TPopupView>();
            services.AddTransient<TPopupViewModel>();
            return services;
        }
    }

    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder)
        {
            builder.Services.AddSingleton<IPopupService, PopupService>();
            return builder;
        }
    }
}
