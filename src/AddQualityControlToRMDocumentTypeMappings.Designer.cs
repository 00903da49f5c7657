using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250521120000_AddQualityControlToRMDocumentTypeMappings")]
    partial class AddQualityControlToRMDocumentTypeMappings
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "10.0.15");

            modelBuilder.Entity("RMDocumentTypeMappings", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int");

                    b.Property<int>("QualityControl")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.ToTable("RMDocumentTypeMappings");
                });
        }
    }
}
