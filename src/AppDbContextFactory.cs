using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data
{
    /// <summary>
    /// The EF Core tools' start: builds the context for SQL Server. The connection string is the
    /// one the tools are given with --connection; scripting needs none.
    /// </summary>
    public class AppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
    {
        /// <inheritdoc />
        public AppDbContext CreateDbContext(string[] args)
            => new(new DbContextOptionsBuilder<AppDbContext>().UseSqlServer().Options);
    }
}
