/*
 * Builds in code the visual tree for one employee option of a multi-choice question: a stack
 * holding a two-column grid with a check box and a title label. The check box's ticked state comes
 * from the option's Node.Pk and the choices of the nearest QuestionAndAnswers ancestor, passed
 * through a converter looked up by key. Ticking it calls root's handler.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Views;

public partial class QuestionMultiChoice : ContentView {
    private sealed partial class EmployeeMultiChoiceOptionTemplate
    {
        internal object LoadDataTemplate()
        {
            // Each call makes a new name scope on its own layout, so every generated item can
            // register the same check box name without clashing.
            var nameScope = new NameScope();
            var layout = new StackLayout();
            NameScope.SetNameScope(layout, nameScope);

            var grid = new Grid();
            var checkBox = new CheckBox();
            ((INameScope)nameScope).RegisterName("EmployeeInputMultiple", checkBox);
            if (checkBox.StyleId == null)
            {
                checkBox.StyleId = "EmployeeInputMultiple";
            }
            var label = new Label();

            // Star widths 0.1 and 0.9 split the width 1:9; a 400-unit row gives the check box 40
            // and the label 360.
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(0.1, GridUnitType.Star)
            });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(0.9, GridUnitType.Star)
            });

            checkBox.SetValue(Grid.ColumnProperty, 0);
            checkBox.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            checkBox.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
            checkBox.CheckedChanged += root.MultiChoice_OnMultiCheckedChanged;

            const string converterKey = "AnswerIsSelectedBoolConverter";
            // The page's resources are searched first, then the application's; if neither has the
            // key, converter stays null and the binding gets no converter.
            if (!root.Resources.TryGetValue(converterKey, out var converter))
            {
                Application.Current?.Resources.TryGetValue(converterKey, out converter);
            }

            var isSelectedBinding = new MultiBinding();
            // One-way, so ticking never writes back through the converter; changes reach the model
            // only through the CheckedChanged handler.
            isSelectedBinding.Mode = BindingMode.OneWay;
            isSelectedBinding.Converter = (IMultiValueConverter)converter;
            isSelectedBinding.Bindings.Add(new Binding("Node.Pk"));
            var ancestorSource = new RelativeSourceExtension
            {
                AncestorType = typeof(QuestionAndAnswers)
            };
            // The relative source is resolved when the item is placed, at the nearest
            // QuestionAndAnswers ancestor.
            isSelectedBinding.Bindings.Add(new Binding("EmployeeAnswer.Node.Choices.Edges", source: ancestorSource.ProvideValue(null)));
            checkBox.SetBinding(CheckBox.IsCheckedProperty, isSelectedBinding);
            grid.Children.Add(checkBox);

            label.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            label.SetValue(Grid.ColumnProperty, 1);
            label.SetValue(Grid.ColumnSpanProperty, 7);
            label.SetValue(Label.TextColorProperty, Colors.Black);
            label.SetValue(Label.FontSizeProperty, Device.GetNamedSize(NamedSize.Medium, typeof(Label)));
            label.SetBinding(Label.TextProperty, new Binding("Node.Title"));
            grid.Children.Add(label);

            layout.Children.Add(grid);
            return layout;
        }
    }
}
