/*
 * Defers a caller-supplied row-building action until the page first reports a size change, then
 * runs it once; later size changes do nothing.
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
        if (_firstTime)
        {
            // Cleared before invoking, so a size change raised by the action itself cannot run it
            // a second time.
            _firstTime = false;

            _buildPunchRowsAction();
        }
    }
}
