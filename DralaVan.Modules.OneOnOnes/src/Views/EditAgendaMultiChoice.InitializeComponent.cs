/*
 * Builds, in code, a multiple-choice agenda editor: bound option rows with a validation message,
 * an add-option tap target and a multiple-answers switch. Names are registered and fields assigned
 * before layout, and resource lookups fall back from local to application resources.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Xaml.Internals;
using DralaVan.Modules.OneOnOnes.Extensions;
using DralaVan.Modules.OneOnOnes.Helpers;

namespace DralaVan.Modules.OneOnOnes.Views
{
    public partial class EditAgendaMultiChoice : ContentView
    {
        /// <summary>
        /// The error row's height and the add-option and switch visibility all follow the bound
        /// IsNew value.
        /// </summary>
        [MemberNotNull("VwEditAgendaMultiChoice")]
        [MemberNotNull("MultiChoiceOptionError")]
        [MemberNotNull("AllowMultipleAnswersBlock")]
        [MemberNotNull("AllowMultiSelectionSwitch")]
        [MemberNotNull("lblAllowMultipleAnswers")]
        private void InitializeComponent()
        {
            var gridHeightConverter = new GridHeightConverter();
            var mainGrid = new Grid();
            var optionsGrid = new Grid();
            var optionsList = new StackLayout();
            var errorLabel = new Label();
            var newOptionButton = new StackLayout();
            var newOptionTap = new TapGestureRecognizer();
            var addNewOptionImage = new Image();
            var newOptionLabel = new Label();
            var allowMultipleAnswersBlock = new StackLayout();
            var allowMultiSelectionSwitch = new Switch();
            var allowMultipleAnswersLabel = new Label();

            INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("VwEditAgendaMultiChoice", this);
            if (StyleId == null)
                StyleId = "VwEditAgendaMultiChoice";
            nameScope.RegisterName("MultiChoiceOptionError", errorLabel);
            if (errorLabel.StyleId == null)
                errorLabel.StyleId = "MultiChoiceOptionError";
            nameScope.RegisterName("AllowMultipleAnswersBlock", allowMultipleAnswersBlock);
            if (allowMultipleAnswersBlock.StyleId == null)
                allowMultipleAnswersBlock.StyleId = "AllowMultipleAnswersBlock";
            nameScope.RegisterName("AllowMultiSelectionSwitch", allowMultiSelectionSwitch);
            if (allowMultiSelectionSwitch.StyleId == null)
                allowMultiSelectionSwitch.StyleId = "AllowMultiSelectionSwitch";
            nameScope.RegisterName("lblAllowMultipleAnswers", allowMultipleAnswersLabel);
            if (allowMultipleAnswersLabel.StyleId == null)
                allowMultipleAnswersLabel.StyleId = "lblAllowMultipleAnswers";

            VwEditAgendaMultiChoice = this;
            MultiChoiceOptionError = errorLabel;
            AllowMultipleAnswersBlock = allowMultipleAnswersBlock;
            AllowMultiSelectionSwitch = allowMultiSelectionSwitch;
            lblAllowMultipleAnswers = allowMultipleAnswersLabel;

            Resources = new ResourceDictionary { { "GridHeightConverter", gridHeightConverter } };

            mainGrid.Margin = new Thickness(0, 24, 0, 0);
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            Grid.SetRow(optionsGrid, 0);
            optionsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var errorRow = new RowDefinition();
            errorRow.SetBinding(RowDefinition.HeightProperty, new Binding("IsNew", converter: gridHeightConverter));
            optionsGrid.RowDefinitions.Add(errorRow);

            Grid.SetRow(optionsList, 0);
            optionsList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("OptionsList"));
            optionsList.Margin = new Thickness(0, -10, 0, 0);
            BindableLayout.SetItemTemplate(optionsList, new DataTemplate(new OptionRowTemplate { root = this, parentValues = new object[] { this }, _scope0 = nameScope }.LoadDataTemplate));
            optionsGrid.Children.Add(optionsList);

            Grid.SetRow(errorLabel, 1);
            errorLabel.Margin = new Thickness(5, 0, 0, 0);
            errorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "BindingContext.MultipleChoiceValidation.IsValid",
                converter: (IValueConverter)FindStaticResource("InverseBoolConverter"),
                source: this));
            errorLabel.AutomationId = "MultiChoiceOptionError";
            errorLabel.Style = (Style)FindStaticResource("Tag_Red400");
            errorLabel.SetBinding(Label.TextProperty, new Binding(
                "BindingContext.MultipleChoiceValidation.Errors",
                converter: (IValueConverter)FindStaticResource("FirstValidationErrorConverter"),
                source: this));
            optionsGrid.Children.Add(errorLabel);
            mainGrid.Children.Add(optionsGrid);

            Grid.SetRow(newOptionButton, 1);
            newOptionButton.Orientation = StackOrientation.Horizontal;
            newOptionButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNew"));
            newOptionButton.HorizontalOptions = LayoutOptions.Start;
            newOptionButton.VerticalOptions = LayoutOptions.Center;
            newOptionButton.Margin = new Thickness(0, 8, 0, 0);
            newOptionTap.NumberOfTapsRequired = 1;
            newOptionTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddNewOptionCommand", source: this));
            newOptionTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            newOptionButton.GestureRecognizers.Add(newOptionTap);

            addNewOptionImage.HeightRequest = 20d;
            addNewOptionImage.WidthRequest = 20d;
            addNewOptionImage.HorizontalOptions = LayoutOptions.End;
            addNewOptionImage.VerticalOptions = LayoutOptions.Center;
            addNewOptionImage.Aspect = Aspect.AspectFit;
            addNewOptionImage.Source = ImageSource.FromFile("add_line_blue400");
            newOptionButton.Children.Add(addNewOptionImage);

            newOptionLabel.Style = (Style)FindStaticResource("Body_Regular_Blue400");
            newOptionLabel.SetValue(Label.TextProperty, TranslateText("NewOption", newOptionLabel, Label.TextProperty, nameScope));
            newOptionButton.Children.Add(newOptionLabel);
            mainGrid.Children.Add(newOptionButton);

            Grid.SetRow(allowMultipleAnswersBlock, 2);
            allowMultipleAnswersBlock.Margin = new Thickness(-5, -5, 0, 0);
            allowMultipleAnswersBlock.HorizontalOptions = LayoutOptions.StartAndExpand;
            allowMultipleAnswersBlock.Orientation = StackOrientation.Horizontal;
            allowMultipleAnswersBlock.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNew"));
            allowMultipleAnswersBlock.Spacing = 5d;

            allowMultiSelectionSwitch.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNew"));
            allowMultiSelectionSwitch.AutomationId = "AllowMultiSelectionSwitch";
            allowMultiSelectionSwitch.Toggled += AllowMultiSelectionSwitch_OnToggled;
            allowMultiSelectionSwitch.SetBinding(Switch.IsToggledProperty, new Binding(
                "SingleChoice",
                converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));

            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            var onState = new VisualState { Name = "On" };
            onState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = FindStaticResource("Blue200") });
            onState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = FindStaticResource("Blue400") });
            commonStates.States.Add(onState);
            var offState = new VisualState { Name = "Off" };
            offState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = FindStaticResource("Gray400") });
            offState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = FindStaticResource("Gray100") });
            commonStates.States.Add(offState);
            var visualStateGroups = new VisualStateGroupList { commonStates };
            allowMultiSelectionSwitch.SetValue(VisualStateManager.VisualStateGroupsProperty, visualStateGroups);
            allowMultipleAnswersBlock.Children.Add(allowMultiSelectionSwitch);

            allowMultipleAnswersLabel.Style = (Style)FindStaticResource("Body_Regular");
            allowMultipleAnswersLabel.SetValue(Label.TextProperty, TranslateText("AllowMultipleAnswers", allowMultipleAnswersLabel, Label.TextProperty, nameScope));
            allowMultipleAnswersLabel.VerticalTextAlignment = TextAlignment.Center;
            allowMultipleAnswersBlock.Children.Add(allowMultipleAnswersLabel);
            mainGrid.Children.Add(allowMultipleAnswersBlock);

            SetValue(ContentView.ContentProperty, mainGrid);
        }

        private object FindStaticResource(string key)
        {
            // The view's own Resources win over application resources with the same key.
            if (Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources.TryGetValue(key, out value) == true)
                return value;
            // A missing key throws during construction, so a misspelled style name fails when the
            // view is created.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        private object TranslateText(string text, BindableObject target, BindableProperty property, INameScope nameScope)
        {
            // The target and this view form the parent chain, each paired with the same name
            // scope.
            var valueTarget = new SimpleValueTargetProvider(new object[] { target, this }, property, new[] { nameScope, nameScope }, false);
            var serviceProvider = new XamlServiceProvider();
            serviceProvider.Add(typeof(IProvideValueTarget), valueTarget);
            serviceProvider.Add(typeof(IReferenceProvider), valueTarget);
            // Returns whatever the extension provides for the translation key, which is then set
            // directly as the label's Text.
            return ((IMarkupExtension)new TranslateResourceExtension { Text = text }).ProvideValue(serviceProvider);
        }
    }
}
