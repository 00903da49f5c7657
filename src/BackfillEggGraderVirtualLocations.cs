namespace Migrations.SqlServer.Data.Migrations;

using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using SqlKata;
using SqlKata.Compilers;
using SqlKata.Execution;

[DbContext(typeof(AppDbContext))]
[Migration("20251006154149_BackfillEggGraderVirtualLocations")]
public partial class BackfillEggGraderVirtualLocations : Migration
{
    /// <summary>
    /// Parameterless constructor so the migrations runtime can instantiate the migration by
    /// reflection.
    /// </summary>
    public BackfillEggGraderVirtualLocations() { }

    /// <summary>Apply the migration: insert virtual locations and set destination FKs.</summary>
    /// <param name="migrationBuilder">The migration builder.</param>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // These codes are spliced straight into the SQL text, so they must stay free of quote
        // characters.
        const string grading = "Grading";
        const string garbage = "GRG"; // Garbage
        const string cracked = "CRK"; // Cracked
        const string medium = "M";    // Medium
        const string small = "S";     // Small

        // 1) Insert virtual locations (distinct by Company+Code)
        // Only companies that already have at least one location row get virtual locations; the
        // GROUP BY yields one row per company and code.
        migrationBuilder.Sql($@"
INSERT INTO Lookup_Locations
    (Company, Building, Area, Section, Code, Name, IsVirtual, IsDeleted, CreatedBy, [CreatedDate])
SELECT g.Company,
       '{grading}', '{grading}', '{grading}', g.Code, g.Code,
       1, 0, 'migrations', SYSUTCDATETIME()
FROM (
    SELECT l.Company,
           v.Code
    FROM Lookup_Locations l
    CROSS APPLY (VALUES ('{garbage}'), ('{cracked}'), ('{medium}'), ('{small}')) AS v(Code)
    GROUP BY l.Company, v.Code
) AS g
WHERE NOT EXISTS (
    SELECT 1 FROM Lookup_Locations x
    WHERE x.Company = g.Company AND x.Code = g.Code
);
");

        // 2) Update DestinationLocationIdFK for migrated rows using virtual locations
        migrationBuilder.Sql($@"
UPDATE eg
SET eg.DestinationLocationIdFK =
    CASE
        WHEN NULLIF(LTRIM(RTRIM(eg.GradingTo_Garbage)),'') IS NOT NULL THEN (
            SELECT TOP (1) l.Id FROM Lookup_Locations l
            WHERE l.Company = eg.Company AND l.Code = '{garbage}'
        )
        WHEN NULLIF(LTRIM(RTRIM(eg.GradingTo_Cracked)),'') IS NOT NULL THEN (
            SELECT TOP (1) l.Id FROM Lookup_Locations l
            WHERE l.Company = eg.Company AND l.Code = '{cracked}'
        )
        WHEN NULLIF(LTRIM(RTRIM(eg.GradingTo_Medium)),'') IS NOT NULL THEN (
            SELECT TOP (1) l.Id FROM Lookup_Locations l
            WHERE l.Company = eg.Company AND l.Code = '{medium}'
        )
        WHEN NULLIF(LTRIM(RTRIM(eg.GradingTo_Small)),'') IS NOT NULL THEN (
            SELECT TOP (1) l.Id FROM Lookup_Locations l
            WHERE l.Company = eg.Company AND l.Code = '{small}'
        )
        ELSE eg.DestinationLocationIdFK
    END
FROM Bin_EggGraderSorts eg
WHERE eg.IsMigratedRecord = 1;
");
    }
}
