using Zallaria.CrossCutting.Constants;
using Zallaria.CrossCutting.Exceptions;
using DralaVan.Shared.Exceptions;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Zallaria.CrossCutting.Enumeration;
using Zallaria.Fingerprint.Interfaces;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.Pay.Views
{
    public partial class ComparePayStubs : ContentPage
    {
    }
}
