/*
 * Base type for people and teams in recognition lists. The read-only properties forward to four
 * virtual getters, so a GenericProfile reference reads the subclass's values. The base getters
 * throw NotImplementedException, so each subclass must override all four.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;

namespace DralaVan.Shared.Models.Recognition
{
    public class GenericProfile : ObservableObject
    {
        public virtual string GetName()
        {
            throw new NotImplementedException();
        }

        public virtual string GetId()
        {
            throw new NotImplementedException();
        }

        public virtual string GetPicture()
        {
            throw new NotImplementedException();
        }

        public virtual string GetInfo()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Calls GetPicture, so it throws on a type that does not override it; both null and empty
        /// count as no picture.
        /// </summary>
        public bool HasProfilePicture => !string.IsNullOrEmpty(GetPicture());
        public virtual bool IsTeam { get => false; }

        public string Info
        {
            get => GetInfo();
        }
        
        public string Picture
        {
            get => GetPicture();
        }
        
        public string Id
        {
            get => GetId();
        }
        
        public string Name
        {
            get => GetName();
        }
    }
}
