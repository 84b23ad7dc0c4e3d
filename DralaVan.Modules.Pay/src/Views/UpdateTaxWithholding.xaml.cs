using System;
using DralaVan.Modules.Pay.ViewModels;
using FFImageLoading.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Pay.Views;

public partial class UpdateTaxWithholding : ContentPage
{
	private readonly UpdateTaxWithholdingViewModel _vm;

	/// <summary>
	/// The view model is passed in and becomes the binding context before InitializeComponent runs,
	/// so the XAML bindings resolve against it when they are created.
	/// </summary>
	public UpdateTaxWithholding(UpdateTaxWithholdingViewModel vm)
	{
		BindingContext = vm;
		_vm = vm;
		InitializeComponent();
	}

	private void ChangeFromDatePickerFocus(object sender, EventArgs e)
	{
		// Focus alone may not open the native dialog. Unfocusing first lets a second tap refocus
		// the picker, and PerformClick on the Android view then opens the picker.
		MainThread.BeginInvokeOnMainThread(() =>
		{
			if (datePicker.IsFocused) datePicker.Unfocus();
			datePicker.Focus();
#if ANDROID
			if (datePicker.Handler is Microsoft.Maui.Handlers.DatePickerHandler handler)
			{
				handler.PlatformView?.PerformClick();
			}
#endif
		});
	}

	private void ChangeOverrideDatePickerFocus(object sender, EventArgs e)
	{
		MainThread.BeginInvokeOnMainThread(() =>
		{
			if (overrideDatePicker.IsFocused) overrideDatePicker.Unfocus();
			overrideDatePicker.Focus();
#if ANDROID
			if (overrideDatePicker.Handler is Microsoft.Maui.Handlers.DatePickerHandler handler)
			{
				handler.PlatformView?.PerformClick();
			}
#endif
		});
	}

	public void SetFromDate(object sender, DateChangedEventArgs e)
	{
		_vm.EffectiveStartDate.Value = datePicker.Date;
		_vm.EffectiveStartDateFormated = datePicker.Date?.ToString("MM/dd/yyyy");
	}

	public void SetOverrideDate(object sender, DateChangedEventArgs e)
	{
		_vm.OverrideWithholdingDateFormatted = overrideDatePicker.Date?.ToString("MM/dd/yyyy");
	}

	private void RateUnfocused(object sender, FocusEventArgs e)
	{
		if (sender is Entry entry)
		{
			if (!string.IsNullOrWhiteSpace(entry?.Text))
			{
				// Validation always gets the bare number. An empty or whitespace entry is
				// validated as "0".
				_vm.ValidateError(entry?.StyleId!, entry.Text.Trim('%'));

				// Text that is not a number, such as "abc", is left as typed. For valid
				// text, "7.5" shows as "7.50%".
				if (decimal.TryParse(entry.Text.Trim('%'), out var rate))
					entry!.Text = $"{rate:#0.00}%";
			}
			else
			{
				_vm.ValidateError(entry?.StyleId!, "0");

				entry!.Text = $"{decimal.Zero}%";
			}
		}
	}

	private void Ratefocused(object sender, FocusEventArgs e)
	{
		if (sender is Entry entry)
		{
			if (!string.IsNullOrWhiteSpace(entry?.Text))
			{
				entry!.Text = entry.Text.Trim('%');
			}
		}
	}

	private void EntryUnfocused(object sender, FocusEventArgs e)
	{
		if (sender is Entry entry)
		{
			// Only these three StyleIds receive currency formatting. Any other entry that uses
			// this handler is left unchanged.
			if (entry?.StyleId == "entryQualifiedDependantCredit" || entry?.StyleId == "entryOtherDependantCredit" || entry?.StyleId == "entryAmount")
			{
				if (!string.IsNullOrWhiteSpace(entry?.Text))
				{
					_vm.ValidateError(entry?.StyleId!, entry.Text.Trim('$'));

					if (decimal.TryParse(entry.Text.Trim('$'), out var amount))
						entry!.Text = $"${amount:#0.00}";
				}
				else
				{
					_vm.ValidateError(entry?.StyleId!, "0");

					entry!.Text = $"${decimal.Zero:#0.00}";
				}
			}
		}
	}

	private void Entryfocused(object sender, FocusEventArgs e)
	{
		if (sender is Entry entry)
		{
			if (!string.IsNullOrWhiteSpace(entry?.Text))
			{
				// Strips the currency sign so the user edits the raw number. It is added back on
				// unfocus.
				entry!.Text = entry.Text.Trim('$');
			}
		}
	}

	private void DependantEntryUnfocused(object sender, FocusEventArgs e)
	{
		if (sender is Entry entry)
		{
			// Blank counts are skipped, so clearing the field leaves the credit as it was last
			// calculated.
			if (!string.IsNullOrWhiteSpace(entry?.Text))
			{
				_vm.UpdateDependantCredit(entry.Text, entry.StyleId);
			}
		}
	}
}
