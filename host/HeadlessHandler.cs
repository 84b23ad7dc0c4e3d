using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace DralaVan.Host
{
    /// <summary>
    /// The handler every element gets on this device: it draws nothing, but gives the element the
    /// MauiContext (services, dispatcher) that a phone's platform handler would give, and marks
    /// it as on screen (IsPlatformEnabled) so alerts and page events run.
    /// </summary>
    public sealed class HeadlessHandler : IViewHandler
    {
        public HeadlessHandler(IMauiContext context) => MauiContext = context;

        public object PlatformView { get; } = new object();
        public IElement VirtualView { get; private set; }
        IView IViewHandler.VirtualView => VirtualView as IView;
        public IMauiContext MauiContext { get; private set; }
        public bool HasContainer { get; set; }
        public object ContainerView => null;

        public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
        public void SetVirtualView(IElement view) => VirtualView = view;
        public void UpdateValue(string property) { }
        /// <summary>A request for an answer (Focus) is answered as a phone's view answers it; a focused date or time picker opens its dialog.</summary>
        public void Invoke(string command, object args = null)
        {
            if (command == nameof(IView.Focus) && VirtualView is Microsoft.Maui.Controls.DatePicker or Microsoft.Maui.Controls.TimePicker)
                Phone.Current?.OpenPickerDialog((Microsoft.Maui.Controls.View)VirtualView);
            if (args is RetrievePlatformValueRequest<bool> request)
                request.SetResult(true);
        }
        public void DisconnectHandler() => VirtualView = null;
        public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;
        public void PlatformArrange(Rect frame) { }
    }
}
