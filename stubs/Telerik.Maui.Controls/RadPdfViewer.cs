// Stand-in for Telerik's RadPdfViewer: no PDF rendering here; it shows plainly which document
// its Source holds (the file name or address).
using Telerik.Maui.Controls.PdfViewer;

namespace Telerik.Maui.Controls.PdfViewer
{
    public abstract class DocumentSource
    {
        public static implicit operator DocumentSource(Uri uri) => uri == null ? null : new UriDocumentSource(uri);
        public static implicit operator DocumentSource(string uri) => string.IsNullOrEmpty(uri) ? null : new UriDocumentSource(new Uri(uri, UriKind.RelativeOrAbsolute));
        public static implicit operator DocumentSource(byte[] bytes) => bytes == null ? null : new ByteArrayDocumentSource(bytes);
    }

    public class UriDocumentSource : DocumentSource
    {
        public UriDocumentSource(Uri uri) => Uri = uri;
        public Uri Uri { get; }
        public override string ToString() => Uri.ToString();
    }

    public class ByteArrayDocumentSource : DocumentSource
    {
        public ByteArrayDocumentSource(byte[] bytes, bool copy = false) => Bytes = copy ? (byte[])bytes.Clone() : bytes;
        public byte[] Bytes { get; }
        public override string ToString() => $"PDF document ({Bytes.Length} bytes)";
    }
}

namespace Telerik.Maui.Controls
{
    public class RadPdfViewer : ContentView
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(DocumentSource), typeof(RadPdfViewer),
            propertyChanged: (b, o, n) => ((RadPdfViewer)b)._label.Text = n?.ToString());

        public static readonly BindableProperty DocumentSourceProperty = SourceProperty;

        readonly Label _label = new();

        public RadPdfViewer() => Content = _label;

        public DocumentSource Source { get => (DocumentSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
    }
}
