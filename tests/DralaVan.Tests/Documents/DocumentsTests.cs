using DralaVan.Modules.Documents.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.Documents
{
    public class DocumentsTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public DocumentsTests()
        {
            TestApp.SignedIn();
        }

        [Fact]
        public void MyDocuments_ListsSearchesAndOpensADocument()
        {
            _phone.Run("goto MyDocuments");
            var vm = (MyDocumentsViewModel)_phone.CurrentPage.BindingContext;
            for (var i = 0; i < 100 && !vm.HasDocuments; i++)
                Thread.Sleep(100);
            _phone.Settle();
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/clients/1001/employees/7001/publicdocuments"));
            Assert.Contains("Employee Handbook.pdf", _phone.Run("show"));

            vm.SearchTextChangedCommand.Execute(new TextChangedEventArgs("", "holiday"));
            Assert.Equal(new[] { "Holiday Calendar 2027.pdf" }, vm.DocumentsList.Select(d => d.FileName));
            vm.SearchTextChangedCommand.Execute(new TextChangedEventArgs("holiday", "payroll"));
            Assert.True(vm.HasNoSearchResults);
            vm.SearchTextChangedCommand.Execute(new TextChangedEventArgs("payroll", ""));

            _phone.Run("tap Employee Handbook.pdf");
            var pdf = (DocumentPdfViewModel)_phone.CurrentPage.BindingContext;
            Assert.Equal("http://127.0.0.1:5080/files/handbook.pdf", pdf.DocumentUrl);
        }
    }
}
