/*
 * Holds a name paired with an integer count, with no behaviour.
 */
namespace DralaVan.Modules.Expense.Models
{
    public class Item
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }
}
