/*
 * Gives the partial ManageTimeCards class a parameterless constructor that builds the view's
 * markup-declared components through InitializeComponent.
 */
using DralaVan.Shared;
using DralaVan.Shared.LanguageResources.TimeCard;
using DralaVan.Shared.Models.Generic;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageTimeCards
{
	public ManageTimeCards()
	{
		InitializeComponent();
	}
}
