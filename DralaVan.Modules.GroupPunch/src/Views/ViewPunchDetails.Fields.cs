namespace DralaVan.Modules.GroupPunch.Views;

/// <summary>
/// The named elements and template-loader fields that the code-built InitializeComponent
/// (ViewPunchDetails.xaml.cs) assigns and the ctor in ViewPunchDetails.ViewModelConstructor reads.
/// </summary>
public partial class ViewPunchDetails
{
	private Label lblDate, lblDateText, lblTime, lblTimetext, lblStatusType, lblStatusTypetext;
	private Label lblActivity, lblActivityext, lblDepartment, lblDepartmentText;
	private ListView lvEmployees;

	// ViewModelConstructor counts the words of a notes and a reason editor that the code-built page does not lay out.
	private readonly Editor NotesEntry = new(), ReasonEntry = new();
	private readonly Label NotesCount = new(), ReasonCount = new();

	private sealed partial class LaborCodeTemplate
	{
		internal object[] parentValues;
		internal ViewPunchDetails root;
	}

	private sealed partial class EmployeeCellTemplate
	{
		internal object[] parentValues;
		internal ViewPunchDetails root;
	}
}
