/*
 * Exposes three command slots on the multi-choice agenda editor as bindable properties, so a page
 * or view model can supply ICommand objects through data binding.
 */
using System.Windows.Input;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;


namespace DralaVan.Modules.OneOnOnes.Views
{
    [XamlFilePath("Views/EditAgendaMultiChoice.xaml")]
    public partial class EditAgendaMultiChoice : ContentView
    {
        /// <summary>
        /// Each accessor reads and writes through its registered property, so binding and direct
        /// assignment share one stored value.
        /// </summary>
        public ICommand DataChangedCommand { get => (ICommand)GetValue(DataChangedCommandProperty); set => SetValue(DataChangedCommandProperty, value); }
        public ICommand AddNewOptionCommand { get => (ICommand)GetValue(AddNewOptionCommandProperty); set => SetValue(AddNewOptionCommandProperty, value); }
        public ICommand RemoveOptionCommand { get => (ICommand)GetValue(RemoveOptionCommandProperty); set => SetValue(RemoveOptionCommandProperty, value); }

        /// <summary>
        /// Registered without a default value, so each command stays null until bound or set.
        /// </summary>
        public static readonly BindableProperty DataChangedCommandProperty = BindableProperty.Create(nameof(DataChangedCommand), typeof(ICommand), typeof(EditAgendaMultiChoice));
        public static readonly BindableProperty AddNewOptionCommandProperty = BindableProperty.Create(nameof(AddNewOptionCommand), typeof(ICommand), typeof(EditAgendaMultiChoice));
        public static readonly BindableProperty RemoveOptionCommandProperty = BindableProperty.Create(nameof(RemoveOptionCommand), typeof(ICommand), typeof(EditAgendaMultiChoice));
    }
}
