/*
 * Keeps the row-building action passed at construction and invokes it only on the page's first
 * size change.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.TimeCard.Models;
using Constants = DralaVan.Modules.TimeCard.Models.Constants;

namespace DralaVan.Modules.TimeCard.Views;

public partial class BulkPunchMultipleDates : ContentPage
{
	private bool _firstTime = true;
	private readonly Action _buildPunchRowsAction;

	public BulkPunchMultipleDates(Action buildPunchRowsAction)
	{
		InitializeComponent();
		_buildPunchRowsAction = buildPunchRowsAction;
	}

	private void OnContentPageSizeChanged(object? sender, EventArgs e)
	{
		// The flag starts true and is never set back, so only the first size change reaches the
		// action.
		if (_firstTime)
		{
			_firstTime = false;

			_buildPunchRowsAction();
		}
	}

}
