/*
 * Builds the direct deposit page: the injected view model becomes the page's binding context,
 * navigation is forwarded to it, and a code-built template renders each account row. Row controls
 * bind to the displayed account item, while tap commands reach back through a named element's
 * BindingContext to the view model, passing the tapped item. Styles and colors are looked up by
 * key, first in page resources and then in application resources.
 */
using CommunityToolkit.Maui.Alerts;
using FFImageLoading.Maui;
using DralaVan.Modules.Pay.Services;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositView : ContentPage
{
	private readonly DirectDepositViewModel _viewModel;

	public DirectDepositView(DirectDepositViewModel viewModel)
	{
		InitializeComponent();
		// The field and BindingContext hold the same instance, so the command bindings in the
		// template reach the same view model that navigation calls.
		BindingContext = _viewModel = viewModel;
	}

	/// <summary>
	/// The base handler runs first, then the view model's navigation work is awaited; as async
	/// void, the override returns to its caller at the first incomplete await.
	/// </summary>
	protected override async void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		await _viewModel.OnNavigatedTo();
	}

	private DataTemplate CreateDirectDepositItemTemplate()
	{
		// The factory runs for each cell the list creates, so every row gets its own controls and
		// gesture recognizers.
		return new DataTemplate(() =>
		{
			var cell = new ViewCell
			{
				AutomationId = "VcDirectDepositAccountListItem"
			};

			var itemLayout = new StackLayout
			{
				Spacing = 0,
				Padding = new Thickness(0),
				BackgroundColor = GetResource("White") as Color,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// The cell id is fixed, but the layout id comes from AccountUid, so each row can be
			// told apart.
			itemLayout.SetBinding(Element.AutomationIdProperty, new Binding("AccountUid"));

			var accountTap = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 1
			};
			// The row's own context is the account item, so the command is found on the named
			// page's BindingContext; the "." parameter passes that item.
			accountTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ViewDirectDepositCommand", source: vwDirectDepositView));
			accountTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			itemLayout.GestureRecognizers.Add(accountTap);

			var contentLayout = new StackLayout
			{
				Margin = new Thickness(24, 16),
				Spacing = 8
			};

			var changeRequestLabel = new Label
			{
				AutomationId = "lblChangeRequest",
				Style = GetResource("Tag_Blue400") as Style,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			changeRequestLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasPendingState"));
			changeRequestLabel.SetBinding(Label.TextProperty, new Binding("AccountStateHyperlinkText"));

			var changeRequestTap = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 1
			};
			// Here the command is found through the list element's BindingContext rather than the
			// page's.
			changeRequestTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ViewPendingChangeRequestCommand", source: lvDepositGroup));
			changeRequestTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			changeRequestLabel.GestureRecognizers.Add(changeRequestTap);
			contentLayout.Children.Add(changeRequestLabel);

			var rowLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal
			};

			var bankLayout = new StackLayout
			{
				AutomationId = "slBankNameAndNumber",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 8
			};

			var bankNameSpan = new Span
			{
				TextTransform = TextTransform.Uppercase,
				Style = GetResource("H5") as Style
			};
			bankNameSpan.SetBinding(Span.TextProperty, new Binding("BankName"));

			var accountNumberSpan = new Span
			{
				Style = GetResource("Tag") as Style
			};
			accountNumberSpan.SetBinding(Span.TextProperty, new Binding("MaskedAccountNumber"));

			var globalCodeSpan = new Span
			{
				Style = GetResource("Tag") as Style,
				TextColor = GetResource("Blue300") as Color
			};
			globalCodeSpan.SetBinding(Span.TextProperty, new Binding("GlobalCodeDisplayText"));

			// Spans join with no gap, so literal single-space spans separate bank name, masked
			// number and global code.
			var formattedText = new FormattedString();
			formattedText.Spans.Add(bankNameSpan);
			formattedText.Spans.Add(new Span { Text = " " });
			formattedText.Spans.Add(accountNumberSpan);
			formattedText.Spans.Add(new Span { Text = " " });
			formattedText.Spans.Add(globalCodeSpan);

			var bankNameAndNumberLabel = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				AutomationId = "lblBankNameAndNumber",
				FormattedText = formattedText
			};
			bankLayout.Children.Add(bankNameAndNumberLabel);

			var payDetailsLabel = new Label
			{
				AutomationId = "lblPayDetails",
				Style = GetResource("Tag_Gray400") as Style
			};
			payDetailsLabel.SetBinding(Label.TextProperty, new Binding("PayDetailsDisplayText"));
			// The pay details line and the chevron share this flag, so they appear and hide
			// together.
			payDetailsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasUpdateAccountPendingState"));
			bankLayout.Children.Add(payDetailsLabel);
			rowLayout.Children.Add(bankLayout);

			var chevronImage = new SvgCachedImage
			{
				AutomationId = "imgRight",
				HeightRequest = 15,
				WidthRequest = 8,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Aspect = Aspect.AspectFit
			};
			var chevronSource = new ImageResourceExtension { Source = "chevron_right.svg" };
			// The markup extension is evaluated in code with a null service provider to get the
			// image source.
			chevronImage.SetValue(CachedImage.SourceProperty, ((IMarkupExtension)chevronSource).ProvideValue(null));
			chevronImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasUpdateAccountPendingState"));
			rowLayout.Children.Add(chevronImage);

			contentLayout.Children.Add(rowLayout);
			itemLayout.Children.Add(contentLayout);

			var separator = new BoxView
			{
				HeightRequest = 1,
				Style = GetResource("Gray_Separator") as Style
			};
			itemLayout.Children.Add(separator);

			cell.View = itemLayout;
			return cell;
		});
	}

	/// <summary>
	/// Page resources win over application resources; a key missing in both yields null, which the
	/// callers' "as" casts pass on as a null style or color.
	/// </summary>
	private object GetResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
		{
			return value;
		}

		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value;
		}

		return null;
	}
}
