/*
 * Defines a content view that lists dropdown options, exposing bindable properties for the options
 * collection, a selection command, the empty-list text and two flags that select a picker variant.
 * Each CLR property only wraps GetValue and SetValue on its static BindableProperty, so bindings
 * and direct assignments read and write one stored value.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Telerik.Maui.Controls;
using DralaVan.Modules.Schedule.Models;

namespace DralaVan.Modules.Schedule.Controls;

public partial class DropdownPickerList : ContentView
{
    public static readonly BindableProperty DropdownOptionsProperty =
        BindableProperty.Create(nameof(DropdownOptions), typeof(ObservableCollection<DropdownModel>), typeof(DropdownPickerList), new ObservableCollection<DropdownModel>());

    public ObservableCollection<DropdownModel> DropdownOptions
    {
        get => (ObservableCollection<DropdownModel>)GetValue(DropdownOptionsProperty);
        set => SetValue(DropdownOptionsProperty, value);
    }

    /// <summary>
    /// No default value is given, so the command stays null until a binding or assignment sets it.
    /// </summary>
    public static readonly BindableProperty SelectOptionCommandProperty =
        BindableProperty.Create(nameof(SelectOptionCommand), typeof(ICommand), typeof(DropdownPickerList));

    public ICommand SelectOptionCommand
    {
        get => (ICommand)GetValue(SelectOptionCommandProperty);
        set => SetValue(SelectOptionCommandProperty, value);
    }

    public static readonly BindableProperty EmptyListTextProperty =
        BindableProperty.Create(nameof(EmptyListText), typeof(string), typeof(DropdownPickerList), string.Empty);

    public string EmptyListText
    {
        get => (string)GetValue(EmptyListTextProperty);
        set => SetValue(EmptyListTextProperty, value);
    }

    /// <summary>
    /// Both flag properties default to false, so neither picker mode is on until a caller sets it.
    /// </summary>
    public static readonly BindableProperty IsEmployeePickerProperty =
        BindableProperty.Create(nameof(IsEmployeePicker), typeof(bool), typeof(DropdownPickerList), false);

    public bool IsEmployeePicker
    {
        get => (bool)GetValue(IsEmployeePickerProperty);
        set => SetValue(IsEmployeePickerProperty, value);
    }

    public static readonly BindableProperty IsColorPickerProperty =
        BindableProperty.Create(nameof(IsColorPicker), typeof(bool), typeof(DropdownPickerList), false);

    public bool IsColorPicker
    {
        get => (bool)GetValue(IsColorPickerProperty);
        set => SetValue(IsColorPickerProperty, value);
    }

    public DropdownPickerList()
    {
        // Loads the paired XAML markup and builds its named child elements, which must happen
        // before those elements are used.
        InitializeComponent();
    }
}
