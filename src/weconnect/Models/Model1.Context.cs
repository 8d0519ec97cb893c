/*
 * Entity Framework context that exposes one DbSet per table and reads its connection from the
 * configuration entry named by the base constructor argument.
 */
namespace weconnect.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class Database1Entities2 : DbContext
    {
        public Database1Entities2()
            : base("name=Database1Entities2")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Code First model building is refused, so the model must come from the existing
            // mapping rather than from these classes.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<comment> comments { get; set; }
        public DbSet<connectadmin> connectadmins { get; set; }
        public DbSet<connectuser> connectusers { get; set; }
        public DbSet<express> expresses { get; set; }
        public DbSet<follower> followers { get; set; }
        public DbSet<following> followings { get; set; }
    }
}
