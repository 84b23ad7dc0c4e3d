/*
 * Code-behind for the Expense MAUI page, which builds its controls from the paired XAML markup.
 */
using DralaVan.Framework.Abstractions.Services;
using Telerik.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Framework.Services;
using Microsoft.Maui.Controls.Shapes;
using Image = FFImageLoading.Maui.Image;
using System.Drawing;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class Expense : ContentPage
{
	public Expense()
	{
		// Creates the XAML-declared elements; any later code that touches named elements must come
		// after this call.
		InitializeComponent();
	}
}
