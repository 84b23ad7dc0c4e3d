/*
 * Page that loads its XAML-defined layout and then uses the UnattachedExpensesViewModel passed to
 * its constructor as the binding context, so the bindings in the markup read from that view model.
 */
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
using System.Xml.Serialization;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Compatibility;
using Telerik.Maui.Controls;
using CommunityToolkit.Maui.Views;
using FFImageLoading.Maui;

namespace DralaVan.Modules.Expense.Views;

public partial class UnattachedExpenses : ContentPage
{
	/// <summary>
	/// UnattachedExpenses constructor, sets the BindingContext
	/// </summary>
	/// <param name="viewModel"></param>
	public UnattachedExpenses(UnattachedExpensesViewModel viewModel)
	{
		// Builds the page's child elements and bindings from its XAML markup.
		InitializeComponent();
		// Child elements inherit this context, so their bindings resolve against the supplied view
		// model.
		BindingContext = viewModel;
	}
}
