/*
 * Adds per-supplier product types to the schema and lets each Product point to one. Up creates the
 * SupplierProductType table with its key, supplier link and indexes first, because the Product
 * foreign key added at the end needs that table to exist. Down undoes the same steps in an order
 * where no remaining object blocks a drop.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250516011528_CreateSupplierProductTypeTable")]
    public partial class CreateSupplierProductTypeTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity annotation seeds the key at 1 and steps by 1, so the database assigns
            // IdSupplierProductType on insert.
            migrationBuilder.CreateTable(
                name: "SupplierProductType",
                columns: table => new
                {
                    IdSupplierProductType = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Name = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    IdSupplier = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SupplierProductType", x => x.IdSupplierProductType);
                    // With Restrict, deleting a Supplier fails while any of its product types
                    // remain.
                    table.ForeignKey(
                        name: "FK_SupplierProductType_Supplier_IdSupplier",
                        column: x => x.IdSupplier,
                        principalTable: "Supplier",
                        principalColumn: "IdSupplier",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductType_IdSupplier",
                table: "SupplierProductType",
                column: "IdSupplier");

            // This index is unique on the pair, so one supplier cannot have two types with the
            // same name, while different suppliers may share a name.
            migrationBuilder.CreateIndex(
                name: "IX_SupplierProductType_IdSupplier_Name",
                table: "SupplierProductType",
                columns: new[] { "IdSupplier", "Name" },
                unique: true);

            // The column is nullable so rows already in Product stay valid with no type, and no
            // default value is needed.
            migrationBuilder.AddColumn<int>(
                name: "IdSupplierProductType",
                table: "Product",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Product_IdSupplier_Name_IdSupplierProductType",
                table: "Product",
                columns: new[] { "IdSupplier", "Name", "IdSupplierProductType" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Product_IdSupplierProductType",
                table: "Product",
                column: "IdSupplierProductType");

            // With Restrict, deleting a product type fails while any Product still references it.
            migrationBuilder.AddForeignKey(
                name: "FK_Product_SupplierProductType_IdSupplierProductType",
                table: "Product",
                column: "IdSupplierProductType",
                principalTable: "SupplierProductType",
                principalColumn: "IdSupplierProductType",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key goes first because SQL Server will not drop a table that another
            // table's constraint still references.
            migrationBuilder.DropForeignKey(
                name: "FK_Product_SupplierProductType_IdSupplierProductType",
                table: "Product");

            migrationBuilder.DropTable(
                name: "SupplierProductType");

            // Both Product indexes are dropped before the column, since SQL Server refuses to drop
            // a column that an index depends on.
            migrationBuilder.DropIndex(
                name: "IX_Product_IdSupplier_Name_IdSupplierProductType",
                table: "Product");

            migrationBuilder.DropIndex(
                name: "IX_Product_IdSupplierProductType",
                table: "Product");

            migrationBuilder.DropColumn(
                name: "IdSupplierProductType",
                table: "Product");
        }
    }
}
