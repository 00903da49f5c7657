/*
 * An EF Core schema migration for AppDbContext on SQL Server. Up adds a required integer
 * OperationType column to the DocumentType table, and Down removes it again.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250602090000_AddOperationTypeToDocumentType")]
    public partial class AddOperationTypeToDocumentType : Migration
    {
        public AddOperationTypeToDocumentType()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so every existing row needs a value. The default of 0 fills
            // existing rows, without which SQL Server rejects the column on a non-empty table.
            migrationBuilder.AddColumn<int>(
                name: "OperationType",
                table: "DocumentType",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards the stored values. Running Up again sets every row back
            // to 0 rather than to its earlier value.
            migrationBuilder.DropColumn(
                name: "OperationType",
                table: "DocumentType");
        }
    }
}
