using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using Shared.Data.DbContexts;
using Shared.Data.Enums.FunctionDeploymentModel;
using Shared.Data.Enums.FunctionKind;
using Shared.Data.Enums.HostnameType;
using Shared.Data.Enums.LogType;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateProductionRunProduct : Migration
    {
    }
}
