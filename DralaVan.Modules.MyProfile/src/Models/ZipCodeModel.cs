/*
 * Details for one ZIP code: city, state, area code, county data and a preferred marker, with an id
 * and a modification date.
 */
using System;

namespace DralaVan.Modules.MyProfile.Models
{
    public class ZipCodeModel
    {
        /// <summary>
        /// Every member is virtual, so a subclass may override any of them.
        /// </summary>
        public virtual string City { get; set; }
        public virtual string State { get; set; }
        public virtual string Zip { get; set; }
        public virtual string AreaCode { get; set; }
        public virtual string CountyFips { get; set; }
        public virtual string CountyName { get; set; }
        public virtual string Preferred { get; set; }
        public virtual int? ZallariaEdit { get; set; }
        public virtual int Id { get; set; }
        public virtual DateTime? DateModified { get; set; }
        public virtual string CountyNumber { get; set; }
    }

}
