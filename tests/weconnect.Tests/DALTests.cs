/*
 * xUnit tests for userDAL and adminDAL against a freshly rebuilt database. xUnit builds a new
 * class instance per test, so each test starts with empty tables. Results are often read through a
 * new context or DAL, which checks stored rows rather than entities one context already tracks.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using weconnect.Models;
using Xunit;

public class DALTests
{
    Database1Entities2 dc = new Database1Entities2();

    public DALTests()
    {
        // File.Delete does nothing when the file is absent, so the first run also works.
        File.Delete("weconnect.db");
        dc.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database1.sql")));
    }

    /// <summary>
    /// City is always filled because an empty one fails validation.
    /// </summary>
    static connectuser User(string uname, string pwd = "pw") =>
        new connectuser { uname = uname, pwd = pwd, fname = "F " + uname, city = "Oslo" };

    static string[] Names(IEnumerable<connectuser> users) => users.Select(x => x.uname).ToArray();

    [Fact]
    public void SignUpAddsUserRefusesTakenNameAndValidates()
    {
        var dal = new userDAL();
        Assert.True(dal.signUp(User("ann")));
        // A taken user name returns false instead of throwing.
        Assert.False(dal.signUp(User("ann", "other")));
        var noCity = User("bob");
        noCity.city = "";
        var e = Assert.Throws<DbEntityValidationException>(() => dal.signUp(noCity));
        // An empty city throws DbEntityValidationException carrying exactly one error, "Must Enter
        // City".
        Assert.Equal("Must Enter City", e.EntityValidationErrors.Single().ValidationErrors.Single().ErrorMessage);
        Assert.Equal(new[] { "ann" }, Names(new Database1Entities2().connectusers));
    }

    [Fact]
    public void LogInCheckUserNameAndSearch()
    {
        var dal = new userDAL();
        dal.signUp(User("ann", "secret"));
        Assert.True(dal.verify(User("ann", "secret")));
        Assert.False(dal.verify(User("ann", "wrong")));
        // checkUserName returns true only when the name is free.
        Assert.False(dal.checkUserName(User("ann")));
        Assert.True(dal.checkUserName(User("bob")));
        // searchName returns the stored name, or null when none matches.
        Assert.Equal("ann", dal.searchName(User("ann")));
        Assert.Null(dal.searchName(User("bob")));
    }

    [Fact]
    public void ReturnIdHintAndEditProfile()
    {
        var dal = new userDAL();
        dal.signUp(User("ann"));
        dal.signUp(User("bob"));
        int bob = dal.returnId("bob");
        // uname is left out, yet the test expects it to stay "bob".
        dal.editProfile1(new connectuser { Id = bob, fname = "Bob Ray", pwd = "new", picture = "my dog", dob = "1990-01-02", city = "Rome" });
        // The hint returned is the picture value.
        Assert.Equal("my dog", new userDAL().returnHint(bob));
        Assert.Null(dal.returnHint(999));
        var saved = new Database1Entities2().connectusers.Single(x => x.Id == bob);
        Assert.Equal(("bob", "Bob Ray", "new", "1990-01-02", "Rome"), (saved.uname, saved.fname, saved.pwd, saved.dob, saved.city));
        // A fresh database numbers users from 1 in sign-up order, so ann is 1 and bob is 2.
        Assert.Equal((1, 2), (dal.returnId("ann"), bob));
    }

    [Fact]
    public void PostListAndDeletePosts()
    {
        var dal = new userDAL();
        // No users exist here, so posts are stored without a matching user row.
        dal.post(new express { uid = 1, exp = "first" });
        dal.post(new express { uid = 1, exp = "second" });
        dal.post(new express { uid = 2, exp = "other" });
        var posts = new userDAL().getAllPosts(1);
        // Posts come back in insertion order.
        Assert.Equal(new[] { "first", "second" }, posts.Select(x => x.exp).ToArray());
        dal.deletepost(posts[0].Id);
        Assert.Equal(new[] { "second" }, new userDAL().getAllPosts(1).Select(x => x.exp).ToArray());
    }

    [Fact]
    public void FollowingFollowersAndUnfollow()
    {
        var dal = new userDAL();
        foreach (var n in new[] { "ann", "bob", "cy" }) dal.signUp(User(n));
        // Rows are keyed by uid, and fid names the followed user, so following(1) yields bob and
        // cy.
        dc.followings.Add(new following { uid = 1, fid = 2 });
        dc.followings.Add(new following { uid = 1, fid = 3 });
        dc.followings.Add(new following { uid = 2, fid = 3 });
        // followers(3) reads rows whose uid is 3 and returns the user in fid, ann.
        dc.followers.Add(new follower { uid = 3, fid = 1 });
        dc.SaveChanges();
        Assert.Equal(new[] { "bob", "cy" }, Names(dal.following(1)));
        Assert.Equal(new[] { "ann" }, Names(dal.followers(3)));
        dal.unfollow(1, 2);
        Assert.Equal(new[] { "cy" }, Names(new userDAL().following(1)));
    }

    [Fact]
    public void AdminLogsInListsAndDeletesUsers()
    {
        dc.connectadmins.Add(new connectadmin { uname = "root", pwd = "admin" });
        dc.connectusers.Add(User("ann"));
        dc.connectusers.Add(User("bob"));
        // Both rows point at ann through fid, so deleting ann (Id 1) leaves bob with no following
        // or followers.
        dc.followings.Add(new following { uid = 2, fid = 1 });
        dc.followers.Add(new follower { uid = 2, fid = 1 });
        dc.SaveChanges();
        var dal = new adminDAL();
        Assert.True(dal.verify(new connectadmin { uname = "root", pwd = "admin" }));
        Assert.False(dal.verify(new connectadmin { uname = "root", pwd = "nope" }));
        Assert.Equal(new[] { "ann", "bob" }, Names(dal.showAll()));
        // showAll()[0] is ann, the first user inserted.
        dal.delete(dal.showAll()[0].Id);
        Assert.Equal(new[] { "bob" }, Names(new adminDAL().showAll()));
        Assert.Empty(new userDAL().following(2).Concat(new userDAL().followers(2)));
    }
}
