using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
	/// <inheritdoc />
	public partial class BackfillDocumentStatusChanges : Migration
	{
		/// <summary>
		/// EF Core creates migrations by reflection, needing a public parameterless constructor.
		/// </summary>
		public BackfillDocumentStatusChanges()
		{
		}
	}
}
