/*
 * Builds the row template for each choice in a multi-choice question, with a checkbox beside a
 * title label. The checkbox state is computed from the choice's Pk and the choices already in the
 * manager's answer, taken from the nearest ancestor whose binding context is a QuestionAndAnswers,
 * through a converter looked up by key.
 */
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionMultiChoice : ContentView
{
    private DataTemplate CreateChoiceItemTemplate()
    {
        return new DataTemplate(() =>
        {
            // Star widths give the checkbox one tenth of the row and the text nine tenths.
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(0.1, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.9, GridUnitType.Star))
                }
            };

            var checkBox = new CheckBox
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(checkBox, 0);
            checkBox.CheckedChanged += MultiChoice_OnMultiCheckedChanged;
            // The binding is one-way, so a tap does not write back through it; user changes reach
            // the answer only through the CheckedChanged handler wired above.
            checkBox.SetBinding(CheckBox.IsCheckedProperty, new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = FindMultiValueConverter("AnswerIsSelectedBoolConverter"),
                Bindings =
                {
                    new Binding("Node.Pk"),
                    new Binding("ManagerAnswer.Node.Choices.Edges",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(QuestionAndAnswers)))
                }
            });
            grid.Children.Add(checkBox);

            var label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                TextColor = Colors.Black,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            Grid.SetColumn(label, 1);
            Grid.SetColumnSpan(label, 7);
            label.SetBinding(Label.TextProperty, "Node.Title");
            grid.Children.Add(label);

            var stack = new StackLayout();
            stack.Children.Add(grid);
            return stack;
        });
    }

    private IMultiValueConverter? FindMultiValueConverter(string key)
    {
        // Looks in this view's resources before the application's; a missing key or a value of
        // another type yields null.
        if (Resources.TryGetValue(key, out var value)
            || (Application.Current?.Resources.TryGetValue(key, out value) ?? false))
            return value as IMultiValueConverter;

        return null;
    }
}
