/*
 * Part of the PayDetails MAUI ContentPage, adding an integer offset field and a constructor that
 * builds the page's XAML-defined layout.
 */
using SharedLoggerInterface = DralaVan.Shared.Core.Interfaces.ILogger;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Newtonsoft.Json;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Modules.Pay.Views.Components;
using DralaVan.Modules.Surveys.ViewModels;
using DralaVan.Modules.Surveys.Managers;
using DralaVan.Modules.Surveys.Models;
using DralaVan.Shared.Core.Localization.Interfaces;
using DralaVan.Shared.Core.Models.Common.Exceptions;
using DralaVan.Shared.Core.Interfaces.Analytics;
using DralaVan.Shared.Core.Configuration;
using DralaVan.Shared.Core.Constants;
using DralaVan.Shared.Core.Interfaces;
using DralaVan.Shared.Models.Common;
using DralaVan.Shared.Refit;

namespace DralaVan.Modules.Pay.Views
{
    public partial class PayDetails : ContentPage
    {
        #region Runtime-Declared Properties

        /// <summary>
        /// Holds zero, the default for an int field, until some code assigns it.
        /// </summary>
        private int _offsetCardH;

        #endregion

        public PayDetails()
        {
            // Loads the layout declared in the page's XAML; the named elements from that markup
            // stay null until this has run.
            InitializeComponent();
        }
    }
}
