/*
 * Moves license data out of per-row columns and into dedicated tables in the PostgreSQL schema. Up
 * drops ten license and status columns spread over five existing tables. It then creates a code
 * catalog, a sync audit log and a Licenses table that points to the catalog through a foreign key.
 * Down reverses this: it drops the three new tables, dependent table first, and re-adds the old
 * columns. The re-added columns come back empty, so values removed by Up are not restored.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using MigrationBuilder = Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260609100000_CentralizedLicenseTables")]
    public partial class CentralizedLicenseTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping a column discards its stored values; a later Down only recreates the
            // column, filling it with null or false.
            migrationBuilder.DropColumn(
                name: "LicenceError",
                table: "SystemSettingSections");

            migrationBuilder.DropColumn(
                name: "LicenceKey",
                table: "SystemSettingSections");

            migrationBuilder.DropColumn(
                name: "LicenceStatus",
                table: "SystemSettingSections");

            // Projects loses both its license code text and its boolean Status, which leaves no
            // per-project license state outside the new Licenses table.
            migrationBuilder.DropColumn(
                name: "LicenseCode",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "Status",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "LicenceKey",
                table: "ProjectMethods");

            migrationBuilder.DropColumn(
                name: "Status",
                table: "ProjectMethods");

            // ProjectMethodGroup loses only Status; unlike its sibling tables it had no LicenceKey
            // column to drop.
            migrationBuilder.DropColumn(
                name: "Status",
                table: "ProjectMethodGroup");

            migrationBuilder.DropColumn(
                name: "LicenceKey",
                table: "ProjectMethodBindings");

            migrationBuilder.DropColumn(
                name: "Status",
                table: "ProjectMethodBindings");

            // Created before Licenses because the foreign key in Licenses needs this principal
            // table to exist. IdentityByDefaultColumn makes PostgreSQL generate the key when none
            // is supplied, but it still accepts an explicit value.
            migrationBuilder.CreateTable(
                name: "LicenseCodeCatalogs",
                columns: table => new
                {
                    LicenseCodeCatalogID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Code = table.Column<string>(type: "text", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Description = table.Column<string>(type: "text", nullable: true),
                    DisplayName = table.Column<string>(type: "text", nullable: true),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // Code is not the key; its uniqueness is enforced separately by an index
                    // created after all tables exist.
                    table.PrimaryKey("PK_LicenseCodeCatalogs", x => x.LicenseCodeCatalogID);
                });

            // Has no foreign keys and no secondary indexes, so rows are independent of the license
            // tables. UpdatedLicenseCount is non-null with no default, so every insert must supply
            // it.
            migrationBuilder.CreateTable(
                name: "LicenseSyncAudits",
                columns: table => new
                {
                    LicenseSyncAuditID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    ErrorMessage = table.Column<string>(type: "text", nullable: true),
                    NotFoundCodes = table.Column<string>(type: "text", nullable: true),
                    ReceivedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    RequestPayload = table.Column<string>(type: "text", nullable: true),
                    ResponseSummary = table.Column<string>(type: "text", nullable: true),
                    Result = table.Column<string>(type: "text", nullable: true),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    UpdatedLicenseCount = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LicenseSyncAudits", x => x.LicenseSyncAuditID);
                });

            // Links an owner, identified by the OwnerType and OwnerID integers, to one catalog
            // entry. It also carries that owner's Status and its last sync time and error.
            migrationBuilder.CreateTable(
                name: "Licenses",
                columns: table => new
                {
                    LicenseID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    LicenseCodeCatalogID = table.Column<int>(type: "integer", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    LastError = table.Column<string>(type: "text", nullable: true),
                    LastSyncedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    OwnerID = table.Column<int>(type: "integer", nullable: false),
                    OwnerType = table.Column<int>(type: "integer", nullable: false),
                    Status = table.Column<bool>(type: "boolean", nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Licenses", x => x.LicenseID);
                    // Restrict makes a delete of a catalog row fail while any Licenses row still
                    // references its LicenseCodeCatalogID, so entries in use must be detached
                    // first.
                    table.ForeignKey(
                        name: "FK_Licenses_LicenseCodeCatalogs_LicenseCodeCatalogID",
                        column: x => x.LicenseCodeCatalogID,
                        principalTable: "LicenseCodeCatalogs",
                        principalColumn: "LicenseCodeCatalogID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Unique, so inserting a second catalog row with an existing Code fails. This lets
            // Code act as a lookup key even though the primary key is the generated integer.
            migrationBuilder.CreateIndex(
                name: "IX_LicenseCodeCatalogs_Code",
                table: "LicenseCodeCatalogs",
                column: "Code",
                unique: true);

            // Supports lookups and foreign key checks by catalog id. It is not unique, so many
            // owners may share one catalog entry.
            migrationBuilder.CreateIndex(
                name: "IX_Licenses_LicenseCodeCatalogID",
                table: "Licenses",
                column: "LicenseCodeCatalogID");

            // The unique pair means each owner has at most one license row. For example, a second
            // row with OwnerType 1 and OwnerID 42 is rejected even if it names a different catalog
            // entry.
            migrationBuilder.CreateIndex(
                name: "IX_Licenses_OwnerType_OwnerID",
                table: "Licenses",
                columns: new[] { "OwnerType", "OwnerID" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

            #region LicenceColumn in SystemSettingSections
            // Licenses must go first; dropping LicenseCodeCatalogs while this table still held its
            // foreign key would fail.
            migrationBuilder.DropTable(
                name: "Licenses");

            migrationBuilder.DropTable(
                name: "LicenseSyncAudits");

            // Dropped last among the new tables, after its only dependent, Licenses, has been
            // removed.
            migrationBuilder.DropTable(
                name: "LicenseCodeCatalogs");

            // The text columns come back nullable, so existing rows simply receive null.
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

            // A non-null column added to a populated table needs a value for existing rows. With
            // the default of false, every row reads as not licensed after rollback.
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

            // Like LicenceStatus, this Status is restored as non-null with default false, so all
            // existing projects roll back as inactive.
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

            // The same non-null, false-by-default pattern is applied to ProjectMethods,
            // ProjectMethodGroup and ProjectMethodBindings. This keeps their restored Status
            // columns consistent with Projects.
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

            // This is the last column Up removed, so after this step the five tables again have
            // every column that Up dropped.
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
