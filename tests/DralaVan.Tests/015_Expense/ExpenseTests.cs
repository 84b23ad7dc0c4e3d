using ApiServer;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace DralaVan.Tests.Expense
{
    public class ExpenseTests
    {
        /// <summary>
        /// The signed-in state the login leaves (its first client and permissions), from the
        /// stand-in server's sign-in answer (the login screen's module is not built yet).
        /// </summary>
        internal static Host.Phone SignedIn()
        {
            var phone = TestApp.Phone;
            var auth = JsonConvert.DeserializeObject<AuthResult>(File.ReadAllText(Path.Combine(ApiServerHost.DefaultDataFolder, "POST/mobileinfrastructureservice/api/v2_2/Authenticate.json")));
            var appUtil = phone.Services.GetRequiredService<IAppUtil>();
            appUtil.Credentials = auth.Access_Credentials;
            appUtil.IsValidSession = true;
            appUtil.SelectedClient = auth.ClientPrivileges[0].Client;
            appUtil.AuthorizedAccess = auth.ClientPrivileges[0].AuthorizedAccess;
            return phone;
        }

        private static string Log(params string[] lines)
        {
            var phone = SignedIn();
            TestApp.Server.ClearRequests();
            var text = "";
            foreach (var line in lines)
                text += "> " + line + "\n" + phone.Run(line) + "\n" + phone.Run("show") + "\n";
            return text;
        }

        [Fact]
        public void Explore()
        {
            var err = "";
            try { TestApp.Phone.RunOnUi(() => ActivatorUtilities.CreateInstance(TestApp.Phone.Services, typeof(DralaVan.Modules.Expense.Views.MyReceipts))); } catch (Exception e) { err = e.ToString(); }
            var text = err + Log("goto //Home", "goto Expense", "tap Create report", "tap Create expense report", "type Enter name Team offsite", "tap Create expense report");
            text += string.Join("\n", TestApp.Server.Requests.Select(r => $"{r.Method} {r.Path}{r.Query} {r.Body}"));
            File.WriteAllText("/tmp/expense_explore.txt", text);
        }
    }
}
