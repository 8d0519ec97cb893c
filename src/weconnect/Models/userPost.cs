using System.Collections.Generic;
using System.Web;

namespace weconnect.Models
{
    /// <summary>
    /// Bundles one user with a list of posts in a single object.
    /// </summary>
    public class userPost
    {
        public connectuser user { get; set; }
        public List<express> posts { get; set; }

    }
}
