using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts
{
    /// <summary>The back end's database context; these migrations are its SQL Server history.</summary>
    public class AppDbContext : DbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options)
            : base(options)
        {
        }
    }
}
