namespace DralaVan.Modules.Auth
{
    /// <summary>
    /// Colour keys of the app's shared dictionary that the login page reads in code.
    /// </summary>
    public static class AppStyles
    {
        public const string AppColor5 = "accent-subtle";
        public const string AppBorder3 = "border-default";
        public const string AppWhite = "White";
    }
}
