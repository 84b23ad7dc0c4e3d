/*
 * Distinguishes a start point from an end point; start is 0 and therefore the default value of any
 * field of this type.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.Expense.Enums;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Resources;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Refit;
using System.Net.Http;

namespace DralaVan.Modules.Expense.ViewModels
{
    public enum StartEndPoints
    {
        start,
        end
    }
}
