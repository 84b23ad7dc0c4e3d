using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls;
using DralaVan.Modules.LearningManagementSystem.ViewModels;



#if ANDROID
using FFImageLoading.Maui;
using Microsoft.Maui.Platform;
using static Microsoft.Maui.Controls.CollectionView;
using DralaVan.Shared.Models.LearningManagmentSystem;
#endif
namespace DralaVan.Modules.LearningManagementSystem.Views;

public partial class AssignedCourses : ContentPage
{
}
