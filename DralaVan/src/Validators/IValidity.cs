/*
 * Declares a contract for any object exposing a readable, writable validity flag.
 */
namespace DralaVan.Validators
{
    public interface IValidity
    {
        bool IsValid { get; set; }
    }
}
