/*
 * Builds the visual tree for one option row of a multiple-choice agenda editor. The row is a
 * three-column grid: column 0 holds a radio button or an unchecked-checkbox image, column 1 holds
 * a bordered editor for the option's title, and column 2 holds a remove icon. Most bindings take
 * their source from the element named by viewName, which is found by searching the row's own name
 * scope and then the enclosing scopes held in fields. Style and colour keys resolve through
 * parentValues and then the application resources. Text changes and taps are forwarded to handlers
 * on root, and every call returns a new grid with its own controls and name scope.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Shared.Behaviors;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class EditAgendaMultiChoice : ContentView
{
    private sealed partial class OptionRowTemplate
    {
        internal object LoadDataTemplate()
        {
            // Name of the element that FindView searches for and every BindingContext-based
            // binding below uses as its source.
            const string viewName = "VwEditAgendaMultiChoice";

            Grid grid = new Grid();
            NameScope nameScope = new NameScope();
            // Each row gets a fresh scope, so every generated row can register the same names
            // without colliding with the others.
            NameScope.SetNameScope(grid, nameScope);

            object FindView()
            {
                // The row's own scope is searched first, then the enclosing scopes in this order.
                // Null scopes are skipped by the null-conditional call, and the first match wins.
                foreach (INameScope scope in new INameScope[] { nameScope, _scope29, _scope24, _scope14, _scope5, _scope0 })
                {
                    object found = scope?.FindByName(viewName);
                    if (found != null)
                        return found;
                }
                // If no scope holds the element, building the row fails here instead of producing
                // bindings with a null source.
                throw new KeyNotFoundException($"Can not find the object referenced by `{viewName}`");
            }

            object FindResource(string key)
            {
                // Parents are checked in enumeration order, and entries that are neither a
                // VisualElement nor a ResourceDictionary are ignored. Application resources are
                // the last fallback before the lookup throws.
                foreach (object parent in parentValues)
                {
                    if (parent is VisualElement provider && provider.Resources.TryGetValue(key, out object providerValue))
                        return providerValue;
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object dictionaryValue))
                        return dictionaryValue;
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
                    return applicationValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            RadioButton rad_CurrentUserInputSingle = new RadioButton();
            ((INameScope)nameScope).RegisterName("CurrentUserInputSingle", rad_CurrentUserInputSingle);
            // A StyleId is only assigned when none is already set.
            if (rad_CurrentUserInputSingle.StyleId == null)
                rad_CurrentUserInputSingle.StyleId = "CurrentUserInputSingle";
            Image svg_CheckboxOptionUnSelected = new Image();
            Frame brd_OptionBorder = new Frame();
            CustomEditor tbx_multiChoice = new CustomEditor();
            ((INameScope)nameScope).RegisterName("MultiChoiceLabel", tbx_multiChoice);
            if (tbx_multiChoice.StyleId == null)
                tbx_multiChoice.StyleId = "MultiChoiceLabel";
            Image svg_RemoveOption = new Image();
            TapGestureRecognizer tgr_RemoveOption = new TapGestureRecognizer();

            grid.SetValue(Grid.ColumnSpacingProperty, 8d);
            grid.SetValue(Grid.RowSpacingProperty, 8d);
            grid.SetValue(View.MarginProperty, new Thickness(0, 10, 0, 0));
            ColumnDefinition columnDefinition1 = new ColumnDefinition();
            columnDefinition1.SetValue(ColumnDefinition.WidthProperty, new GridLength(8, GridUnitType.Star));
            grid.ColumnDefinitions.Add(columnDefinition1);
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            columnDefinition2.SetValue(ColumnDefinition.WidthProperty, new GridLength(84, GridUnitType.Star));
            grid.ColumnDefinitions.Add(columnDefinition2);
            ColumnDefinition columnDefinition3 = new ColumnDefinition();
            columnDefinition3.SetValue(ColumnDefinition.WidthProperty, new GridLength(8, GridUnitType.Star));
            grid.ColumnDefinitions.Add(columnDefinition3);

            // The radio button and the checkbox image share column 0. One binds SingleChoice
            // directly and the other through InverseBoolConverter, so exactly one is visible for a
            // true or false value.
            rad_CurrentUserInputSingle.SetValue(Grid.ColumnProperty, 0);
            rad_CurrentUserInputSingle.SetValue(VisualElement.BackgroundColorProperty, Colors.White);
            rad_CurrentUserInputSingle.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            rad_CurrentUserInputSingle.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.SingleChoice", source: FindView()));
            rad_CurrentUserInputSingle.SetValue(RadioButton.TextColorProperty, Colors.Black);
            rad_CurrentUserInputSingle.SetValue(RadioButton.IsCheckedProperty, false);
            // Unchecked and disabled, so the radio button acts only as a marker and takes no
            // input.
            rad_CurrentUserInputSingle.SetValue(VisualElement.IsEnabledProperty, false);
            rad_CurrentUserInputSingle.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            grid.Children.Add(rad_CurrentUserInputSingle);

            svg_CheckboxOptionUnSelected.SetValue(Grid.ColumnProperty, 0);
            svg_CheckboxOptionUnSelected.SetValue(VisualElement.WidthRequestProperty, 18d);
            svg_CheckboxOptionUnSelected.SetValue(VisualElement.HeightRequestProperty, 18d);
            svg_CheckboxOptionUnSelected.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            svg_CheckboxOptionUnSelected.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.SingleChoice", converter: (IValueConverter)FindResource("InverseBoolConverter"), source: FindView()));
            svg_CheckboxOptionUnSelected.SetValue(Element.AutomationIdProperty, "svgCheckboxUnchecked");
            svg_CheckboxOptionUnSelected.SetValue(Image.SourceProperty, ImageSource.FromFile("checkbox_unchecked"));
            svg_CheckboxOptionUnSelected.SetValue(Image.AspectProperty, Aspect.AspectFit);
            grid.Children.Add(svg_CheckboxOptionUnSelected);

            brd_OptionBorder.SetValue(Grid.ColumnProperty, 1);
            brd_OptionBorder.SetValue(Grid.RowProperty, 0);
            brd_OptionBorder.SetValue(Microsoft.Maui.Controls.Frame.BorderColorProperty, FindResource("Gray500"));
            brd_OptionBorder.SetValue(Microsoft.Maui.Controls.Frame.HasShadowProperty, false);

            // When IsNew is false, the frame spans columns 1 and 2. This covers the slot of the
            // remove icon, which is hidden in that case because its visibility binds to IsNew.
            DataTrigger isNewTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("BindingContext.IsNew", source: FindView()),
                Value = "False",
            };
            isNewTrigger.Setters.Add(new Setter { Property = Grid.ColumnSpanProperty, Value = 2 });
            brd_OptionBorder.Triggers.Add(isNewTrigger);

            // Both validity triggers bind the inverted IsValid. A bound value of False therefore
            // means the option is valid and gets Gray500, while True means it is invalid and gets
            // Red400.
            DataTrigger validTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("BindingContext.MultipleChoiceValidation.IsValid", converter: (IValueConverter)FindResource("InverseBoolConverter"), source: FindView()),
                Value = "False",
            };
            validTrigger.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = FindResource("Gray500") });
            brd_OptionBorder.Triggers.Add(validTrigger);

            DataTrigger invalidTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("BindingContext.MultipleChoiceValidation.IsValid", converter: (IValueConverter)FindResource("InverseBoolConverter"), source: FindView()),
                Value = "True",
            };
            invalidTrigger.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Frame.BorderColorProperty, Value = FindResource("Red400") });
            brd_OptionBorder.Triggers.Add(invalidTrigger);

            // Non-editable rows get the subtle background.
            DataTrigger isEditableTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("BindingContext.IsEditable", source: FindView()),
                Value = "False",
            };
            isEditableTrigger.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = FindResource("bg-subtle") });
            brd_OptionBorder.Triggers.Add(isEditableTrigger);

            tbx_multiChoice.SetValue(Element.AutomationIdProperty, "MultiChoiceLabel");
            tbx_multiChoice.SetValue(VisualElement.HeightRequestProperty, 50d);
            TranslateResourceExtension translateResource = new TranslateResourceExtension();
            translateResource.Text = "NewOption";
            // ProvideValue runs once, with no service provider, so the placeholder text is fixed
            // when the row is built.
            tbx_multiChoice.SetValue(Editor.PlaceholderProperty, ((IMarkupExtension)translateResource).ProvideValue(null));
            tbx_multiChoice.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
            // Negative margins enlarge and shift the editor inside the frame.
            tbx_multiChoice.SetValue(View.MarginProperty, new Thickness(-10, -25, -5, -30));
            tbx_multiChoice.SetValue(Editor.AutoSizeProperty, EditorAutoSizeOption.TextChanges);
            // TextChanged reaches both root's handler and, through the behavior added below,
            // DataChangedCommand. The handler is subscribed before the behavior is attached.
            tbx_multiChoice.TextChanged += root.MultiChoice_OnTextChanged;
            // Only new options can be edited.
            tbx_multiChoice.SetBinding(VisualElement.IsEnabledProperty, new Binding("BindingContext.IsNew", source: FindView()));
            // This binding has no explicit source, so Title comes from the row's own
            // BindingContext, not from the found view.
            tbx_multiChoice.SetBinding(Editor.TextProperty, new Binding("Title"));
            EventToCommandBehavior eventToCommandBehavior1 = new EventToCommandBehavior();
            // The command is read from DataChangedCommand on the found element itself, not from
            // its BindingContext.
            eventToCommandBehavior1.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("DataChangedCommand", source: FindView()));
            eventToCommandBehavior1.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
            tbx_multiChoice.Behaviors.Add(eventToCommandBehavior1);
            // The editor becomes the frame's content before the frame is placed in column 1.
            brd_OptionBorder.SetValue(ContentView.ContentProperty, tbx_multiChoice);
            grid.Children.Add(brd_OptionBorder);

            svg_RemoveOption.SetValue(Grid.ColumnProperty, 2);
            svg_RemoveOption.SetValue(VisualElement.WidthRequestProperty, 15d);
            svg_RemoveOption.SetValue(VisualElement.HeightRequestProperty, 15d);
            // The remove icon appears only for new options.
            svg_RemoveOption.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsNew", source: FindView()));
            svg_RemoveOption.SetValue(Element.AutomationIdProperty, "svgCheckboxUnchecked");
            svg_RemoveOption.SetValue(Image.AspectProperty, Aspect.AspectFit);
            svg_RemoveOption.SetValue(Image.SourceProperty, ImageSource.FromFile("close_clear_red"));
            // A single tap on the icon calls root's RemoveOption_Tapped.
            tgr_RemoveOption.Tapped += root.RemoveOption_Tapped;
            tgr_RemoveOption.SetValue(TapGestureRecognizer.NumberOfTapsRequiredProperty, 1);
            svg_RemoveOption.GestureRecognizers.Add(tgr_RemoveOption);
            grid.Children.Add(svg_RemoveOption);
            // The caller receives the grid typed as object.
            return grid;
        }
    }
}
