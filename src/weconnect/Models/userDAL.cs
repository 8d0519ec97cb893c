/*
 * Implements the user operations against one shared context, so every method sees the same tracked
 * entities and each write ends with SaveChanges. Users are found by uname or Id, posts by Id or
 * uid, and the follow methods resolve link rows into user entities by looking up each fid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace weconnect.Models
{
    public class userDAL:IUserDAL
    {
        /// <summary>
        /// One context per instance, reused by every call, so entities loaded earlier stay tracked.
        /// </summary>
        Database1Entities2 dc = new Database1Entities2();
        
        public bool signUp(connectuser obj)
        {
            var q = dc.connectusers.Where(x => x.uname == obj.uname);
            // Adds only when no user has this uname; a duplicate name returns false and writes
            // nothing.
            if(q.Count()==0)
            {
            dc.connectusers.Add(obj);
            dc.SaveChanges();
            return true;
            }
            return false; 
        }

        public bool verify(connectuser obj)
        {
            // True only when one row matches both uname and pwd exactly as stored.
            var q = dc.connectusers.Where(x => x.uname == obj.uname).Where(x => x.pwd == obj.pwd);
            if (q.Count()!=0)
            {
                return true;
            }
            return false;
        }

        public void post(express p)
        {
            dc.expresses.Add(p);
            dc.SaveChanges();
        }
        
        public void deletepost(int id)
        {
            // First throws InvalidOperationException when no post has this id.
            var q = dc.expresses.First(x=>x.Id==id);
            dc.expresses.Remove(q);
            dc.SaveChanges();
        }

        public int returnId(string name)
        {
            // Throws InvalidOperationException when the name is unknown.
            var q = dc.connectusers.First(x => x.uname == name);
            return q.Id;
        }

        public void editProfile1(connectuser obj)
        {
            // Updates the tracked row in place; uname and active are left unchanged.
            var q = dc.connectusers.First(x => x.Id == obj.Id);
            q.fname = obj.fname;
            q.pwd = obj.pwd;
            q.picture = obj.picture;
            q.dob = obj.dob;
            q.city = obj.city;
            dc.SaveChanges();
            
        }

        // find the people that the user follow 
        public List<connectuser> following(int id)
        {
            // Selects the following rows whose uid is id; the join keeps only rows whose uid
            // matches an existing user.
            var followinglist = from u in dc.connectusers
                                join f in dc.followings on u.Id equals f.uid
                                where f.uid == id 
                                select f;
            List<connectuser> users = new List<connectuser>();
            
            foreach (var f in followinglist)
            {
                // Each row's fid is resolved to its user; First throws if no user has that id.
                users.Add(dc.connectusers.First(x => x.Id == f.fid));
            }
            return users;
        }

        public void unfollow(int uid, int fid)
        {
            var f = dc.followings.Where(x => x.uid == uid).Where(x => x.fid == fid);
            // Removes every matching row, so duplicate links are cleared too; with no match
            // nothing is removed.
            foreach(var child in f)
            {
                dc.followings.Remove(child);
            }
            dc.SaveChanges();
        }

        public List<connectuser> followers(int id)
        {
            // Same shape as following, over the followers table: rows whose uid is id, resolved
            // through fid.
            var followerlist = from u in dc.connectusers
                               join f in dc.followers on u.Id equals f.uid
                               where f.uid == id
                               select f;

            List<connectuser> users = new List<connectuser>();

            foreach (var f in followerlist)
            {
                users.Add(dc.connectusers.First(x => x.Id == f.fid));
            }
            return users;
        }

        public string returnHint(int id)
        {
            var q = dc.connectusers.Where(x => x.Id == id);
            string hint = null;
            // Returns the picture of the user with this id, or null when no such user exists.
            foreach(var child in q)
            {
                hint = child.picture;
            }
            return hint;
       }

        public bool checkUserName(connectuser obj)
        {
            var q = dc.connectusers.Where(x => x.uname == obj.uname);
            // True means the name is still free, the reverse of what signUp tests before
            // inserting.
            if (q.Count() == 0)
            {
                return true;
            }
            return false;
        }

        public List<express> getAllPosts(int id)
        {
            List<express> posts = new List<express>();
            var q = dc.expresses.Where(x => x.uid == id);
            // Copies the query results into a list, which is empty when the user has no posts.
            foreach (var child in q)
            {
                posts.Add(child);
            }

            return posts;
        }

        public string searchName(connectuser obj)
        {
            var q = dc.connectusers.Where(x => x.uname == obj.uname);
            var q2 = dc.connectusers.FirstOrDefault(x => x.uname == obj.uname);
            if (q.Count() != 0)
            {
                return q2.uname;
            }

            // When the name is not found, the passed object's uname is set to null as well as
            // returned.
            obj.uname = null;
            return obj.uname;
        }
    }
}
