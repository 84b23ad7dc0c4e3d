/*
 * Connects the create-report page's bindings to CreateReportViewModel through typed read and write
 * accessors for the report title, the TitleName and Description entries (Value, IsValid, Errors),
 * the department toggle and name, two async commands and the submit success message. Each getter
 * returns a pair whose second element is true only when every step down to the property was
 * non-null. Each setter writes only through a non-null chain. The object-returning helpers hand
 * back the view model or its intermediate member along each path, and the constructor also styles
 * the status bar.
 */
namespace DralaVan.Modules.Expense.Views;

using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Expense.ViewModels;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CreateReport : ContentPage
{
    public CreateReport()
    {
        // The status bar colour and light-content style are set from code through a page behavior,
        // so they apply to this page without markup.
        Behaviors.Add(new StatusBarBehavior
        {
            StatusBarColor = Color.FromArgb("#007975"),
            StatusBarStyle = StatusBarStyle.LightContent,
        });

        // Builds the page's visual tree and binding setup.
        this.InitializeComponent();
    }

    /// <summary>
    /// With no view model this returns default, that is (null, false), so a missing source can be
    /// told apart from a Title that is itself null.
    /// </summary>
    private static (string, bool) Getd0(CreateReportViewModel x)
        => x is not null ? (x.Title, true) : default;

    /// <summary>
    /// With no view model the write is dropped silently, so a two-way update that arrives with no
    /// source does nothing.
    /// </summary>
    private static void Setd0(CreateReportViewModel x, string value)
    {
        if (x is not null)
        {
            x.Title = value;
        }
    }

    private static object Getd2(CreateReportViewModel y)
        => y;

    /// <summary>
    /// Two null checks: a view model whose TitleName is null gives (null, false) instead of
    /// throwing, and Setd4 ignores writes in that case.
    /// </summary>
    private static (string, bool) Getd4(CreateReportViewModel x)
        => x?.TitleName is not null ? (x.TitleName.Value, true) : default;

    private static void Setd4(CreateReportViewModel x, string value)
    {
        if (x?.TitleName is not null)
        {
            x.TitleName.Value = value;
        }
    }

    private static object Getd5(CreateReportViewModel x)
        => x;

    /// <summary>
    /// Returns the TitleName member, the step between the view model and Value, IsValid and Errors
    /// on the paths read above and below.
    /// </summary>
    private static object Getd6(CreateReportViewModel y)
        => y.TitleName;

    /// <summary>
    /// With TitleName missing the pair is (false, false), so a false flag means the validity is
    /// unknown, not that the entry is invalid.
    /// </summary>
    private static (bool, bool) Getd7(CreateReportViewModel x)
        => x?.TitleName is not null ? (x.TitleName.IsValid, true) : default;

    private static void Setd7(CreateReportViewModel x, bool value)
    {
        if (x?.TitleName is not null)
        {
            x.TitleName.IsValid = value;
        }
    }

    private static object Getd8(CreateReportViewModel x)
        => x;

    private static object Getd9(CreateReportViewModel y)
        => y.TitleName;

    private static (List<string>, bool) Getd10(CreateReportViewModel x)
        => x?.TitleName is not null ? (x.TitleName.Errors, true) : default;

    /// <summary>
    /// Replaces the whole Errors list reference rather than changing the existing list.
    /// </summary>
    private static void Setd10(CreateReportViewModel x, List<string> value)
    {
        if (x?.TitleName is not null)
        {
            x.TitleName.Errors = value;
        }
    }

    private static object Getd11(CreateReportViewModel x)
        => x;

    private static object Getd12(CreateReportViewModel y)
        => y.TitleName;

    /// <summary>
    /// Description follows the same two-step pattern as TitleName, with the same (null, false)
    /// result when Description is null.
    /// </summary>
    private static (string, bool) Getd13(CreateReportViewModel x)
        => x?.Description is not null ? (x.Description.Value, true) : default;

    private static void Setd13(CreateReportViewModel x, string value)
    {
        if (x?.Description is not null)
        {
            x.Description.Value = value;
        }
    }

    private static object Getd14(CreateReportViewModel x)
        => x;

    private static object Getd15(CreateReportViewModel y)
        => y.Description;

    private static (bool, bool) Getd16(CreateReportViewModel x)
        => x?.Description is not null ? (x.Description.IsValid, true) : default;

    private static void Setd16(CreateReportViewModel x, bool value)
    {
        if (x?.Description is not null)
        {
            x.Description.IsValid = value;
        }
    }

    private static object Getd17(CreateReportViewModel x)
        => x;

    private static object Getd18(CreateReportViewModel y)
        => y.Description;

    private static (List<string>, bool) Getd19(CreateReportViewModel x)
        => x?.Description is not null ? (x.Description.Errors, true) : default;

    private static void Setd19(CreateReportViewModel x, List<string> value)
    {
        if (x?.Description is not null)
        {
            x.Description.Errors = value;
        }
    }

    private static object Getd20(CreateReportViewModel x)
        => x;

    private static object Getd21(CreateReportViewModel y)
        => y.Description;

    /// <summary>
    /// A plain flag on the view model, readable and writable whenever a view model is present.
    /// </summary>
    private static (bool, bool) Getd22(CreateReportViewModel x)
        => x is not null ? (x.IsEnabledDepartment, true) : default;

    private static void Setd22(CreateReportViewModel x, bool value)
    {
        if (x is not null)
        {
            x.IsEnabledDepartment = value;
        }
    }

    private static object Getd23(CreateReportViewModel x)
        => x;

    /// <summary>
    /// Commands have getters only, so their bindings run one way, from the view model to the page.
    /// </summary>
    private static (IAsyncRelayCommand, bool) Getd24(CreateReportViewModel x)
        => x is not null ? (x.SelectDepartmentsCommand, true) : default;

    private static object Getd25(CreateReportViewModel y)
        => y;

    /// <summary>
    /// DisplayName is read only while a department is selected. With no selection the pair is
    /// (null, false), and there is no setter on this path.
    /// </summary>
    private static (string, bool) Getd26(CreateReportViewModel x)
        => x?.SelectedDepartment is not null ? (x.SelectedDepartment.DisplayName, true) : default;

    private static object Getd27(CreateReportViewModel y)
        => y;

    private static object Getd28(CreateReportViewModel y)
        => y.SelectedDepartment;

    private static (IAsyncRelayCommand, bool) Getd29(CreateReportViewModel x)
        => x is not null ? (x.CreateExpenseCommand, true) : default;

    private static object Getd30(CreateReportViewModel y)
        => y;

    /// <summary>
    /// The visibility flag has both a getter and a setter, so the page can write it back as well as
    /// read it.
    /// </summary>
    private static (bool, bool) Getd31(CreateReportViewModel x)
        => x is not null ? (x.IsSubmitSuccessStatusMessageVisible, true) : default;

    private static void Setd31(CreateReportViewModel x, bool value)
    {
        if (x is not null)
        {
            x.IsSubmitSuccessStatusMessageVisible = value;
        }
    }

    private static object Getd32(CreateReportViewModel x)
        => x;

    /// <summary>
    /// The success message text is read and written the same way as Title, guarded only by the
    /// view-model null check.
    /// </summary>
    private static (string, bool) Getd33(CreateReportViewModel x)
        => x is not null ? (x.SubmitSuccessMessage, true) : default;

    private static void Setd33(CreateReportViewModel x, string value)
    {
        if (x is not null)
        {
            x.SubmitSuccessMessage = value;
        }
    }

    private static object Getd34(CreateReportViewModel x)
        => x;
}
