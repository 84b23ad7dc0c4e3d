/*
 * Creates MAUI bindings for the directory page, with a fresh Binding on each call. Every path is
 * resolved against the target element's BindingContext.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.CompanyDirectory.ViewModels;
using DralaVan.Shared.Models.Employee;

namespace DralaVan.Modules.CompanyDirectory.Views;

public partial class CompanyDirectory : ContentPage
{
    private sealed partial class DirectoryBindings
    {
        /// <summary>
        /// The "." path binds to the context object itself rather than to one of its properties.
        /// </summary>
        public static BindingBase Employee() => new Binding(".");

        public static BindingBase EmployeeProfilePicture() => new Binding(nameof(CompanyEmployee.ProfilePicture));

        public static BindingBase EmployeeName() => new Binding(nameof(CompanyEmployee.NameFormatted));

        public static BindingBase EmployeeJobTitle() => new Binding(nameof(CompanyEmployee.JobTitleFormatted));

        /// <summary>
        /// nameof yields only the property name, so this works only where the target's
        /// BindingContext exposes that property.
        /// </summary>
        public static BindingBase SearchResultsVisible() => new Binding(nameof(CompanyDirectoryViewModel.IsSearchResultsVisible));
    }
}
