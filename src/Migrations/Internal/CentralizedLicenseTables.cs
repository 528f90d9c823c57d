using Microsoft.EntityFrameworkCore.Migrations;
using MigrationBuilder = Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class CentralizedLicenseTables : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

            #region LicenceColumn in SystemSettingSections
            migrationBuilder.DropTable(
                name: "Licenses");

            migrationBuilder.DropTable(
                name: "LicenseSyncAudits");

            migrationBuilder.DropTable(
                name: "LicenseCodeCatalogs");

            migrationBuilder.AddColumn<string>(
                name: "LicenceError",
                table: "SystemSettingSections",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "LicenceKey",
                table: "SystemSettingSections",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "LicenceStatus",
                table: "SystemSettingSections",
                type: "boolean",
                nullable: false,
                defaultValue: false);
            #endregion LicenceColumn in SystemSettingSections

            #region SysProject in Project, ProjectMethod, ProjectMethodGroup and ProjectMethodBinding
            migrationBuilder.AddColumn<string>(
                name: "LicenseCode",
                table: "Projects",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "Status",
                table: "Projects",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "LicenceKey",
                table: "ProjectMethods",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "Status",
                table: "ProjectMethods",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "Status",
                table: "ProjectMethodGroup",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<string>(
                name: "LicenceKey",
                table: "ProjectMethodBindings",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "Status",
                table: "ProjectMethodBindings",
                type: "boolean",
                nullable: false,
                defaultValue: false);
            #endregion SysProject in Project, ProjectMethod, ProjectMethodGroup and ProjectMethodBinding
        }
    }
}
