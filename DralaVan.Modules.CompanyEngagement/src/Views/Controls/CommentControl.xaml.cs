/*
 * A MAUI view that exposes one bindable PostComment, CommentObject, which its page or view model
 * supplies through a binding.
 */
using System.Net.Mail;
using System.Runtime.CompilerServices;
using DralaVan.Modules.CompanyEngagement.Models;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using Telerik.Maui.Controls.Carousel;

namespace DralaVan.Modules.CompanyEngagement.Views.Controls;

public partial class CommentControl : ContentView
{
	/// <summary>
	/// Reads and writes CommentObjectProperty, so a bound comment is what code sees.
	/// </summary>
	public PostComment CommentObject
	{
		// Yields null until a comment is bound, because the property's registered default is null.
		get => (PostComment)GetValue(CommentObjectProperty);
		set => SetValue(CommentObjectProperty, value);
	}
	
	#region bindable Properties

	/// <summary>
	/// Registers the property with a null default and one-way mode, so a binding updates the
	/// control but not its source.
	/// </summary>
	public static readonly BindableProperty CommentObjectProperty =
		BindableProperty.Create(nameof(CommentObject), typeof(PostComment), typeof(CommentControl), null, BindingMode.OneWay);

	#endregion bindable Properties
}
