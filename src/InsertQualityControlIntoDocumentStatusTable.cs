#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250521113745_InsertQualityControlIntoDocumentStatusTable")]
    public partial class InsertQualityControlIntoDocumentStatusTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Code check lets this run more than once without adding a second row. The new ID
            // is one above the largest existing ID, or 1 on an empty table.
            migrationBuilder.Sql(@"
-- Nếu bản ghi 'Hoàn thành' chưa tồn tại thì thêm mới
IF NOT EXISTS (SELECT 1 FROM [dbo].[DocumentStatus] WHERE [Code] = 'Completed')
BEGIN
    INSERT INTO [dbo].[DocumentStatus] ([ID], [Code], [Name]) 
    VALUES ((SELECT ISNULL(MAX([ID]), 0) + 1 FROM [dbo].[DocumentStatus]), 'Completed', N'Hoàn thành');
END
GO
");
        }
    }
}
