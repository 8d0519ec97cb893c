/*
 * Contract for admin data access: credential check, user listing and deletion by id.
 */
using System.Collections.Generic;
using System.Web;

namespace weconnect.Models
{
    public interface IAdminDAL
    {
        bool verify(connectadmin obj);

        List<connectuser> showAll();
        void delete(int fid);
    }
}
