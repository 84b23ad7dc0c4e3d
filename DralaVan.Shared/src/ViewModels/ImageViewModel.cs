using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.ViewModels;

/// <summary>
/// The picture page: shows the image at FileUrl under the title FileName.
/// </summary>
[QueryProperty(nameof(IconName), "IconName")]
[QueryProperty(nameof(FileName), "FileName")]
[QueryProperty(nameof(FileUrl), "FileUrl")]
public partial class ImageViewModel : ViewModelBase
{
    [ObservableProperty] private string _iconName;
    [ObservableProperty] private string _fileName;
    [ObservableProperty] private string _fileUrl;
}
