namespace DralaVan.Droid {
    /// <summary>Auto-generated class used as index for application resources. This cannot be modified because it is generated during build.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {

        public partial class Styleable {
            
            private Styleable() {
            }
        }
        
        public partial class Xml {
            
            // aapt resource value: 0x7f130000
            public const int chart_palettes_dark_selected = 2131951616;
            
            // aapt resource value: 0x7f130001
            public const int chart_palettes_default_dark = 2131951617;
            
            // aapt resource value: 0x7f130002
            public const int chart_palettes_default_light = 2131951618;
            
            // aapt resource value: 0x7f130003
            public const int chart_palettes_light_selected = 2131951619;
            
            // aapt resource value: 0x7f130004
            public const int file_paths = 2131951620;
            
            // aapt resource value: 0x7f130005
            public const int image_share_filepaths = 2131951621;
            
            // aapt resource value: 0x7f130006
            public const int standalone_badge = 2131951622;
            
            // aapt resource value: 0x7f130007
            public const int standalone_badge_gravity_bottom_end = 2131951623;
            
            // aapt resource value: 0x7f130008
            public const int standalone_badge_gravity_bottom_start = 2131951624;
            
            // aapt resource value: 0x7f130009
            public const int standalone_badge_gravity_top_start = 2131951625;
            
            // aapt resource value: 0x7f13000a
            public const int standalone_badge_offset = 2131951626;
            
            // aapt resource value: 0x7f13000b
            public const int xamarin_essentials_fileprovider_file_paths = 2131951627;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
    }
}
#pragma warning restore 1591
