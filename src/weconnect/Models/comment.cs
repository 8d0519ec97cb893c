/*
 * Entity holding only an integer Id key.
 */
namespace weconnect.Models
{
    using System;
    
    public class comment
    {
        public int Id { get; set; }
    }
}
