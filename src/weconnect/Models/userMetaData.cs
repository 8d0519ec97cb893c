using System.Web;
using System.ComponentModel.DataAnnotations;

namespace weconnect.Models
{
    /// <summary>
    /// Holds only the validation attributes that connectuser borrows through MetadataType; picture,
    /// dob and active carry no rules here.
    /// </summary>
    public class userMetaData
    {

        [Required(ErrorMessage="Must Enter User Name")]
        public string uname { get; set; }

        [Required(ErrorMessage = "Must Enter Password")]
        public string pwd { get; set; }

        [Required(ErrorMessage = "Must Enter Name")]
        public string fname { get; set; }

        [Required(ErrorMessage = "Must Enter City")]
        public string city { get; set; }

    }
}
