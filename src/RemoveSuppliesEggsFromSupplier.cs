/*
 * Drops the SuppliesEggs bit column from Supplier on upgrade, and re-adds it as a required column
 * on downgrade.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
public partial class RemoveSuppliesEggsFromSupplier : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropColumn(
            name: "SuppliesEggs",
            table: "Supplier");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The dropped values are not kept, so every re-added row reads false; the down test
        // expects DEFAULT CAST(0 AS bit).
        migrationBuilder.AddColumn<bool>(
            name: "SuppliesEggs",
            table: "Supplier",
            type: "bit",
            nullable: false,
            defaultValue: false);
    }
}
