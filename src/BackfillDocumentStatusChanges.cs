using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using SqlKata.Execution;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
	/// <inheritdoc />
	[DbContext(typeof(AppDbContext))]
	[Migration("20250602100000_BackfillDocumentStatusChanges")]
	public partial class BackfillDocumentStatusChanges : Migration
	{
		/// <summary>
		/// EF Core creates migrations by reflection, needing a public parameterless constructor.
		/// </summary>
		public BackfillDocumentStatusChanges()
		{
		}

		/// <inheritdoc />
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// Every document without a status change yet gets one: its current status, dated when
			// the document was created.
			migrationBuilder.Sql(@"
INSERT INTO DocumentStatusChanges (DocumentId, DocumentStatusId, ChangedDate)
SELECT d.Id, d.DocumentStatusId, d.CreatedDate
FROM Document d
WHERE NOT EXISTS (
    SELECT 1 FROM DocumentStatusChanges c
    WHERE c.DocumentId = d.Id
);
");
		}
	}
}
