/*
 * Entity for a post, linked to its author through the nullable uid and owning a collection of
 * comments.
 */
namespace weconnect.Models
{
    using System;
    using System.Collections.Generic;
    
    public class express
    {
        public express()
        {
            this.comments = new HashSet<comment>();
        }
    
        public int Id { get; set; }
        public Nullable<int> uid { get; set; }
        public string exp { get; set; }
        /// <summary>
        /// Stored as text, not as a number.
        /// </summary>
        public string likes { get; set; }
    
        public virtual ICollection<comment> comments { get; set; }
        public virtual connectuser connectuser { get; set; }
    }
}
