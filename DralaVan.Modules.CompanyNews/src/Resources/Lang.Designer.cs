namespace DralaVan.Modules.CompanyNews.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Lang {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Lang() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DralaVan.Modules.CompanyNews.Resources.Lang", typeof(Lang).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Article Details.
        /// </summary>
        internal static string ArticleDetails {
            get {
                return ResourceManager.GetString("ArticleDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem accessing the article details. Please try again and if the issue persists, please contact your administrator..
        /// </summary>
        internal static string ArticleDetailsNotAvailableDetail {
            get {
                return ResourceManager.GetString("ArticleDetailsNotAvailableDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Loading.
        /// </summary>
        internal static string ArticleDetailsNotAvailableHeader {
            get {
                return ResourceManager.GetString("ArticleDetailsNotAvailableHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while refreshing article details.
        /// </summary>
        internal static string ArticleDetailsRefreshError {
            get {
                return ResourceManager.GetString("ArticleDetailsRefreshError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem accessing the articles. Please ensure you have Network access and try again..
        /// </summary>
        internal static string ArticlesNotAvailableDetail {
            get {
                return ResourceManager.GetString("ArticlesNotAvailableDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Loading Articles.
        /// </summary>
        internal static string ArticlesNotAvailableHeader {
            get {
                return ResourceManager.GetString("ArticlesNotAvailableHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while refreshing articles.
        /// </summary>
        internal static string ArticlesRefreshError {
            get {
                return ResourceManager.GetString("ArticlesRefreshError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attached Document.
        /// </summary>
        internal static string AttachedDocument {
            get {
                return ResourceManager.GetString("AttachedDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company News.
        /// </summary>
        internal static string CompanyNews {
            get {
                return ResourceManager.GetString("CompanyNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download {0}.
        /// </summary>
        internal static string DownloadSize {
            get {
                return ResourceManager.GetString("DownloadSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Article Details....
        /// </summary>
        internal static string LoadingArticleDetails {
            get {
                return ResourceManager.GetString("LoadingArticleDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Articles....
        /// </summary>
        internal static string LoadingArticles {
            get {
                return ResourceManager.GetString("LoadingArticles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Published on.
        /// </summary>
        internal static string PublishedOn {
            get {
                return ResourceManager.GetString("PublishedOn", resourceCulture);
            }
        }
    }
}
