/*
 * Base item for selectable dropdown lists. Selection state and the profile picture URL go through
 * SetProperty so they can notify bindings, while Name, Id and Color are plain properties.
 */
using System;

namespace DralaVan.Modules.Schedule.Models
{
    public class DropdownModel : PropertyChangedNotifier
    {
        bool _isSelected;
        string _profilePicture;
        public bool IsSelected
        {
            get => _isSelected;
            // Uses the base class's SetProperty, unlike Name, Id and Color, which raise no
            // notification when they change.
            set => SetProperty(ref _isSelected, value);
        }
        /// <summary>
        /// Can only set the selection to true; to clear it, assign IsSelected directly.
        /// </summary>
        public void Select()
        {
            IsSelected = true;
        }
        
        public string Name { get; set; }
        public Guid Id { get; set; }
        
        public string ProfilePictureURL
        {
            get
            {
                return _profilePicture;
            }
            set
            {
                SetProperty(ref _profilePicture, value);
            }
        }

        public string Color { get; set; }
    }
}
