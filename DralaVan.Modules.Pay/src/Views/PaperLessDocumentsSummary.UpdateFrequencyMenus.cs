/*
 * Builds two menus from enum member names, and picking an entry writes that enum value onto the
 * view model's document summary; both menus are rebuilt whenever the binding context changes.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class PaperLessDocumentsSummary : ContentPage
{
    /// <summary>
    /// Set from BindingContext in the handler below, so it stays null until the first change.
    /// </summary>
    private PaperLessDocumentsSummaryVM _viewModel = null!;

    public PaperLessDocumentsSummary()
    {
        InitializeComponent();
        BindingContextChanged += async (s, e) =>
        {
            // A BindingContext of any other type throws an InvalidCastException here.
            _viewModel = (PaperLessDocumentsSummaryVM)BindingContext;
            // Each name is paired with true, which marks every menu item as important.
            var frequencyValues = Enum.GetNames(typeof(UpdateFrequency))
                .Select(name => (name, true)).ToList();
            saveUpdateFrequency.ActionItems = frequencyValues.Select(option => new CPPActionItemModel()
            {
                Title = option.name,
                IsImportant = option.Item2,
                Action = () =>
                {
                    // The name came from GetNames on this same enum, so it parses back to that
                    // member.
                    Enum.TryParse(option.name, out UpdateFrequency frequency); // Parse the selected string to an enum 
                    _viewModel._documentSummary.UpdateFrequency = frequency;
                }
            }).ToList();

            var negativePaycheckValues = Enum.GetNames(typeof(NegativeSetting))
                .Select(name => (name, true)).ToList();
            saveNegativeSetting.ActionItems = negativePaycheckValues.Select(option => new CPPActionItemModel()
            {
                Title = option.name,
                IsImportant = option.Item2,
                Action = () =>
                {
                    Enum.TryParse(option.name, out NegativeSetting negativeSetting); // Parse the selected string to an enum 
                    _viewModel._documentSummary.NegativeSetting = negativeSetting;
                }
            }).ToList();
        };
    }
}
