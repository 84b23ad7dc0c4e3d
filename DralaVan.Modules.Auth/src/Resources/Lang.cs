namespace DralaVan.Modules.Auth.Resources
{
    /// <summary>
    /// This module's text, from Lang.resx (embedded as DralaVan.Modules.Auth.Resources.Lang).
    /// </summary>
    internal class Lang
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DralaVan.Modules.Auth.Resources.Lang", typeof(Lang).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
