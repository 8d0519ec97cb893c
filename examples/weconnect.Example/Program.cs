/*
 * Deletes weconnect.db and rebuilds its tables from the Database1.sql script copied beside the
 * program. Then it signs up two users, prints whether ann's login succeeds, looks up her Id,
 * stores two posts under it and prints them.
 */
using System;
using System.IO;
using weconnect.Models;

// A fresh database from the library's schema, in the working folder.
File.Delete("weconnect.db");
// The script is read from the build output folder, not the working folder, so Database1.sql must
// be copied there.
new Database1Entities2().Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Database1.sql")));

IUserDAL users = new userDAL();
users.signUp(new connectuser { fname = "Ann Lee", uname = "ann", pwd = "secret", city = "Oslo" });
users.signUp(new connectuser { fname = "Bob Ray", uname = "bob", pwd = "hunter2", city = "Rome" });
Console.WriteLine("ann logs in: " + users.verify(new connectuser { uname = "ann", pwd = "secret" }));

// Posts carry a numeric uid, so the user name is turned into its Id first.
int ann = users.returnId("ann");
users.post(new express { uid = ann, exp = "Hello, weconnect!" });
users.post(new express { uid = ann, exp = "Off to the lake." });
foreach (var p in users.getAllPosts(ann))
    Console.WriteLine("post " + p.Id + " by ann: " + p.exp);
