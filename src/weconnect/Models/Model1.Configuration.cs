/*
 * Registers SQLite's ADO.NET factory and its Entity Framework 6 provider services under one
 * invariant name, so contexts can open SQLite connections.
 */
namespace weconnect.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;
    
    public class Database1Configuration : DbConfiguration
    {
        public Database1Configuration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            // The EF6 provider services are fetched from SQLiteProviderFactory through GetService
            // rather than constructed directly.
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }
}
