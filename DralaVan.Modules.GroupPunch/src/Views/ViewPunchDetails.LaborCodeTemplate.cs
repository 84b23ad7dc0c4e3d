/*
 * Builds the visual tree for one labor-code item: a vertical stack holding a heading label bound
 * to Category and a body label bound to Code. Both labels are registered by name in a name scope
 * attached to the stack.
 */
#pragma warning disable
namespace DralaVan.Modules.GroupPunch.Views
{
	public partial class ViewPunchDetails : global::Microsoft.Maui.Controls.ContentPage
	{
		private sealed partial class LaborCodeTemplate
		{
			internal object LoadDataTemplate()
			{
				var layout = new global::Microsoft.Maui.Controls.StackLayout();
				// Each call gets its own name scope, so the same label names can repeat across
				// items without clashing. It is attached to the layout before any name is
				// registered.
				var nameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
				global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(layout, nameScope);

				// Labor code category, shown as a heading
				var lblLaborCodeItem = new global::Microsoft.Maui.Controls.Label();
				((global::Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("lblLaborCodeItem", lblLaborCodeItem);
				// StyleId takes the registered name only when nothing has set it already.
				if (lblLaborCodeItem.StyleId == null)
				{
					lblLaborCodeItem.StyleId = "lblLaborCodeItem";
				}
				// A dynamic resource resolves the H5 style at runtime and picks up later changes
				// to that resource.
				lblLaborCodeItem.SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, "H5");
				// The binding path resolves against whatever item becomes the layout's
				// BindingContext.
				lblLaborCodeItem.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, "Category");
				lblLaborCodeItem.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill;
				layout.Children.Add(lblLaborCodeItem);

				// Labor code value, shown in body text
				var lblDepartmentText = new global::Microsoft.Maui.Controls.Label();
				((global::Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("lblDepartmentText", lblDepartmentText);
				if (lblDepartmentText.StyleId == null)
				{
					lblDepartmentText.StyleId = "lblDepartmentText";
				}
				lblDepartmentText.SetDynamicResource(global::Microsoft.Maui.Controls.VisualElement.StyleProperty, "Body_Regular");
				lblDepartmentText.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, "Code");
				lblDepartmentText.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill;
				layout.Children.Add(lblDepartmentText);

				// Each call returns a new stack, so every item gets its own labels and bindings.
				return layout;
			}
		}
	}
}
#pragma warning restore
