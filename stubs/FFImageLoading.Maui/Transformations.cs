// Stand-in for FFImageLoading's transformations: CircleTransformation makes CachedImage clip
// itself round; TintTransformation keeps its colour settings (no bitmap tinting here).
namespace FFImageLoading.Work
{
    public interface ITransformation
    {
        string Key { get; }
    }
}

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : FFImageLoading.Work.ITransformation
    {
        public double BorderSize { get; set; }
        public string BorderHexColor { get; set; }
        public string Key => $"CircleTransformation,borderSize={BorderSize},borderHexColor={BorderHexColor}";
    }

    public class TintTransformation : FFImageLoading.Work.ITransformation
    {
        public string HexColor { get; set; }
        public bool EnableSolidColor { get; set; }
        public string Key => $"TintTransformation,hexColor={HexColor},enableSolidColor={EnableSolidColor}";
    }
}
