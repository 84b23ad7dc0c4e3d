/*
 * Registers the bindable properties of the CustomPicker control, which let its text, picker type,
 * title, item list and selection be set through XAML or data binding.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Schedule.Enums;
using DralaVan.Modules.Schedule.Models;

namespace DralaVan.Modules.Schedule.Controls
{
    public partial class CustomPicker
    {
        public static readonly BindableProperty SelectedTextProperty = BindableProperty.Create(nameof(SelectedText), typeof(string), typeof(CustomPicker));
        public static readonly BindableProperty PlaceholderTextProperty = BindableProperty.Create(nameof(PlaceholderText), typeof(string), typeof(CustomPicker));
        /// <summary>
        /// A picker that never sets PickerType gets ShiftColor, since that is the registered
        /// default.
        /// </summary>
        public static readonly BindableProperty PickerTypeProperty = BindableProperty.Create(nameof(PickerType), typeof(CustomPickerType), typeof(CustomPicker), CustomPickerType.ShiftColor);
        /// <summary>
        /// This field is private, unlike the others, so only code inside CustomPicker can reference
        /// it.
        /// </summary>
        static readonly BindableProperty PickerTitleProperty = BindableProperty.Create(nameof(PickerTitle), typeof(string), typeof(CustomPicker));
        public static readonly BindableProperty ItemListProperty = BindableProperty.Create(nameof(ItemListProperty), typeof(ExpandedScheduleFiltersModel), typeof(CustomPicker));

        /// <summary>
        /// No default is registered, so this stays null until it is assigned or bound.
        /// </summary>
        public static readonly BindableProperty SelectedItemsProperty = BindableProperty.Create(nameof(SelectedItems), typeof(ExpandedSelectedItemsModel), typeof(CustomPicker));
        /// <summary>
        /// Defaults to false when it is not set.
        /// </summary>
        public static readonly BindableProperty IsSingleSelectProperty = BindableProperty.Create(nameof(IsSingleSelect), typeof(bool), typeof(CustomPicker), false);

    }
}
