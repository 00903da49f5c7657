using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

public partial class RenameProductionRunProductionToProductionRunProcutionOrder : Microsoft.EntityFrameworkCore.Migrations.Migration
{
	/// <summary>
	/// EF Core creates migrations through reflection, so this public parameterless constructor must
	/// stay.
	/// </summary>
	public RenameProductionRunProductionToProductionRunProcutionOrder()
	{
	}
}
