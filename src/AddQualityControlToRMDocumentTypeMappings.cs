/*
 * Entity Framework Core migration that adds a required integer QualityControl column to
 * RMDocumentTypeMappings, where Up creates the column and then sets it on the row keyed 1, and
 * Down removes it.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddQualityControlToRMDocumentTypeMappings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, the default of 1 gives every existing row a
            // value.
            migrationBuilder.AddColumn<int>(
                name: "QualityControl",
                table: "RMDocumentTypeMappings",
                type: "int",
                nullable: false,
                defaultValue: 1);

            migrationBuilder.UpdateData(
                table: "RMDocumentTypeMappings",
                keyColumn: "Id",
                keyValue: 1,
                column: "QualityControl",
                value: 1);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any stored QualityControl values.
            migrationBuilder.DropColumn(
                name: "QualityControl",
                table: "RMDocumentTypeMappings");
        }
    }
}
