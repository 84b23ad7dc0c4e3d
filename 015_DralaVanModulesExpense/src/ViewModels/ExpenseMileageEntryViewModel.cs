namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class ExpenseMileageEntryViewModel : Shared.ViewModels.ViewModelBase
    {
        /// <summary>Which end of the trip the address screen is opened for.</summary>
        public enum LocationEndPoint
        {
            StartLocation,
            EndLocation
        }
    }
}
