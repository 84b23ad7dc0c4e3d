/*
 * Declares one part of the partial PayDetails content page, adding a constructor that accepts a
 * callback taking a string.
 */
using Newtonsoft.Json;
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using OxyPlot;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Client;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Framework.FrameworkControls.BaseZallariaView;

namespace DralaVan.Modules.Pay.Views
{ 
    public partial class PayDetails : ContentPage
    {
		public PayDetails(Action<string> setSelected)
		{
		}
	}
	
}
