using DralaVan.Shared.Enums;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.Shared;

/// <summary>
/// Shared's own screens, reached by the routes the modules navigate to, in the app as the host starts it.
/// </summary>
public class SharedScreensTests
{
    [Fact]
    public void DocumentPdf_DownloadsTheDocumentThroughTheChosenClient_OrShowsNoData()
    {
        var phone = TestApp.Phone;
        var server = TestApp.Server;
        var path = "/mobilehrservice/api/v3/clients/1/employees/2/tasksList";
        var name = $"doc-{Guid.NewGuid():N}";

        phone.Ui.Run(async () =>
        {
            await Shell.Current.GoToAsync("DocumentPdf", new Dictionary<string, object>
            {
                { "documentId", "1" }, { "documentName", name }, { "documentUrl", server.BaseUrl + path },
                { "serviceClient", ServiceClients.MobileAuthHcmClient }
            });
            return "";
        }, TimeSpan.FromSeconds(30));
        var vm = (DocumentPdfViewModel)phone.RunOnUi(() => phone.CurrentPage.BindingContext);
        Assert.Equal("DocumentPdf", phone.CurrentPage.GetType().Name);
        Assert.True(Eventually(() => vm.IsDocumentLoaded));
        Assert.True(File.Exists(vm.FilePath));
        Assert.Contains(server.Requests, r => r.Method == "GET" && r.Path == path);

        phone.Run("back");
        phone.Run($"goto DocumentPdf?documentId=2&documentName={name}&documentUrl={Uri.EscapeDataString(server.BaseUrl + "/no/such/document")}");
        var missing = (DocumentPdfViewModel)phone.RunOnUi(() => phone.CurrentPage.BindingContext);
        Assert.True(Eventually(() => missing.RefreshObj.IsNoDataFound));
        Assert.False(missing.IsDocumentLoaded);
        phone.Run("back");
    }

    static bool Eventually(Func<bool> condition)
    {
        for (var i = 0; i < 100 && !condition(); i++)
            Thread.Sleep(100);
        return condition();
    }

    [Fact]
    public void ItemLookup_ListsTheCallersItems_AndTheTappedOneGoesBackSelected()
    {
        var phone = TestApp.Phone;
        var appUtil = phone.Services.GetRequiredService<IAppUtil>();
        appUtil.LookupItems = Enumerable.Range(1, 60).Select(i => new LookupItem { Id = $"{i}", DisplayName = $"Department {i}", ItemType = "Department" }).ToList();

        phone.Run("goto ItemLookupView?CategoryName=Departments");
        phone.Settle();
        var vm = (ItemLookupViewModel)phone.RunOnUi(() => phone.CurrentPage.BindingContext);
        Assert.Equal("Departments", vm.LookupName);
        Assert.Equal(50, vm.LookupItems.Count);
        vm.LoadOnDemandDataCommand.Execute(50);
        Assert.Equal(60, vm.LookupItems.Count);

        phone.Run("tap Department 2");
        phone.Settle();
        Assert.NotEqual("ItemLookupView", phone.CurrentPage.GetType().Name);
        Assert.Equal(new[] { "2" }, appUtil.LookupItems.Where(i => i.IsSelected).Select(i => i.Id));
    }

    [Fact]
    public void LinkInWarning_OpensTheLinkInTheBrowser()
    {
        var phone = TestApp.Phone;
        var url = $"https://example.com/{Guid.NewGuid():N}";
        var link = new DralaVan.Shared.Controls.HyperlinkSpan { Url = url, Text = url };

        phone.RunOnUi(() => { ((TapGestureRecognizer)link.GestureRecognizers[0]).Command.Execute(null); return 0; });
        Assert.Contains("Leaving the app", phone.Run("show"));
        phone.Run("tap " + url);

        Assert.Contains(url, phone.Device.OpenedUrls);
        Assert.NotEqual("LinkInterstitialPopUp", phone.CurrentPage.GetType().Name);
    }

    [Fact]
    public void PictureAndWalletPages_ShowWhatTheCallerPassesThem()
    {
        var phone = TestApp.Phone;
        phone.Run("goto ImageView?FileName=scan.png&FileUrl=" + Uri.EscapeDataString("http://127.0.0.1:5080/files/scan.png"));
        Assert.Contains("scan.png", phone.Run("show"));
        phone.Run("back");

        phone.Run("goto NORNENIAWebViewPage?RedirectURL=" + Uri.EscapeDataString("http://127.0.0.1:5080/wallet"));
        Assert.Contains("[web] http://127.0.0.1:5080/wallet", phone.Run("show"));
        phone.Run("back");
    }
}
