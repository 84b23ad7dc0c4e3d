namespace DralaVan.Shared.Enums
{
    /// <summary>The app's palette colours by their Colors.xaml key (ResourceHelper.GetColor(nameof(...))).</summary>
    public enum CoreColor
    {
        Orange400,
    }
}
