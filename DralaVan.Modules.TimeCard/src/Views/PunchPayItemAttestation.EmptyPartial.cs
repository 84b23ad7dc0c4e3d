using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.TimeCard.Views;

public partial class PunchPayItemAttestation : ContentPage
{
}
