/*
 * Sets up a MAUI page for time card details. The constructor loads the XAML, starts with empty
 * TimeCardData and TimeCardDetailsData objects, and tells the shared MainViewModel which title and
 * view name to show. A static helper builds the row template for punch entries.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Services.Implementation;
using DralaVan.Shared.Services.Interface;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.TimeCard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageTimeCardDetails : ContentPage
    {
        public new event PropertyChangedEventHandler PropertyChanged;
        public TimeCardData TimeData { get; set; }
        public TimeCardDetailsData TimeCardDetailsData { get; set; }

        public ManageTimeCardDetails()
        {
            // InitializeComponent must run before the casts below, because they read
            // BindingContext. That context must already hold a MainViewModel, or the cast or the
            // property set throws.
            InitializeComponent();
            TimeData = new TimeCardData();
            TimeCardDetailsData = new TimeCardDetailsData();
            
            ((MainViewModel)this.BindingContext).NavigationTitle = "Details";
            ((MainViewModel)this.BindingContext).CurrentViewName = GetType().Name;
        }

        /// <summary>
        /// The factory runs once per item and builds a new Grid each time. Binding to "." passes
        /// the bound item itself, so each tap's CommandParameter is the item whose
        /// FormattedPunchTime the label shows.
        /// </summary>
        private static DataTemplate CreatePunchTemplate()
        {
            return new DataTemplate(() =>
            {
                var punchLayout = new Grid();
                punchLayout.SetBinding(BindableObject.BindingContextProperty, ".");

                var punchTimeLabel = new Label();
                punchTimeLabel.SetBinding(Label.TextProperty, nameof(PunchData.FormattedPunchTime));

                var punchTap = new TapGestureRecognizer();
                punchTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                punchTimeLabel.GestureRecognizers.Add(punchTap);

                punchLayout.Children.Add(punchTimeLabel);
                return punchLayout;
            });
        }
    }
}
