/*
 * Groups a comment count with an optional list of Comment items; Counts is set separately and need
 * not equal the list's length.
 */
namespace DralaVan.Modules.Recognition.Models;

using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Reviews.Models;
using static DralaVan.Shared.Helpers.ChatHelper;
using static DralaVan.Shared.Helpers.DateTimeHelper;

public class PostComment : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
	public int Counts { get; set; }
	public List<Comment>? Comments { get; set; }
}
