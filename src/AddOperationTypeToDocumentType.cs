#nullable disable

using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class AddOperationTypeToDocumentType : Migration
    {
        /// <summary>
        /// Entity Framework Core creates migrations by reflection, so this public parameterless
        /// constructor must stay available.
        /// </summary>
        public AddOperationTypeToDocumentType()
        {
        }
    }
}
