/*
 * Records a Likert answer when one of the question's radio buttons becomes checked, by climbing
 * the parent chain to the ReviewDetailsViewModel. It stores the answer on the bound question, then
 * passes it to that view model.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.ViewModels;

namespace DralaVan.Modules.Reviews.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QuestionLikert : ContentView
{
	public QuestionLikert()
	{
		InitializeComponent();
	}
	
	/// <summary>
	/// Runs on uncheck as well, but only the newly checked button passes the pattern match.
	/// </summary>
	private void LikertQuestion_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
	{
		if (this.BindingContext is QuestionAndAnswers questionAndAnswers &&
		    sender is RadioButton {IsChecked: true} radioButton)
		{
			Element parentElement = this.Parent;
			if (parentElement == null)
			{
				return;
			}
			// If no ancestor carries the view model, the selection is dropped without being
			// recorded.
			while (parentElement.BindingContext is not ReviewDetailsViewModel)
			{
				parentElement = parentElement.Parent;
				if (parentElement == null)
				{
					return;
				}
			}
			var vm = (ReviewDetailsViewModel)parentElement.BindingContext;
			
			// Each button is bound to an int-string pair, and its Key becomes the Likert value.
			KeyValuePair<int, string> selectedLabel = (KeyValuePair<int, string>)radioButton.BindingContext;
			var item = new Item
			{
				Pk = questionAndAnswers.Question.Pk,
				Type = "likert"
			};
			LikertAnswerType answer = new LikertAnswerType
			{
				Item = item,
				LikertAnswer = selectedLabel.Key
			};
			if (radioButton.StyleId == "EmployeeInput" &&
			    vm.ReviewNode.ManagerUser.Pk == vm.CurrentUser.Pk)
			{
				// Manager shouldn't be able to answer employee point of view
				return;
			}
			
			// The answer is set on the question before the view model hears of it.
			questionAndAnswers.SetCurrentUserAnswer(answer);
			vm.HandleAnswerChange(answer);
		}
	}
}
