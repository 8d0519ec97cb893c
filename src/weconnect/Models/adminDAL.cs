/*
 * Handles admin work through one context that lives as long as each adminDAL instance: checking
 * admin credentials, listing every user, and deleting a user together with follow rows pointing at
 * them.
 */
using System.Collections.Generic;
using System.Linq;

namespace weconnect.Models
{
    public class adminDAL:IAdminDAL
    {
        Database1Entities2 dc = new Database1Entities2();

        public bool verify(connectadmin obj)
        {
            // Both filters become one query, so any row matching the name and password makes the
            // result true, duplicates included.
            var q = dc.connectadmins.Where(x => x.uname == obj.uname).Where(x => x.pwd == obj.pwd);
            if (q.Count()!=0)
            {
                return true;
            }
            return false;
        }

        public List<connectuser> showAll()
        {
            return dc.connectusers.ToList();
        }

        public void delete(int fid)
        {
            // First throws InvalidOperationException when no user has this Id, so nothing is
            // removed.
            var q = dc.connectusers.First(x => x.Id == fid);
            dc.connectusers.Remove(q);
            // Only rows whose fid is the deleted Id are removed.
            dc.followings.RemoveRange(dc.followings.Where(x => x.fid == fid));
            dc.followers.RemoveRange(dc.followers.Where(x => x.fid == fid));
            // One SaveChanges commits the user and follow-row removals together.
            dc.SaveChanges();
        }
    }
}
