using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.Expense.Models
{
    /// <summary>A receipt as the receipt endpoints return it, plus the local state of a new one.</summary>
    public partial class ReceiptImage : ObservableObject
    {
        /// <summary>The renditions a receipt is stored in.</summary>
        public enum Size
        {
            Small,
            Large,
            Original
        }

        public int ReceiptImageId { get; set; }
        public string Name { get; set; }
        public string OriginalName { get; set; }
        public string Owner_UserId { get; set; }
        public string Original { get; set; }
        public string Large { get; set; }
        public string Small { get; set; }
        public string ReceiptDate { get; set; }

        /// <summary>Set for a receipt taken on the device and not yet uploaded.</summary>
        public bool IsNew { get; set; }
        public string AlbumPath { get; set; }
        public byte[] Bytes { get; set; }

        [ObservableProperty]
        private string _date;

        [ObservableProperty]
        private bool _isPdf;

        [ObservableProperty]
        private ImageSource _image;

        [ObservableProperty]
        private ImageSource _imageReceipt;
    }

    public class Attendee
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public string Company { get; set; }
    }

    public class Category
    {
        public int CategoryID { get; set; }
        public string DisplayName { get; set; }
    }

    public partial class Department : ObservableObject
    {
        public long DepartmentID { get; set; }
        public string Name { get; set; }
        public string AcctCode { get; set; }
        public string DisplayName { get; set; }

        [ObservableProperty]
        private bool _isSelected;
    }

    public class ProjectCode
    {
    }

    public class UserGroup
    {
    }

    public class MileageExpense
    {
        public string StartLocation { get; set; }
        public string EndLocation { get; set; }
        public decimal Distance { get; set; }
        public string DistanceUnit { get; set; }
    }

    public class CreateExpenseReportModel
    {
    }

    public class OCRResult
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }

    public class OCRResponse
    {
        public OCRResult[] results { get; set; }
    }

    /// <summary>The expense dashboard: one item per menu entry the user has (tasks, reports, expenses, receipts).</summary>
    public class DashboardInfo
    {
        public List<Item> Items { get; set; }
    }

    /// <summary>An address suggestion: a recent place or a Maps autocomplete prediction.</summary>
    public class Prediction
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string StreetAddress { get; set; }
        public string Locality { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Count { get; set; }
        public DateTime LastUsed { get; set; }
        public SourceType Source { get; set; }
    }

    public class MapPlacePrediction
    {
        public List<Prediction> Predictions { get; set; }
        public string Status { get; set; }
    }

    public class MapDirectionsResponse
    {
        public List<Route> routes { get; set; }
        public string status { get; set; }
    }

    public class Route
    {
    }

    public class RecentPlace
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int TimesUsed { get; set; }
        public DateTime LastUsed { get; set; }
    }

    public class BlobContainerToken
    {
        public string sas_token { get; set; }
    }

    public class CompanySetting
    {
        public string setting { get; set; }
        public string value { get; set; }
    }

    public class CompanySettings
    {
        public List<CompanySetting> customSettings { get; set; }
    }

    public class UserProfile
    {
        public bool IsFinanceAdminAvailable { get; set; }
        public long DepartmentId { get; set; }
    }

}
