/*
 * Wraps a Prediction in EventArgs so an event's handlers can read it from mapAddress.
 */
using System;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.ViewModels
{
    public class MapAddressEventArgs : EventArgs
    {
        public Prediction mapAddress;
        public MapAddressEventArgs(Prediction address)
        {
            mapAddress = address;
        }
    }

}
