namespace DralaVan.Shared.Enums
{
    /// <summary>
    /// Pages opened by name: the name is the Shell route (ManageTimeCardsViewModel).
    /// </summary>
    public enum View
    {
        ManageEmployee
    }
}
