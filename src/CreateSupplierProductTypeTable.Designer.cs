using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    partial class CreateSupplierProductTypeTable
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "10.0.15");
        }
    }
}
