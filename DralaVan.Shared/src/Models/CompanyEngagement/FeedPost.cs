/*
 * A bindable model of one engagement feed post. Generated observable properties hold its display
 * state, and hand-written setters derive flags as values arrive. Setting PostTypeId sorts the post
 * into recognition (3), celebration (4 or 5) or regular (1, 2, 6). CreatedByPhotoUrl and
 * ModifiedOnUtc set the photo and edited flags. Several getters recompute from other members on
 * every read. Assignment order matters: FormattedText reads Text, and CreatedByPhotoUrl reads the
 * company-news flag that only the IsCompanyNews getter refreshes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json.Linq;

namespace DralaVan.Shared.Models.CompanyEngagement
{
    public partial class FeedPost : ObservableObject
    {
        /// <summary>
        /// Each marked field gets a generated public property that raises change notifications, so
        /// bindings update when it is assigned.
        /// </summary>
        [ObservableProperty]
        public string _title;

        [ObservableProperty]
        public string _text;

        [ObservableProperty]
        public bool _isFormattedPostTextVisible;

        [ObservableProperty]
        private int _commentCount;

        [ObservableProperty]
        private string _formattedCommentCountText;

        [ObservableProperty]
        private int _reactionsCount;

        [ObservableProperty]
        private string _selectedReaction;

        [ObservableProperty]
        private UserReaction _userReaction;

        [ObservableProperty]
        private bool _isRecognitionPost;

        [ObservableProperty]
        private bool _isCelebrationPost;

        [ObservableProperty]
        private bool _isRegularPost;

        [ObservableProperty]
        public string _createdByName;

        [ObservableProperty]
        private bool _isPhotoUrlAvailable;

        [ObservableProperty]
        private List<AllowedReactionType> _allowedReactionTypes;

        [ObservableProperty]
        private List<AllowedReactionType> _reactedReactions;

        [ObservableProperty]
        private string _createdBy;

        [ObservableProperty]
        private bool _isPostCreator;

        [ObservableProperty]
        public bool _editiedFlag;

        [ObservableProperty]
        public bool _isReactionSelectionVisible;

        [ObservableProperty]
        private bool _isAdmin;

        [ObservableProperty]
        private bool _isReactionsvisible;

        [ObservableProperty]
        private bool _isCommentCountvisible;
        [ObservableProperty]
        private bool _isReactionCountvisible;
        [ObservableProperty]
        private string _formattedReactionsCountText;

        [ObservableProperty]
        private bool _isCommentEditFocus;

        [ObservableProperty]
        private bool _isFlaggedByUser;

        [ObservableProperty]
        private bool _shouldRefresh;

        public string Image { get; set; }

        public Guid FeedId { get; set; }

        public Guid PostId { get; set; }

        public string CompanyNewsId { get; set; }

        public Attachment AttachmentInfo { get; set; }

        public bool IsPinned { get; set; }

        public Permissions permissions { get; set; }

        /// <summary>
        /// When Text is longer than 115 characters, the setter discards the incoming value. It
        /// stores the first 115 characters plus "..." (118 in all) and shows the formatted-text
        /// flag. Otherwise it stores the value as given and hides the flag.
        /// </summary>
        public string FormattedText
        {
            get => _formattedText;
            set
            {
                if(Text?.Length > 115)
                {
                    value = Text.Substring(0, 115) + "...";
                    SetProperty(ref _formattedText, value, nameof(FormattedText));
                    IsFormattedPostTextVisible = true;
                }
                else
                {
                    SetProperty(ref _formattedText, value, nameof(FormattedText));
                    IsFormattedPostTextVisible = false;
                }
            }
        }

        /// <summary>
        /// Setting the type refreshes all three category flags together. For example, 6 sets
        /// IsRegularPost, and GroupPost also reports true. Values outside 1 to 6 leave all three
        /// flags false.
        /// </summary>
        public int PostTypeId
        {
            get => _postTypeId;
            set
            {
                SetProperty(ref _postTypeId, value, nameof(PostTypeId));
                IsRecognitionPost = _postTypeId == 3;
                IsCelebrationPost = _postTypeId == 4 || _postTypeId == 5;
                IsRegularPost = _postTypeId == 1 || _postTypeId == 2 || _postTypeId == 6;
            }
        }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Each read stores PostTypeId == 2 into _isCompanyNews as well as returning it. The setter
        /// ignores its value and only clears IsPhotoUrlAvailable when that cached flag is already
        /// true.
        /// </summary>
        public bool IsCompanyNews
        {
            get => _isCompanyNews = PostTypeId == 2;
            set
            {
                if (_isCompanyNews)
                    IsPhotoUrlAvailable = false;
            }
        }

        public bool GroupPost
        {
            get
            {
               return PostTypeId == 6;
            }
        }

        public string GroupName { get; set; }

        public string FormattedCreatedTime => Helpers.DateTimeHelper.DateForEngage(CreatedOn, false);

        public string NameInitials => Helpers.ChatHelper.GetNameInitials(CreatedByName);

        public List<PostComment> PostComments { get; set; }

        public Color NameInitialsColor => Helpers.ChatHelper.GetNameInitialsColor(NameInitials);

        public List<Reactions> ReactionCounts { get; set; }

        public List<PostAttachment> PostAttachments { get; set; }

        public List<PostAttachment> PostImages { get; set; }

        public PostAttachment FeedImage { get; set; }

        public dynamic AdditionalDetails { get; set; }

        /// <summary>
        /// Celebration and recognition details are converted from AdditionalDetails on every read,
        /// so each access yields a new object. They are null when the post is of another type or
        /// has no details.
        /// </summary>
        public CelebrationsPostAdditionalDetails CelebrationAdditionalDetails => IsCelebrationPost && AdditionalDetails != null ? AdditionalDetails.ToObject<CelebrationsPostAdditionalDetails>() : null;

        public RecognitionPostAdditionalDetails RecognitionAdditionalDetails => IsRecognitionPost && AdditionalDetails != null ? AdditionalDetails.ToObject<RecognitionPostAdditionalDetails>() : null;

        /// <summary>
        /// A blank stored URL reads back as the placeholder image name. The availability flag is
        /// updated only while the cached company-news flag is false, so company news keeps it as
        /// last set.
        /// </summary>
        public string CreatedByPhotoUrl
        {
            get => string.IsNullOrWhiteSpace(_createdByPhotoUrl) ? "profile_loading_placeholder" : _createdByPhotoUrl;
            set
            {
                SetProperty(ref _createdByPhotoUrl, value, nameof(CreatedByPhotoUrl));
                if (!_isCompanyNews)
                    IsPhotoUrlAvailable = string.IsNullOrWhiteSpace(_createdByPhotoUrl) ? false : true;
            }
        }

        /// <summary>
        /// Any non-null timestamp marks the post as edited, and null clears the mark. EditedText
        /// follows that flag.
        /// </summary>
        public DateTime? ModifiedOnUtc
        {
            get => _modifiedOnUtc;
            set
            {
                SetProperty(ref _modifiedOnUtc, value, nameof(ModifiedOnUtc));
                EditiedFlag=_modifiedOnUtc.HasValue ? true:false;               
            }
               
   
        }

        public bool IsReactingOrCommentingEnabled => IsReactingEnabled || IsCommentingEnabled;
        /// <summary>
        /// The getter rebuilds the text from EditiedFlag on every read. It gives the localized
        /// "Edited" resource or an empty string, so a value set through the setter holds only until
        /// the next read.
        /// </summary>
        public string EditedText
        {
            get
            {
                _editedText = EditiedFlag ? Helpers.ResourceHelper.GetText("Edited") : string.Empty;
                return _editedText; 
            }
            set => SetProperty(ref _editedText, value, nameof(EditedText));
        }

        public string ModifiedBy { get; set; }

        public bool IsReactingEnabled { get; set; }

        public bool IsCommentingEnabled { get; set; }

        public Guid UpcomingEventId { get; set; }

        /// <summary>
        /// The group name gets a bullet prefix only for group posts (type 6). For example,
        /// GroupName "Sales" gives " • Sales". Each read recomputes the text over any value the
        /// setter stored.
        /// </summary>
        public string FormatedGroupName 
        { 
            get
            {
                _formatedGroupName =!string.IsNullOrEmpty(GroupName) && PostTypeId == 6 ? string.Format("{0}{1}", " • ", GroupName) : string.Empty;
                return _formatedGroupName;
            }
            set => SetProperty(ref _formatedGroupName, value, nameof(FormatedGroupName));
        }
        bool isActionMenuHidden;
        /// <summary>
        /// The getter hides the action menu only for company news when the viewer is neither an
        /// admin nor the creator.
        /// </summary>
        public bool IsActionMenuHidden
        {
            get
            {
                return !IsAdmin && !IsPostCreator && IsCompanyNews;
            }
            set => SetProperty(ref isActionMenuHidden, value, nameof(IsActionMenuHidden));
        }

        /// <summary>
        /// Backing fields for the hand-written properties above, which call SetProperty directly
        /// instead of using generated properties.
        /// </summary>
        private int _postTypeId;
        private bool _isCompanyNews;
        private string _createdByPhotoUrl;
        private DateTime? _modifiedOnUtc;
        private string _editedText;    
        public string _formattedText;
        private string _formatedGroupName;
    }
}
