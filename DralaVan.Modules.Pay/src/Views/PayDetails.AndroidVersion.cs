/*
 * Supplies the PayDetails page constructor, which only builds the page's layout.
 */
using AndroidX.Lifecycle;
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Utils;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Platforms.Android;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

namespace DralaVan.Modules.Pay.Views;

public partial class PayDetails : ContentPage
{
	public PayDetails()
	{
		// Loads the page's markup and creates its named controls, so it must run before anything
		// touches them.
		InitializeComponent();
	}
}
