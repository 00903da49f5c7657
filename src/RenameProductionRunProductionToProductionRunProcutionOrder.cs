/*
 * Entity Framework Core migration for AppDbContext that renames one SQL Server table: Up moves it
 * to the new name and Down moves it back, so the two methods must stay mirror images.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250701090000_RenameProductionRunProductionToProductionRunProcutionOrder")]
public partial class RenameProductionRunProductionToProductionRunProcutionOrder : Migration
{
	public RenameProductionRunProductionToProductionRunProcutionOrder()
	{
	}

	/// <inheritdoc />
	protected override void Up(MigrationBuilder migrationBuilder)
	{
		// The rename keeps the table's existing rows instead of dropping and recreating it.
		migrationBuilder.RenameTable(
			name: "ProductionRunProduction",
			newName: "ProductionRunProcutionOrder");
	}

	/// <inheritdoc />
	protected override void Down(MigrationBuilder migrationBuilder)
	{
		// Both names must match Up's names exactly, character for character, including the
		// "ProductionRunProcutionOrder" spelling, or rolling back will not find the table.
		migrationBuilder.RenameTable(
			name: "ProductionRunProcutionOrder",
			newName: "ProductionRunProduction");
	}
}
