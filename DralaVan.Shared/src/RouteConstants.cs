namespace DralaVan.Shared
{
    /// <summary>
    /// Route names that view models pass to Shell by nameof.
    /// </summary>
    public static class RouteConstants
    {
        public const string PayrateDetails = nameof(PayrateDetails);
    }
}
