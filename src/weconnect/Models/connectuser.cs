/*
 * Entity for a user row, holding profile fields and navigation collections to that user's
 * follower, following and post rows.
 */
namespace weconnect.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Pulls the Required attributes declared on userMetaData onto the same-named properties here,
    /// so validation applies to this class.
    /// </summary>
    [MetadataType(typeof(userMetaData))]
    public class connectuser
    {
        /// <summary>
        /// New users start with empty collections, so adding related rows works without null
        /// checks.
        /// </summary>
        public connectuser()
        {
            this.followers = new HashSet<follower>();
            this.followings = new HashSet<following>();
            this.expresses = new HashSet<express>();
        }
    
        public int Id { get; set; }
        public string fname { get; set; }
        public string uname { get; set; }
        public string pwd { get; set; }
        public string picture { get; set; }
        public string dob { get; set; }
        public string city { get; set; }
        public string active { get; set; }
    
        /// <summary>
        /// Virtual so Entity Framework can substitute lazy-loading proxies for these collections.
        /// </summary>
        public virtual ICollection<follower> followers { get; set; }
        public virtual ICollection<following> followings { get; set; }
        public virtual ICollection<express> expresses { get; set; }
    }
}
