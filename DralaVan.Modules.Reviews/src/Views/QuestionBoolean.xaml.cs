/*
 * Records a yes/no answer when a radio button becomes checked, and sends it to the bound question
 * and to the nearest ancestor's review-details view model. Employee buttons are ignored when the
 * current user is the review's manager.
 */
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.ViewModels;

namespace DralaVan.Modules.Reviews.Views;

using Microsoft.Maui.Controls;

public partial class QuestionBoolean : ContentView
{
	public QuestionBoolean()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Unchecking also raises this event; only the newly checked button is acted on.
	/// </summary>
	private void BooleanQuestion_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
	{
		if (this.BindingContext is QuestionAndAnswers qna)
		{
			var radioButton = sender as RadioButton;
			if (radioButton != null && radioButton.IsChecked)
			{
				var parent = this.Parent as Element;
				if (parent == null) return;
				// Climbs the parent chain to the first review-details context; returns without
				// saving if none exists.
				while (!(parent.BindingContext is
					ReviewDetailsViewModel reviewDetailsViewModel))
				{
					parent = parent.Parent;
					if (parent == null)
					{
						return;
					}
				}
				var reviewDetailViewModel = (ReviewDetailsViewModel)parent.BindingContext;
				var radioButtonSelected = (string)radioButton.Content;
				var booleanQuestionType = (BooleanQuestionType) qna.Question;
				var item = new Item {Pk = qna.Question.Pk, Type = "boolean"};
				// If TrueText is "Yes", a checked "Yes" gives true and any other text gives false.
				var booleanAnswerType = new BooleanAnswerType
				{
					Item = item,
					BooleanAnswer = radioButtonSelected == booleanQuestionType.TrueText
				};
				if ((radioButton == EmployeeInputYes || radioButton == EmployeeInputNo)
						&& reviewDetailViewModel.ReviewNode.ManagerUser.Pk ==
						   reviewDetailViewModel.CurrentUser.Pk)
				{
					return;
				}
				qna.SetCurrentUserAnswer(booleanAnswerType);
				reviewDetailViewModel.HandleAnswerChange(booleanAnswerType);
			}
		}
	}
}
