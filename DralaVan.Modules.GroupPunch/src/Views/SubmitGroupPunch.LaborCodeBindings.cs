/*
 * Creates fresh MAUI bindings for labor code items: the item's name, its selected category's labor
 * code name, and the item itself.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.GroupPunch.Models;
using CategoryItem = DralaVan.Modules.TimeCard.Models.CategoryItem;

namespace DralaVan.Modules.GroupPunch.Views;

public partial class SubmitGroupPunch : ContentView
{
	private static Binding CreateLaborCodeNameBinding()
	{
		return new Binding(nameof(LaborCodes.Name));
	}

	private static Binding CreateSelectedCategoryNameBinding()
	{
		return new Binding($"{nameof(LaborCodes.SelectedCategory)}.{nameof(CategoryItem.LaborCodeName)}");
	}

	private static Binding CreateLaborCodeBinding()
	{
		// The self path passes the whole binding context object, not one of its properties.
		return new Binding(Binding.SelfPath);
	}
}
