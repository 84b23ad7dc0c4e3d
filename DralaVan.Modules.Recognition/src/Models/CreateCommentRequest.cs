/*
 * Carries a new comment's text and the Guid of its target post.
 */
using System;
namespace DralaVan.Modules.Recognition.Models
{
	public class CreateCommentRequest
	{
		public string CommentText { get; set; }
		public Guid PostId { get; set; }
	}
}
