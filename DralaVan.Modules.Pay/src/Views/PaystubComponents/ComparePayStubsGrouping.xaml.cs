/*
 * Holds a pair of From and To text values and has no behaviour of its own.
 */
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views.PaystubComponents
{
    public class ComparePayStubsGrouping
    {
        public string From { get; set; }
        public string To { get; set; }

    }
}
