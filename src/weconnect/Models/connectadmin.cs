/*
 * Admin account row matched on uname and pwd by adminDAL.verify.
 */
namespace weconnect.Models
{
    using System;
    
    public class connectadmin
    {
        public int Id { get; set; }
        public string uname { get; set; }
        public string pwd { get; set; }
    }
}
