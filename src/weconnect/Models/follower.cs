/*
 * Entity for one follower link, pairing ids uid and fid.
 */
namespace weconnect.Models
{
    using System;
    
    public class follower
    {
        public int Id { get; set; }
        public Nullable<int> uid { get; set; }
        public Nullable<int> fid { get; set; }
    
        public virtual connectuser connectuser { get; set; }
    }
}
