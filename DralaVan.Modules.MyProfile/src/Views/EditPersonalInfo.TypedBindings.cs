/*
 * Builds strongly typed MAUI bindings from the edit page to EditPersonalInfoViewModel, with one
 * factory per bound property, so view elements read and write the view model through delegates.
 * Every factory pairs a null-guarded getter and setter with a listener array from Listen, which
 * names the PropertyChanged event on the view model that should trigger a re-read. The bindings
 * share no state, and each call returns a new instance.
 */
using System.CodeDom.Compiler;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Maui.Core;
using System;
using Microsoft.Maui.Controls;
using DralaVan.Modules.MyProfile.ViewModels;
namespace DralaVan.Modules.MyProfile.Views
{
	public partial class EditPersonalInfo : ContentPage
	{
		/// <summary>
		/// Returns a single handler whose function yields the view model itself, so the binding
		/// watches that object's PropertyChanged and refreshes only when the event carries
		/// propertyName. Callers pass nameof, so renaming a property keeps the listener name in
		/// step.
		/// </summary>
		private static Tuple<Func<EditPersonalInfoViewModel, object>, string>[] Listen(string propertyName) =>
			new[] { Tuple.Create<Func<EditPersonalInfoViewModel, object>, string>(viewModel => viewModel, propertyName) };

		/// <summary>
		/// The getter returns (value, true) for a non-null source. For a null source it returns
		/// default, which is (null, false); the false flag means no value could be resolved, not
		/// that FirstName is null. The setter does nothing while the source is null.
		/// </summary>
		private static TypedBinding<EditPersonalInfoViewModel, string> FirstNameBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, string>(
				viewModel => viewModel != null ? (viewModel.FirstName, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.FirstName = value; },
				Listen(nameof(EditPersonalInfoViewModel.FirstName)));

		/// <summary>
		/// For bool properties the null-source default is (false, false); the false flag marks the
		/// binding as unresolved, not the false value.
		/// </summary>
		private static TypedBinding<EditPersonalInfoViewModel, bool> IsValidFirstNameBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, bool>(
				viewModel => viewModel != null ? (viewModel.IsValidFirstName, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.IsValidFirstName = value; },
				Listen(nameof(EditPersonalInfoViewModel.IsValidFirstName)));

		private static TypedBinding<EditPersonalInfoViewModel, string> FirstNameValidationMessageBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, string>(
				viewModel => viewModel != null ? (viewModel.FirstNameValidationMessage, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.FirstNameValidationMessage = value; },
				Listen(nameof(EditPersonalInfoViewModel.FirstNameValidationMessage)));

		private static TypedBinding<EditPersonalInfoViewModel, string> LegalFirstNameBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, string>(
				viewModel => viewModel != null ? (viewModel.LegalFirstName, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.LegalFirstName = value; },
				Listen(nameof(EditPersonalInfoViewModel.LegalFirstName)));

		private static TypedBinding<EditPersonalInfoViewModel, string> MiddleNameBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, string>(
				viewModel => viewModel != null ? (viewModel.MiddleName, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.MiddleName = value; },
				Listen(nameof(EditPersonalInfoViewModel.MiddleName)));

		private static TypedBinding<EditPersonalInfoViewModel, string> LastNameBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, string>(
				viewModel => viewModel != null ? (viewModel.LastName, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.LastName = value; },
				Listen(nameof(EditPersonalInfoViewModel.LastName)));

		private static TypedBinding<EditPersonalInfoViewModel, bool> IsValidLastNameBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, bool>(
				viewModel => viewModel != null ? (viewModel.IsValidLastName, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.IsValidLastName = value; },
				Listen(nameof(EditPersonalInfoViewModel.IsValidLastName)));

		private static TypedBinding<EditPersonalInfoViewModel, string> LastNameValidationMessageBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, string>(
				viewModel => viewModel != null ? (viewModel.LastNameValidationMessage, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.LastNameValidationMessage = value; },
				Listen(nameof(EditPersonalInfoViewModel.LastNameValidationMessage)));

		/// <summary>
		/// Unlike GoBackCommandBinding, this binding carries a setter, so a two-way target could
		/// replace SaveChangesCommand on the view model.
		/// </summary>
		private static TypedBinding<EditPersonalInfoViewModel, ICommand> SaveChangesCommandBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, ICommand>(
				viewModel => viewModel != null ? (viewModel.SaveChangesCommand, true) : default,
				(viewModel, value) => { if (viewModel != null) viewModel.SaveChangesCommand = value; },
				Listen(nameof(EditPersonalInfoViewModel.SaveChangesCommand)));

		/// <summary>
		/// A null setter makes this binding read-only: values flow from the view model to the view,
		/// and writes from the target are not passed back.
		/// </summary>
		private static TypedBinding<EditPersonalInfoViewModel, ICommand> GoBackCommandBinding() =>
			new TypedBinding<EditPersonalInfoViewModel, ICommand>(
				viewModel => viewModel != null ? (viewModel.GoBackCommand, true) : default,
				null,
				Listen(nameof(EditPersonalInfoViewModel.GoBackCommand)));
	}
}
