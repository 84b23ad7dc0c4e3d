/*
 * Builds, in code, the visual tree for one row that shows a pending change to a field. The row has
 * the bound field name on top, a gray band with translated old/new captions, and a white body with
 * the bound old and new values side by side. Controls are named in a name scope tied to the
 * returned layout. Styles and colors come from application resources through a lookup that yields
 * null for a missing key.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TasksAndNotifications.Extensions;
using DralaVan.Shared.Models.ProcessflowWorkflow;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class ProcessFlow : ContentPage
{
	private sealed partial class PendingChangeRowTemplate
	{
		/// <summary>
		/// Each call builds a fresh StackLayout, so each row gets its own controls. The bindings
		/// use property names of WorkflowInstanceDetailsPendingData and resolve against the row's
		/// BindingContext.
		/// </summary>
		internal object LoadDataTemplate()
		{
			var layout = new StackLayout();
			// Attaching a separate name scope to the root keeps names such as FieldName unique
			// within one row rather than across the page.
			var nameScope = new NameScope();
			NameScope.SetNameScope(layout, nameScope);

			var gridPendingChanges = new Grid
			{
				Margin = new Thickness(24, 16, 24, 0),
				ColumnSpacing = 0,
				RowSpacing = 0,
			};
			// The two equal star columns split the width evenly between old and new values.
			gridPendingChanges.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			gridPendingChanges.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			// The title row is 30 high and the caption band 40; the Auto body row grows to fit
			// longer value text.
			gridPendingChanges.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
			gridPendingChanges.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
			gridPendingChanges.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			((INameScope)nameScope).RegisterName("gridPendingChanges", gridPendingChanges);

			var FieldName = new Label
			{
				AutomationId = "FieldName",
				Style = (Style)Resource("H4"),
			};
			Grid.SetRow(FieldName, 0);
			Grid.SetColumnSpan(FieldName, 2);
			FieldName.SetBinding(Label.TextProperty, nameof(WorkflowInstanceDetailsPendingData.FieldName));
			((INameScope)nameScope).RegisterName("FieldName", FieldName);
			gridPendingChanges.Children.Add(FieldName);

			// This BoxView is added before the captions in row 1, so it is drawn beneath them as a
			// background band; the body BoxView works the same way.
			var BackgroundBorder = new BoxView
			{
				BackgroundColor = (Color)Resource("Gray400"),
			};
			Grid.SetRow(BackgroundBorder, 1);
			Grid.SetColumnSpan(BackgroundBorder, 2);
			gridPendingChanges.Children.Add(BackgroundBorder);

			var lblOldValue = new Label
			{
				Margin = new Thickness(16, 8),
				AutomationId = "lblOldValue",
				Style = (Style)Resource("Body_Regular"),
			};
			Grid.SetRow(lblOldValue, 1);
			Grid.SetColumn(lblOldValue, 0);
			// The caption is set once from a translated resource instead of bound, so it stays the
			// same for every row.
			lblOldValue.SetValue(Label.TextProperty, Translate("OldValue"));
			lblOldValue.TextColor = (Color)Resource("fg-on-accent");
			((INameScope)nameScope).RegisterName("lblOldValue", lblOldValue);
			gridPendingChanges.Children.Add(lblOldValue);

			var lblNewValue = new Label
			{
				Margin = new Thickness(16, 8),
				AutomationId = "lblNewValue",
				Style = (Style)Resource("Body_Regular"),
			};
			Grid.SetRow(lblNewValue, 1);
			Grid.SetColumn(lblNewValue, 1);
			lblNewValue.SetValue(Label.TextProperty, Translate("NewValue"));
			lblNewValue.TextColor = (Color)Resource("fg-on-accent");
			((INameScope)nameScope).RegisterName("lblNewValue", lblNewValue);
			gridPendingChanges.Children.Add(lblNewValue);

			var BodyBackgroundBorder = new BoxView
			{
				BackgroundColor = (Color)Resource("White"),
			};
			Grid.SetRow(BodyBackgroundBorder, 2);
			Grid.SetColumnSpan(BodyBackgroundBorder, 2);
			gridPendingChanges.Children.Add(BodyBackgroundBorder);

			var OldValueData = new Label
			{
				Margin = new Thickness(16, 8),
				AutomationId = "OldValueData",
				Style = (Style)Resource("Body_Regular"),
			};
			Grid.SetRow(OldValueData, 2);
			Grid.SetColumn(OldValueData, 0);
			OldValueData.SetBinding(Label.TextProperty, nameof(WorkflowInstanceDetailsPendingData.OldValue));
			((INameScope)nameScope).RegisterName("OldValueData", OldValueData);
			gridPendingChanges.Children.Add(OldValueData);

			var NewValueData = new Label
			{
				Margin = new Thickness(16, 8),
				AutomationId = "NewValueData",
				Style = (Style)Resource("Body_Regular"),
			};
			Grid.SetRow(NewValueData, 2);
			Grid.SetColumn(NewValueData, 1);
			NewValueData.SetBinding(Label.TextProperty, nameof(WorkflowInstanceDetailsPendingData.NewValue));
			((INameScope)nameScope).RegisterName("NewValueData", NewValueData);
			gridPendingChanges.Children.Add(NewValueData);

			layout.Children.Add(gridPendingChanges);
			return layout;
		}

		/// <summary>
		/// Returns null when there is no current Application or the key is absent; the caller's
		/// casts then pass null through.
		/// </summary>
		static object Resource(string key) =>
			Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

		static object Translate(string text) =>
			((IMarkupExtension)new TranslateResourceExtension { Text = text }).ProvideValue(null);
	}
}
