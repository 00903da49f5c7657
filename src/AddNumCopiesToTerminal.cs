/*
 * Adds a required integer NumCopies column to the Terminal table on upgrade and removes it on
 * downgrade.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddNumCopiesToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing Terminal rows take the default of 1, which lets the column be NOT NULL
            // without a separate backfill step.
            migrationBuilder.AddColumn<int>(
                name: "NumCopies",
                table: "Terminal",
                type: "int",
                nullable: false,
                defaultValue: 1);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "NumCopies",
                table: "Terminal");
        }
    }
}
