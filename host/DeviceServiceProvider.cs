using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DralaVan.Host
{
    /// <summary>
    /// The app's services as the device's MauiContext sees them, plus the device's dialogs:
    /// MAUI asks the platform for DisplayAlert/ActionSheet/Prompt through these keyed services.
    /// </summary>
    internal sealed class DeviceServiceProvider : IServiceProvider, IKeyedServiceProvider
    {
        private const string AlertKey = "Microsoft.Maui.Controls.DisplayAlert";
        private const string ActionSheetKey = "Microsoft.Maui.Controls.DisplayActionSheet";
        private const string PromptKey = "Microsoft.Maui.Controls.DisplayPrompt";

        private readonly IServiceProvider _inner;
        private readonly Phone _phone;

        public DeviceServiceProvider(IServiceProvider inner, Phone phone)
        {
            _inner = inner;
            _phone = phone;
        }

        public object GetService(Type serviceType) => _inner.GetService(serviceType);

        public object GetKeyedService(Type serviceType, object serviceKey)
        {
            switch (serviceKey as string)
            {
                case AlertKey:
                    return (Func<Page, AlertArguments, Task<bool>>)((page, a) =>
                        _phone.ShowDialog(a.Title, a.Message, new[] { a.Accept, a.Cancel }, null)
                            .ContinueWith(t => t.Result != null && t.Result == a.Accept));
                case ActionSheetKey:
                    return (Func<Page, ActionSheetArguments, Task<string>>)((page, a) =>
                        _phone.ShowDialog(a.Title, null, a.Buttons.Append(a.Destruction).Append(a.Cancel).ToArray(), null));
                case PromptKey:
                    return (Func<Page, PromptArguments, Task<string>>)((page, a) =>
                        _phone.ShowDialog(a.Title, a.Message, new[] { a.Accept, a.Cancel }, a.InitialValue ?? "")
                            .ContinueWith(t => t.Result == a.Accept ? _phone.DialogInput : null));
            }
            return (_inner as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);
        }

        public object GetRequiredKeyedService(Type serviceType, object serviceKey)
            => GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service {serviceType} for key {serviceKey}.");
    }
}
