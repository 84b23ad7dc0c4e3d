/*
 * Resource dictionary whose constructor loads its paired XAML markup through InitializeComponent.
 */
using DralaVan.Shared.Converters;

namespace DralaVan.Shared.Resources;

public partial class SharedResources : ResourceDictionary
{
    public SharedResources()
    {
        InitializeComponent();
    }
}
