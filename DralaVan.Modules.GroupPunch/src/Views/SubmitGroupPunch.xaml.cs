using Microsoft.Maui.Controls;

namespace DralaVan.Modules.GroupPunch.Views;

/// <summary>
/// The punch tab's labor codes: one row per labor category of the view model's LaborCodes, showing
/// the code chosen in it; tapping a row runs SelectLaborCodeCommand with the row.
/// </summary>
public partial class SubmitGroupPunch : ContentView
{
    public SubmitGroupPunch()
    {
        var laborCodesLayout = new StackLayout { Spacing = 10 };
        laborCodesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "LaborCodes");
        BindableLayout.SetItemTemplate(laborCodesLayout, new DataTemplate(new LaborCodeTemplate { root = this }.LoadDataTemplate));
        Content = laborCodesLayout;
    }

    private sealed partial class LaborCodeTemplate
    {
        internal SubmitGroupPunch root;

        public LaborCodeTemplate() { }

        internal object LoadDataTemplate()
        {
            var layout = new StackLayout();
            var lblLaborCodeName = new Label();
            lblLaborCodeName.SetDynamicResource(StyleProperty, "H5");
            lblLaborCodeName.SetBinding(Label.TextProperty, CreateLaborCodeNameBinding());
            layout.Children.Add(lblLaborCodeName);
            var lblSelectedCategory = new Label();
            lblSelectedCategory.SetDynamicResource(StyleProperty, "Body_Regular");
            lblSelectedCategory.SetBinding(Label.TextProperty, CreateSelectedCategoryNameBinding());
            layout.Children.Add(lblSelectedCategory);
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectLaborCodeCommand", source: root));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, CreateLaborCodeBinding());
            layout.GestureRecognizers.Add(tap);
            return layout;
        }
    }
}
