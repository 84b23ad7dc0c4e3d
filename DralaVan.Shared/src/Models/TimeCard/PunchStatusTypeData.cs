/*
 * Describes one punch status type and whether it is the transfer default.
 */
namespace DralaVan.Shared.Models.TimeCard
{
    public class PunchStatusTypeData
    {
        public byte Id {get;set;}
        public string Name {get;set;}
        public bool TransferDefault {get;set;}
    }
}
