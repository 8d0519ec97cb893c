/*
 * Contract for the user-side data operations: sign-up and login checks, posting and deleting,
 * profile edits, follow lists, and lookups by user name or id.
 */
using System.Collections.Generic;
using System.Web;

namespace weconnect.Models
{
    public interface IUserDAL
    {

        bool signUp(connectuser obj);
        bool verify(connectuser obj);
        void post(express p);
        void deletepost(int id);
        int returnId(string name);
        void editProfile1(connectuser obj);
        List<connectuser> following(int id);
        void unfollow(int uid,int fid);
        List<connectuser> followers(int id);
        string returnHint(int id);
        bool checkUserName(connectuser obj);
        List<express> getAllPosts(int id);
        string searchName(connectuser obj);
    }
}
