using DralaVan.Tests.Start;

namespace DralaVan.Tests.Expense
{
    public class ExpenseTests
    {
        private static string Log(params string[] lines)
        {
            var phone = TestApp.Phone;
            var text = "";
            foreach (var line in lines)
                text += "> " + line + "\n" + phone.Run(line) + "\n" + phone.Run("show") + "\n";
            return text;
        }

        [Fact]
        public void Explore()
        {
            var text = Log("goto //Login", "type Username demo", "type Password x", "tap Sign in", "goto //Home", "goto Expense", "goto ExpenseReports", "tap Submitted", "tap Client visit Chicago", "back", "back", "tap My receipts", "back", "tap Unattached expenses", "back", "tap Create report");
            text += string.Join("\n", TestApp.Server.Requests.Select(r => $"{r.Method} {r.Path}{r.Query}"));
            File.WriteAllText("/tmp/expense_explore.txt", text);
        }
    }
}
