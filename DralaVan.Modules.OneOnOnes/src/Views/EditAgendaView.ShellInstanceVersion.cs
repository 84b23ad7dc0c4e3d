/*
 * Builds the agenda-editing page. The constructor loads the XAML, resolves the view model and
 * makes it the binding context. A code-built template renders each published question: the item's
 * own question is its binding context, while its move, remove and data-changed commands come from
 * the page's view model through the element named VwEditAgenda. Each item ends with a centered
 * lock icon and translated text.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.ViewModels;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class EditAgendaView : ContentPage
{
    private readonly EditAgendaViewModel? _viewModel;

    public EditAgendaView()
    {
        // Must run before the template is used, because FindByName looks up the VwEditAgenda
        // element that this call creates.
        InitializeComponent();

        _vm = _viewModel = ShellInstance.Instance.DependencyResolver<EditAgendaViewModel>();
        // Bindings declared in the XAML resolve against this resolved view model.
        BindingContext = _viewModel;
    }

    private DataTemplate CreatePublishedQuestionTemplate()
    {
        return new DataTemplate(() =>
        {
            var container = new StackLayout
            {
                Margin = new Thickness(16, 0, 16, 48)
            };
            // An item whose question is not published stays in the list but is hidden.
            container.SetBinding(VisualElement.IsVisibleProperty, nameof(QuestionAndNotes.IsPublished));

            // The lookup runs each time the template creates an item.
            var agendaView = this.FindByName<Element>("VwEditAgenda");

            var titleAndDescription = new EditAgendaTitleAndDescription();
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveUpCommandProperty,
                new Binding("BindingContext.MoveUpCommand", source: agendaView));
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.MoveDownCommandProperty,
                new Binding("BindingContext.MoveDownCommand", source: agendaView));
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.RemoveCommandProperty,
                new Binding("BindingContext.RemoveCommand", source: agendaView));
            titleAndDescription.SetBinding(EditAgendaTitleAndDescription.DataChangedCommandProperty,
                new Binding("BindingContext.DataChangedCommand", source: agendaView));
            container.Children.Add(titleAndDescription);

            var lockRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(8),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            lockRow.Children.Add(new Image
            {
                HeightRequest = 16,
                WidthRequest = 16,
                Source = ImageSource.FromFile("lock"),
                Margin = new Thickness(0, 0, 16, 0)
            });

            var lockLabel = new Label();
            // ProvideValue is called directly with no service provider, so the translated string
            // is set once as a plain value, not a binding.
            var lockText = ((IMarkupExtension)new TranslateResourceExtension { Text = "QuestionLockText" }).ProvideValue(null!);
            lockLabel.SetValue(Label.TextProperty, lockText);
            lockRow.Children.Add(lockLabel);

            container.Children.Add(lockRow);
            return container;
        });
    }
}
