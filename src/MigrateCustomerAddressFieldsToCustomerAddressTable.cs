/*
 * Moves customer addresses out of the Customer table's Address and Province columns into
 * CustomerAddress rows, then drops those columns. Downgrade re-adds the columns and copies values
 * back from CustomerAddress. The insert has to run before the drops, because it reads the columns
 * they remove.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class MigrateCustomerAddressFieldsToCustomerAddressTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Customers with a non-blank address and no CustomerAddress row yet get one, so no
            // address is lost when the columns are dropped.
            migrationBuilder.Sql(@"
INSERT INTO CustomerAddress (IdCustomer, Address, Province)
SELECT c.IdCustomer, c.Address, c.Province
FROM Customer c
WHERE NULLIF(LTRIM(RTRIM(c.Address)),'') IS NOT NULL
  AND NOT EXISTS (
    SELECT 1 FROM CustomerAddress ca
    WHERE ca.IdCustomer = c.IdCustomer
);
");

            // Runs after the copy above, so values that the insert skipped are no longer held
            // anywhere in Customer. The insert skips blank addresses and customers that already
            // had a CustomerAddress row.
            migrationBuilder.DropColumn(
                name: "Address",
                table: "Customer");

            migrationBuilder.DropColumn(
                name: "Province",
                table: "Customer");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so the column can be added to populated tables without a default;
            // customers with no CustomerAddress row stay NULL.
            migrationBuilder.AddColumn<string>(
                name: "Address",
                table: "Customer",
                type: "nvarchar(max)",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Province",
                table: "Customer",
                type: "nvarchar(max)",
                nullable: true);

            // An UPDATE ... FROM join takes one matching row per customer, and the join does not
            // fix which row is used when a customer has several CustomerAddress rows.
            migrationBuilder.Sql(@"
UPDATE c
SET c.Address = ca.Address, c.Province = ca.Province
FROM Customer c
JOIN CustomerAddress ca ON ca.IdCustomer = c.IdCustomer;
");
        }
    }
}
