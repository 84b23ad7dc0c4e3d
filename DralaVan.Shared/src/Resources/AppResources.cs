namespace DralaVan.Shared.Resources
{
    /// <summary>
    /// The application's resources (colours, styles) by key, for views built in code.
    /// </summary>
    public static class AppResources
    {
        /// <returns>The resource, or default when the application has none under the key.</returns>
        public static T GetResource<T>(string key)
        {
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is T typed)
                return typed;
            return default;
        }
    }
}
