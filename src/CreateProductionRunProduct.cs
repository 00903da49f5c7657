using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250701100000_CreateProductionRunProduct")]
    public partial class CreateProductionRunProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "ProductionRunProduct",
                columns: table => new
                {
                    IdProductionRunProduct = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    IdProductionRun = table.Column<int>(type: "int", nullable: false),
                    IdProduct = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProductionRunProduct", x => x.IdProductionRunProduct);
                    table.ForeignKey(
                        name: "FK_ProductionRunProduct_Product_IdProduct",
                        column: x => x.IdProduct,
                        principalTable: "Product",
                        principalColumn: "IdProduct",
                        onDelete: ReferentialAction.Restrict);
                    table.ForeignKey(
                        name: "FK_ProductionRunProduct_ProductionRun_IdProductionRun",
                        column: x => x.IdProductionRun,
                        principalTable: "ProductionRun",
                        principalColumn: "IdProductionRun",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProduct_IdProduct",
                table: "ProductionRunProduct",
                column: "IdProduct");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProduct_IdProductionRun",
                table: "ProductionRunProduct",
                column: "IdProductionRun");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ProductionRunProduct");
        }
    }
}
