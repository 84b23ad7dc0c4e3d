/*
 * Holds one comment as an observable display model, raising property-change notifications through
 * ObservableObject's SetProperty. Setting text refreshes a shortened display copy and a flag
 * saying it was shortened. Setting the photo URL refreshes an availability flag. Initials, their
 * color and the created time are computed on every read. The remaining flags are plain notifying
 * switches set by callers.
 */
namespace DralaVan.Modules.Recognition.Models;

using System;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Shared.Helpers;
using static DralaVan.Shared.Helpers.ChatHelper;
using static DralaVan.Shared.Helpers.DateTimeHelper;

public class Comment : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    public Guid Id { get; set; }
    public string _text;
    public string text
    {
        get
        {
            return _text;
        }
        set
        {
            // SetProperty must run before FormattedText is assigned, because the FormattedText
            // setter reads _text for its length check and substring; in the other order it would
            // measure the previous text.
            SetProperty(ref _text, value);
            FormattedText = _text;
        }
    }
    public string _formattedText;
    public string FormattedText
    {
        get
        {
            return _formattedText;
        }
        set
        {
            // The shortened result is built from _text, not from the incoming value. A
            // 450-character text becomes its first 300 characters plus "...", 303 in all, with the
            // flag true. A 120-character or null text is stored as passed, with the flag false.
            const int maxLength = 300;
            if (_text?.Length > maxLength)
            {
                //Truncate comment text to maxLength if > maxLength
                value = _text.Substring(0, 300) + "...";
                SetProperty(ref _formattedText, value);
                IsFormattedCommentTextVisible = true;
            }
            else
            {
                SetProperty(ref _formattedText, value);
                IsFormattedCommentTextVisible = false;
            }
        }
    }
    public bool _isFormattedCommentTextVisible = false;
    public bool IsFormattedCommentTextVisible
    {
        get
        {
            return _isFormattedCommentTextVisible;
        }
        set
        {
            SetProperty(ref _isFormattedCommentTextVisible, value);
        }
    }
	private string _createdBy;
	public string createdBy { get { return _createdBy; } set { SetProperty(ref _createdBy, value); } }
    public string createdByName { get; set; }
    /// <summary>
    /// Recomputed from createdByName on every read; NameInitialsColor in turn derives from these
    /// initials.
    /// </summary>
    public string NameInitials { get { return GetNameInitials(createdByName); } }
	public Color NameInitialsColor { get { return GetNameInitialsColor(NameInitials); } }
    public string? _createdByPhotoUrl;
    public string? createdByPhotoUrl
    {
        // A null or blank stored URL reads back as the placeholder name, so the getter never
        // returns an empty value; IsPhotoUrlAvailable, updated by the setter, tells whether a real
        // URL is behind it.
        get
        {
            if (string.IsNullOrWhiteSpace(_createdByPhotoUrl))
            {
                return "profile_loading_placeholder";
            }
            else
            {
                return _createdByPhotoUrl;
            }
        }

        set
        {
            SetProperty(ref _createdByPhotoUrl, value);
            IsPhotoUrlAvailable = !string.IsNullOrWhiteSpace(_createdByPhotoUrl);
        }
    }
    private bool _isPhotoUrlAvailable = false;

    public bool IsPhotoUrlAvailable
    {
        get
        {
            return _isPhotoUrlAvailable;
        }

        set
        {
            SetProperty(ref _isPhotoUrlAvailable, value);
        }
    }
    public DateTime createdOn { get; set; }
    public string FormattedCreatedTime { get { return DateTimeHelper.DateForEngage(createdOn, true); } }
    private bool _isRecognizeCommentDeleteVisible;
    public bool IsRecognizeCommentDeleteVisible
    {
        get
        {
            return _isRecognizeCommentDeleteVisible;
        }
        set
        {
            SetProperty(ref _isRecognizeCommentDeleteVisible, value);
        }
    }
    private bool _isCommentCreator;
    public bool IsCommentCreator
    {
        get
        {
            return _isCommentCreator;
        }
        set
        {
            SetProperty(ref _isCommentCreator, value);
        }
    }
    private bool _isCommentPostedJustNow;
    public bool IsCommentPostedJustNow
    {
        get
        {
            return _isCommentPostedJustNow;
        }
        set
        {
            SetProperty(ref _isCommentPostedJustNow, value);
        }
    }
}
