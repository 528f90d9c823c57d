/*
 * Schema migration that adds three per-column settings to DataGridColumns and creates a
 * DataGridValueRegistries table holding text values keyed by grid, column and scope key. Up adds
 * the columns first, then the table and its two indexes. Down drops the table and then the
 * columns. The new table declares no foreign keys, so nothing here ties its DataGridID or ColumnID
 * to existing rows.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260407120000_DataGridValueRegistryAndColumnFlags")]
    public partial class DataGridValueRegistryAndColumnFlags : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable with no default, so rows already in DataGridColumns get NULL here.
            migrationBuilder.AddColumn<string>(
                name: "RegistryScopeKey",
                table: "DataGridColumns",
                type: "text",
                nullable: true);

            // Existing rows receive false, which lets a NOT NULL column be added to a table that
            // already has data.
            migrationBuilder.AddColumn<bool>(
                name: "RemoteLookupOnCellFocus",
                table: "DataGridColumns",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "TrackValuesInRegistry",
                table: "DataGridColumns",
                type: "boolean",
                nullable: false,
                defaultValue: false);

            // ScopeKey and StoredValue are NOT NULL, so every row takes part in the unique index
            // below; CreatedAt and UpdatedAt are stored without a time zone offset.
            migrationBuilder.CreateTable(
                name: "DataGridValueRegistries",
                columns: table => new
                {
                    ID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ColumnID = table.Column<int>(type: "integer", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataGridID = table.Column<int>(type: "integer", nullable: false),
                    Label = table.Column<string>(type: "text", nullable: true),
                    ScopeKey = table.Column<string>(type: "text", nullable: false),
                    StoredValue = table.Column<string>(type: "text", nullable: false),
                    SystemSettingID = table.Column<int>(type: "integer", nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // ID is an identity-by-default column, so PostgreSQL generates it unless an
                    // insert supplies a value.
                    table.PrimaryKey("PK_DataGridValueRegistries", x => x.ID);
                });

            // Not unique, so many rows may share one grid and column pair.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridValueRegistries_DataGridID_ColumnID",
                table: "DataGridValueRegistries",
                columns: new[] { "DataGridID", "ColumnID" });

            // A StoredValue may appear once per ScopeKey whatever its grid or column: two rows
            // with the same ScopeKey and StoredValue conflict even if their DataGridID values
            // differ.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridValueRegistries_ScopeKey_StoredValue",
                table: "DataGridValueRegistries",
                columns: new[] { "ScopeKey", "StoredValue" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // In PostgreSQL, dropping the table also removes both of its indexes, so they need no
            // separate drop.
            migrationBuilder.DropTable(
                name: "DataGridValueRegistries");

            migrationBuilder.DropColumn(
                name: "RegistryScopeKey",
                table: "DataGridColumns");

            migrationBuilder.DropColumn(
                name: "RemoteLookupOnCellFocus",
                table: "DataGridColumns");

            migrationBuilder.DropColumn(
                name: "TrackValuesInRegistry",
                table: "DataGridColumns");
        }
    }
}
