/*
 * Checks the SQL Server migrations without a live database. It tests that the EF Core tools find
 * every migration in the expected order, that each migration's up and down scripts contain chosen
 * statements, and that the full upgrade script parses as T-SQL. Each test builds its context
 * through AppDbContextFactory, the same entry point the tools use, and generates SQL through the
 * IMigrator service. Ids is the shared ordering, and Before derives each migration's predecessor
 * from it, so a script between neighbours covers exactly one migration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Migrations.SqlServer.Data;
using Xunit;

namespace Migrations.SqlServer.Tests
{
    public class MigrationTests
    {
        // The ids of shared/migrations.md, in the order EF Core must run them.
        private static readonly string[] Ids =
        [
            "20250408115302_MakeLocationIdNullableInTerminal",
            "20250409103452_AddPrinterTerminalIdFieldsToTerminal",
            "20250410093000_AddNumCopiesToTerminal",
            "20250414125947_FixCodeUniqueIndexInTerminalType",
            "20250516011528_CreateSupplierProductTypeTable",
            "20250516012805_RemoveSuppliesEggsFromSupplier",
            "20250516031027_AddBarcodeToProduct",
            "20250521113745_InsertQualityControlIntoDocumentStatusTable",
            "20250521120000_AddQualityControlToRMDocumentTypeMappings",
            "20250602090000_AddOperationTypeToDocumentType",
            "20250602100000_BackfillDocumentStatusChanges",
            "20250701090000_RenameProductionRunProductionToProductionRunProcutionOrder",
            "20250701100000_CreateProductionRunProduct",
            "20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable",
            "20251006154149_BackfillEggGraderVirtualLocations",
        ];

        /// <summary>
        /// GetMigrations lists the migrations found for this context sorted by id. This test
        /// therefore fails when Ids and the assembly differ in membership or in order.
        /// </summary>
        [Fact]
        public void ToolsFindEveryMigrationInOrder()
        {
            // The factory ignores args. A context built with UseSqlServer and no connection string
            // is enough to list migrations and generate scripts.
            using var context = new AppDbContextFactory().CreateDbContext([]);

            Assert.Equal(Ids, context.Database.GetMigrations());
        }

        /// <summary>
        /// Each row is a migration id followed by SQL fragments expected in its up script; params
        /// lets rows carry one to three fragments.
        /// </summary>
        [Theory]
        [InlineData("20250408115302_MakeLocationIdNullableInTerminal", "ALTER TABLE [Terminal] ALTER COLUMN [LocationId] int NULL;")]
        [InlineData("20250409103452_AddPrinterTerminalIdFieldsToTerminal", "ALTER TABLE [Terminal] ADD [PrinterId] nvarchar(max) NULL;", "ALTER TABLE [Terminal] ADD [TerminalId] nvarchar(max) NULL;")]
        [InlineData("20250410093000_AddNumCopiesToTerminal", "ALTER TABLE [Terminal] ADD [NumCopies] int NOT NULL DEFAULT 1;")]
        [InlineData("20250414125947_FixCodeUniqueIndexInTerminalType", "DROP INDEX [IX_TerminalType_Code] ON [TerminalType];", "CREATE UNIQUE INDEX [IX_TerminalType_Code] ON [TerminalType] ([Code])")]
        [InlineData("20250516011528_CreateSupplierProductTypeTable", "CREATE UNIQUE INDEX [IX_Product_IdSupplier_Name_IdSupplierProductType] ON [Product] ([IdSupplier], [Name], [IdSupplierProductType]);")]
        [InlineData("20250516012805_RemoveSuppliesEggsFromSupplier", "ALTER TABLE [Supplier] DROP COLUMN [SuppliesEggs];")]
        [InlineData("20250516031027_AddBarcodeToProduct", "ALTER TABLE [Product] ADD [Barcode] nvarchar(max) NULL;")]
        [InlineData("20250521113745_InsertQualityControlIntoDocumentStatusTable", "IF NOT EXISTS (SELECT 1 FROM [dbo].[DocumentStatus] WHERE [Code] = 'Completed')", "VALUES ((SELECT ISNULL(MAX([ID]), 0) + 1 FROM [dbo].[DocumentStatus]), 'Completed'")]
        [InlineData("20250521120000_AddQualityControlToRMDocumentTypeMappings", "ALTER TABLE [RMDocumentTypeMappings] ADD [QualityControl] int NOT NULL DEFAULT 1;", "UPDATE [RMDocumentTypeMappings] SET [QualityControl] = 1")]
        [InlineData("20250602090000_AddOperationTypeToDocumentType", "ALTER TABLE [DocumentType] ADD [OperationType] int NOT NULL DEFAULT 0;")]
        [InlineData("20250602100000_BackfillDocumentStatusChanges", "INSERT INTO DocumentStatusChanges (DocumentId, DocumentStatusId, ChangedDate)", "SELECT d.Id, d.DocumentStatusId, d.CreatedDate")]
        [InlineData("20250701090000_RenameProductionRunProductionToProductionRunProcutionOrder", "EXEC sp_rename N'[ProductionRunProduction]', N'ProductionRunProcutionOrder', 'OBJECT';")]
        [InlineData("20250701100000_CreateProductionRunProduct", "CONSTRAINT [FK_ProductionRunProduct_ProductionRun_IdProductionRun] FOREIGN KEY ([IdProductionRun]) REFERENCES [ProductionRun] ([IdProductionRun]) ON DELETE CASCADE", "CREATE INDEX [IX_ProductionRunProduct_IdProduct] ON [ProductionRunProduct] ([IdProduct]);")]
        [InlineData("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable", "SELECT c.IdCustomer, c.Address, c.Province", "ALTER TABLE [Customer] DROP COLUMN [Province];")]
        [InlineData("20251006154149_BackfillEggGraderVirtualLocations", "CROSS APPLY (VALUES ('GRG'), ('CRK'), ('M'), ('S')) AS v(Code)")]
        public void UpScriptHoldsKeyStatements(string id, params string[] statements)
        {
            // Scripting from the predecessor to this id yields only this migration's Up SQL. For
            // example, AddNumCopiesToTerminal scripts from AddPrinterTerminalIdFieldsToTerminal,
            // and the first id scripts from the empty database.
            var script = Script(Before(id), id);

            // Contains is an exact substring test, so fragments must match the generated brackets,
            // spacing and casing. Each fragment is checked on its own, not in sequence.
            Assert.All(statements, statement => Assert.Contains(statement, script));
        }

        /// <summary>
        /// Three ids from Ids have no down row: the DocumentStatus insert and the two backfill
        /// migrations.
        /// </summary>
        [Theory]
        [InlineData("20250408115302_MakeLocationIdNullableInTerminal", "ALTER TABLE [Terminal] ALTER COLUMN [LocationId] int NOT NULL;")]
        [InlineData("20250409103452_AddPrinterTerminalIdFieldsToTerminal", "ALTER TABLE [Terminal] DROP COLUMN [PrinterId];", "ALTER TABLE [Terminal] DROP COLUMN [TerminalId];")]
        [InlineData("20250410093000_AddNumCopiesToTerminal", "ALTER TABLE [Terminal] DROP COLUMN [NumCopies];")]
        [InlineData("20250414125947_FixCodeUniqueIndexInTerminalType", "CREATE INDEX [IX_TerminalType_Code] ON [TerminalType] ([Code]);")]
        [InlineData("20250516011528_CreateSupplierProductTypeTable", "DROP TABLE [SupplierProductType];", "ALTER TABLE [Product] DROP COLUMN [IdSupplierProductType];")]
        [InlineData("20250516012805_RemoveSuppliesEggsFromSupplier", "ALTER TABLE [Supplier] ADD [SuppliesEggs] bit NOT NULL DEFAULT CAST(0 AS bit);")]
        [InlineData("20250516031027_AddBarcodeToProduct", "ALTER TABLE [Product] DROP COLUMN [Barcode];")]
        [InlineData("20250521120000_AddQualityControlToRMDocumentTypeMappings", "ALTER TABLE [RMDocumentTypeMappings] DROP COLUMN [QualityControl];")]
        [InlineData("20250602090000_AddOperationTypeToDocumentType", "ALTER TABLE [DocumentType] DROP COLUMN [OperationType];")]
        [InlineData("20250701090000_RenameProductionRunProductionToProductionRunProcutionOrder", "EXEC sp_rename N'[ProductionRunProcutionOrder]', N'ProductionRunProduction', 'OBJECT';")]
        [InlineData("20250701100000_CreateProductionRunProduct", "DROP TABLE [ProductionRunProduct];")]
        [InlineData("20251002113153_MigrateCustomerAddressFieldsToCustomerAddressTable", "ALTER TABLE [Customer] ADD [Address] nvarchar(max) NULL;", "ALTER TABLE [Customer] ADD [Province] nvarchar(max) NULL;", "SET c.Address = ca.Address, c.Province = ca.Province")]
        public void DownScriptHoldsKeyStatements(string id, params string[] statements)
        {
            // With the arguments reversed, GenerateScript runs downward from this migration to its
            // predecessor, emitting this migration's Down SQL. For the first id the target is
            // InitialDatabase.
            var script = Script(id, Before(id));

            Assert.All(statements, statement => Assert.Contains(statement, script));
        }

        [Fact]
        public void WholeUpgradeScriptParsesAsTSql()
        {
            // Script() with no arguments covers the whole history from an empty database.
            // initialQuotedIdentifiers: true makes double-quoted names parse as identifiers.
            new TSql160Parser(initialQuotedIdentifiers: true).Parse(new StringReader(Script()), out var errors);

            // Only syntax errors are collected, so a reference to a missing table or column would
            // still pass.
            Assert.Empty(errors);
        }

        /// <summary>
        /// An index of 0 (the first id) and -1 (an id not in Ids) both fall to InitialDatabase. An
        /// unknown id therefore scripts from the empty database.
        /// </summary>
        private static string Before(string id)
            => Array.IndexOf(Ids, id) > 0 ? Ids[Array.IndexOf(Ids, id) - 1] : Migration.InitialDatabase;

        /// <summary>
        /// A null from means the empty database and a null to means the last migration.
        /// </summary>
        private static string Script(string? from = null, string? to = null)
        {
            // Each call gets a new context, disposed once the script string is built.
            using var context = new AppDbContextFactory().CreateDbContext([]);

            // Uses GenerateScript's default options.
            return context.GetService<IMigrator>().GenerateScript(from, to);
        }
    }
}
