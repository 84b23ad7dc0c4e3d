/*
 * Names only one request origin, Mobile, pinned to the value 4.
 */
namespace DralaVan.Modules.TimeOff.Enums;

public enum RequestFrom
{
    Mobile = 4,
}
