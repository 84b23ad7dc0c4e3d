/*
 * SearchBar subclass that adds no behavior of its own to the base control.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Shared.Controls;

public class CustomSearchBar : SearchBar
{
    public CustomSearchBar()
    {
    }
}
