using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Settings.Models;

namespace DralaVan.Modules.Settings.Views;

public partial class AppFeedback : ContentPage
{
    public AppFeedback(ViewModels.AppFeedbackViewModel vm) : this()
    {
        BindingContext = vm;
    }

    /// <summary>
    /// Builds one accordion entry; it holds no data itself, so each binding resolves against the
    /// entry's BindingContext, which must be an AccordianModel for the paths to match.
    /// </summary>
    internal AccordionLayout CreateAccordionItemLayout()
    {
        var layout = new AccordionLayout
        {
            Padding = new Thickness(0)
        };
        // nameof keeps these binding paths in step with renamed model properties.
        layout.SetBinding(AccordionLayout.TitleProperty, new Binding(nameof(AccordianModel.Title)));
        layout.SetBinding(AccordionLayout.DescriptionProperty, new Binding(nameof(AccordianModel.Description)));
        layout.SetBinding(AccordionLayout.IsAppStoreLinkVisibleProperty, new Binding(nameof(AccordianModel.IsAppStoreLinkVisible)));
        layout.SetBinding(AccordionLayout.IsSubmitFeedbackLinkVisibleProperty, new Binding(nameof(AccordianModel.IsSubmitFeedbackLinkVisible)));
        return layout;
    }
}

/// <summary>
/// Loader of the FAQ list's item template (the form the code-built InitializeComponent uses): each
/// item is an accordion entry bound to its AccordianModel.
/// </summary>
internal sealed class FaqItemTemplate
{
    internal object[] parentValues;
    internal AppFeedback root;

    internal object LoadDataTemplate() => root.CreateAccordionItemLayout();
}
