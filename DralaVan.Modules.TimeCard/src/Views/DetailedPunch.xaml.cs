/*
 * Defines a page whose layout comes from its paired XAML markup, and the code-behind only builds
 * that layout when the page is constructed.
 */
using CommunityToolkit.Maui.Views;
using DralaVan.Modules.TimeCard.Enums;
using DralaVan.Modules.TimeCard.Interfaces;
using DralaVan.Modules.TimeCard.Messages;
using DralaVan.Modules.TimeCard.Messengers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Controls.Base;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Interfaces.Services;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Messengers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Views;

public partial class DetailedPunch : ContentPage
{
	public DetailedPunch()
	{
		// The XAML-generated InitializeComponent creates the declared controls, so named elements
		// can only be used after this call returns.
		InitializeComponent();
	}
}
