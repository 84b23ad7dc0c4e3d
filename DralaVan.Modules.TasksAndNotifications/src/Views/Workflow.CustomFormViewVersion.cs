using Microsoft.Maui.Controls.Xaml;
using Zallaria.Image.Controls;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Attributes;
using DralaVan.Shared.Context;
using DralaVan.Shared.ControlHandler;
using DralaVan.SharedMobile.BaseClasses;
using DralaVan.SharedMobile.Factories;
using DralaVan.SharedMobile.Interfaces;

namespace DralaVan.Modules.TasksAndNotifications.Views;

[RouteMapping(Route = "workflows", Name = "Workflows")]
[HandlerParameter(HandlerParameterAttribute.Parameters.Request)]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Workflow : CustomFormView<WorkflowViewModel>, IHaveScrollControl, ILoadData
{
}
