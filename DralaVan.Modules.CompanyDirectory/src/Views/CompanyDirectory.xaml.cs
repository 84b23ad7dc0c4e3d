/*
 * Shows a MAUI directory page bound to the given view model, and asks that view model for more
 * entries when the last loaded item scrolls into view.
 */
using System;
using DralaVan.Modules.CompanyDirectory.Models;
using DralaVan.Modules.CompanyDirectory.ViewModels;
using Microsoft.Maui.Controls;

using Microsoft.Maui.Controls.Shapes;
using FFImageLoading.Maui;


namespace DralaVan.Modules.CompanyDirectory.Views
{
    public partial class CompanyDirectory : ContentPage
    {
        CompanyDirectoryViewModel _vm;

        public CompanyDirectory(CompanyDirectoryViewModel viewModel)
        {
            InitializeComponent();
            this.BindingContext = viewModel;
            _vm = viewModel;      
        }

        private void ScrollDirectoryList(System.Object sender, ItemVisibilityEventArgs e)
        {
            // Reads the binding context again, so a view model swapped in after construction is
            // the one used.
            _vm = (CompanyDirectoryViewModel)BindingContext;
            // Fetches only when at least a full page is loaded and the appearing item is the last
            // one. With PAGE_SIZE 20 and 20 items, index 19 appearing triggers a fetch. A first
            // load of 15 never does.
            if (_vm.DirectoryListItems != null && _vm.DirectoryListItems.Count >= _vm.PAGE_SIZE && e.Item == _vm.DirectoryListItems[_vm.DirectoryListItems.Count - 1])
            {
                _vm.PopulateDirectoryListItems();
            }
        }
    }
}
