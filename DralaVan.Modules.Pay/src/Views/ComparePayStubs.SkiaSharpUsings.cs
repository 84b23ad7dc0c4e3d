using Microsoft.VisualBasic;
using DralaVan.Modules.Pay.Enums;
using DralaVan.Modules.Pay.Models;
using SkiaSharp;

namespace DralaVan.Modules.Pay.Views
{
    public partial class ComparePayStubs : ContentPage
    {
    }
}
