namespace DralaVan.Shared.Utils;

/// <summary>The app's named font sizes (CreateGroup adds "Small" and "Caption" to its resources).</summary>
public static class FontSize
{
    public static FontSizes Size { get; } = new();
}

public class FontSizes
{
    public double FontSizeSmall() => 14;
    public double FontSizeCaption() => 12;
}
