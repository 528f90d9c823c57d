/*
 * Defines an EF Core migration for a PostgreSQL database through Npgsql. Its Up step builds
 * storage for configurable data grids: one settings record per grid, then that grid's columns, its
 * rows, lookup entries per column, and the cells where a row meets a column. Tables are created in
 * dependency order so every foreign key points at a table that already exists. The SystemSettings
 * and Users tables must exist before this runs. After the five tables are built, each of their
 * eighteen foreign key columns gets its own non-unique index.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20231227103021_DataGrid")]
    public partial class DataGrid : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // DataGridSettings comes first because all four later tables reference DataGridID.
            // Editable is the only nullable flag, so it has three states (true, false, null) where
            // the other flags have two. AutoIncrementColumnId is a plain nullable integer with no
            // foreign key. The timestamps are stored without a time zone, so readers get back
            // whatever zone the writer assumed.
            migrationBuilder.CreateTable(
                name: "DataGridSettings",
                columns: table => new
                {
                    DataGridID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    SystemSettingID = table.Column<int>(type: "integer", nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    AutoIncrementColumnId = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Deletable = table.Column<bool>(type: "boolean", nullable: false),
                    DetermineTheNumberOfRecords = table.Column<bool>(type: "boolean", nullable: false),
                    Editable = table.Column<bool>(type: "boolean", nullable: true),
                    Horizontal = table.Column<bool>(type: "boolean", nullable: false),
                    Increasable = table.Column<bool>(type: "boolean", nullable: false),
                    InstantTransmission = table.Column<bool>(type: "boolean", nullable: false),
                    NumberOfRecordPerPage = table.Column<int>(type: "integer", nullable: false),
                    Searchable = table.Column<bool>(type: "boolean", nullable: false),
                    Sortable = table.Column<bool>(type: "boolean", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // The key is an identity-by-default column: PostgreSQL fills it when an insert
                    // omits it, but it also accepts an explicit value. An explicit value does not
                    // advance the sequence, so a later generated ID can collide with it.
                    table.PrimaryKey("PK_DataGridSettings", x => x.DataGridID);
                    // Deleting a SystemSettings row deletes its grids, and through the cascades
                    // below every column, row, lookup and cell of those grids. SystemSettingID has
                    // no unique index, so one setting can own several grids.
                    table.ForeignKey(
                        name: "FK_DataGridSettings_SystemSettings_SystemSettingID",
                        column: x => x.SystemSettingID,
                        principalTable: "SystemSettings",
                        principalColumn: "SettingID",
                        onDelete: ReferentialAction.Cascade);
                    // No onDelete is given, so EF Core emits NO ACTION. Deleting a user still
                    // referenced here fails instead of clearing the reference. A null CreateUserID
                    // is not checked and simply means no creator is recorded.
                    table.ForeignKey(
                        name: "FK_DataGridSettings_Users_CreateUserID",
                        column: x => x.CreateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                    // The updater reference follows the same rule. A grid that was never updated
                    // can keep both UpdateUserID and UpdatedAt null.
                    table.ForeignKey(
                        name: "FK_DataGridSettings_Users_UpdateUserID",
                        column: x => x.UpdateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                });

            // Columns come second so lookups and cells can reference ColumnID. DisplayIndex is
            // required but not unique, so two columns in one grid can share a position, and any
            // ordering needs its own tie-break. ColumnType and SelectType are free text with no
            // check constraint. SourceMethodID is a nullable integer that no foreign key ties to a
            // table.
            migrationBuilder.CreateTable(
                name: "DataGridColumns",
                columns: table => new
                {
                    ColumnID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    DataGridID = table.Column<int>(type: "integer", nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    ColumnName = table.Column<string>(type: "text", nullable: true),
                    ColumnPrivateName = table.Column<string>(type: "text", nullable: true),
                    ColumnType = table.Column<string>(type: "text", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DefaultValue = table.Column<string>(type: "text", nullable: true),
                    Descripton = table.Column<string>(type: "text", nullable: true),
                    DisplayIndex = table.Column<int>(type: "integer", nullable: false),
                    FetchUniqueData = table.Column<bool>(type: "boolean", nullable: false),
                    IsPrivate = table.Column<bool>(type: "boolean", nullable: false),
                    IsReadonly = table.Column<bool>(type: "boolean", nullable: false),
                    IsRequired = table.Column<bool>(type: "boolean", nullable: false),
                    SelectType = table.Column<string>(type: "text", nullable: true),
                    SourceMethodID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // Cells and lookups point at this numeric key, not at ColumnName or
                    // ColumnPrivateName. Renaming a column therefore leaves its data attached.
                    table.PrimaryKey("PK_DataGridColumns", x => x.ColumnID);
                    // Deleting a grid removes its columns, and each column's removal cascades on
                    // to its lookups and cells.
                    table.ForeignKey(
                        name: "FK_DataGridColumns_DataGridSettings_DataGridID",
                        column: x => x.DataGridID,
                        principalTable: "DataGridSettings",
                        principalColumn: "DataGridID",
                        onDelete: ReferentialAction.Cascade);
                    // NO ACTION, as on the grid's creator reference: a user still named here as
                    // creator cannot be deleted.
                    table.ForeignKey(
                        name: "FK_DataGridColumns_Users_CreateUserID",
                        column: x => x.CreateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                    // The same NO ACTION rule applies to the updater, so both user references must
                    // be cleared before that user can go.
                    table.ForeignKey(
                        name: "FK_DataGridColumns_Users_UpdateUserID",
                        column: x => x.UpdateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                });

            // Rows must exist before cells, which reference RowID. A row holds only its grid, its
            // position and its audit fields. Its values live in DataGridCells records that point
            // back to it.
            migrationBuilder.CreateTable(
                name: "DataGridRows",
                columns: table => new
                {
                    RowID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    DataGridID = table.Column<int>(type: "integer", nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DisplayIndex = table.Column<int>(type: "integer", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    // RowID is identity-generated like the other keys, so the database, not the
                    // grid, assigns it. DisplayIndex is what places the row on screen.
                    table.PrimaryKey("PK_DataGridRows", x => x.RowID);
                    // Deleting a grid removes its rows, and each row's removal cascades on to its
                    // cells.
                    table.ForeignKey(
                        name: "FK_DataGridRows_DataGridSettings_DataGridID",
                        column: x => x.DataGridID,
                        principalTable: "DataGridSettings",
                        principalColumn: "DataGridID",
                        onDelete: ReferentialAction.Cascade);
                    // NO ACTION again: deleting a user who created rows fails while those rows
                    // remain.
                    table.ForeignKey(
                        name: "FK_DataGridRows_Users_CreateUserID",
                        column: x => x.CreateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                    // The updater reference also blocks deleting that user until it is cleared or
                    // the row is gone.
                    table.ForeignKey(
                        name: "FK_DataGridRows_Users_UpdateUserID",
                        column: x => x.UpdateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                });

            // Lookups reference both a column and a grid, and the two foreign keys are checked
            // separately. Code that writes a lookup must keep its ColumnID inside the grid named
            // by DataGridID. Label, Value, Status and DisplayIndex are all nullable, so a lookup
            // entry can be stored with none of them set.
            migrationBuilder.CreateTable(
                name: "DataGridLookups",
                columns: table => new
                {
                    LookupID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ColumnID = table.Column<int>(type: "integer", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    DataGridID = table.Column<int>(type: "integer", nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DisplayIndex = table.Column<int>(type: "integer", nullable: true),
                    Label = table.Column<string>(type: "text", nullable: true),
                    Status = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Value = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // LookupID is generated independently of ColumnID. A column can therefore hold
                    // any number of lookup entries, including repeated Value or Label text.
                    table.PrimaryKey("PK_DataGridLookups", x => x.LookupID);
                    // Deleting a column removes every lookup entry attached to it.
                    table.ForeignKey(
                        name: "FK_DataGridLookups_DataGridColumns_ColumnID",
                        column: x => x.ColumnID,
                        principalTable: "DataGridColumns",
                        principalColumn: "ColumnID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a grid reaches each lookup twice, through its column and directly.
                    // Either path removes it, and the result is the same.
                    table.ForeignKey(
                        name: "FK_DataGridLookups_DataGridSettings_DataGridID",
                        column: x => x.DataGridID,
                        principalTable: "DataGridSettings",
                        principalColumn: "DataGridID",
                        onDelete: ReferentialAction.Cascade);
                    // A creator user referenced here cannot be deleted while the lookup exists.
                    table.ForeignKey(
                        name: "FK_DataGridLookups_Users_CreateUserID",
                        column: x => x.CreateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                    // The same holds for the updater reference.
                    table.ForeignKey(
                        name: "FK_DataGridLookups_Users_UpdateUserID",
                        column: x => x.UpdateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                });

            // Cells are created last because they reference columns, rows and the grid. Nothing
            // makes the pair RowID and ColumnID unique, so the database accepts two cells for one
            // row and column. Code that reads a cell by that pair must avoid or handle duplicates.
            // Value and DefaultValue are nullable text, so typed values are stored as strings.
            migrationBuilder.CreateTable(
                name: "DataGridCells",
                columns: table => new
                {
                    CellID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ColumnID = table.Column<int>(type: "integer", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    DataGridID = table.Column<int>(type: "integer", nullable: false),
                    RowID = table.Column<int>(type: "integer", nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DefaultValue = table.Column<string>(type: "text", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Value = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // CellID is the only key, so a cell is updated by its own ID or by filtering
                    // on RowID and ColumnID.
                    table.PrimaryKey("PK_DataGridCells", x => x.CellID);
                    // Deleting a column removes its cells in every row. For example, a fully
                    // filled grid of 3 columns by 4 rows has 12 cells, and deleting one column
                    // removes 4 of them.
                    table.ForeignKey(
                        name: "FK_DataGridCells_DataGridColumns_ColumnID",
                        column: x => x.ColumnID,
                        principalTable: "DataGridColumns",
                        principalColumn: "ColumnID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a row removes its cells. In the same 3 by 4 grid, that is 3 cells,
                    // one per column.
                    table.ForeignKey(
                        name: "FK_DataGridCells_DataGridRows_RowID",
                        column: x => x.RowID,
                        principalTable: "DataGridRows",
                        principalColumn: "RowID",
                        onDelete: ReferentialAction.Cascade);
                    // This is a third cascade path. Deleting the grid removes all 12 cells,
                    // whichever of the grid, column or row paths reaches each first.
                    table.ForeignKey(
                        name: "FK_DataGridCells_DataGridSettings_DataGridID",
                        column: x => x.DataGridID,
                        principalTable: "DataGridSettings",
                        principalColumn: "DataGridID",
                        onDelete: ReferentialAction.Cascade);
                    // NO ACTION: a user named as a cell's creator cannot be deleted while the cell
                    // remains.
                    table.ForeignKey(
                        name: "FK_DataGridCells_Users_CreateUserID",
                        column: x => x.CreateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                    // The updater reference follows the same rule, and a null value is never
                    // checked.
                    table.ForeignKey(
                        name: "FK_DataGridCells_Users_UpdateUserID",
                        column: x => x.UpdateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID");
                });

            // PostgreSQL indexes primary keys but not foreign key columns. This index lets reads
            // of cells by column, and the cascade from a deleted column, find matching cells
            // without scanning the table.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridCells_ColumnID",
                table: "DataGridCells",
                column: "ColumnID");

            // Deleting any user checks this column for remaining references, and the index spares
            // a full scan.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridCells_CreateUserID",
                table: "DataGridCells",
                column: "CreateUserID");

            // Supports the direct cascade from a deleted grid and reads of all cells in one grid.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridCells_DataGridID",
                table: "DataGridCells",
                column: "DataGridID");

            // Supports the cascade from a deleted row and reads of one row's cells.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridCells_RowID",
                table: "DataGridCells",
                column: "RowID");

            // Lets a user delete find updater references in cells quickly.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridCells_UpdateUserID",
                table: "DataGridCells",
                column: "UpdateUserID");

            // Used by the NO ACTION check when a user is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridColumns_CreateUserID",
                table: "DataGridColumns",
                column: "CreateUserID");

            // Supports listing one grid's columns and the cascade when that grid is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridColumns_DataGridID",
                table: "DataGridColumns",
                column: "DataGridID");

            // Used by the NO ACTION check for updaters.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridColumns_UpdateUserID",
                table: "DataGridColumns",
                column: "UpdateUserID");

            // Supports fetching one column's lookup entries and the cascade when that column is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridLookups_ColumnID",
                table: "DataGridLookups",
                column: "ColumnID");

            // Used by the creator check on user delete.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridLookups_CreateUserID",
                table: "DataGridLookups",
                column: "CreateUserID");

            // Supports the direct cascade from a deleted grid to its lookups.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridLookups_DataGridID",
                table: "DataGridLookups",
                column: "DataGridID");

            // Used by the updater check on user delete.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridLookups_UpdateUserID",
                table: "DataGridLookups",
                column: "UpdateUserID");

            // Used by the creator check on user delete.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridRows_CreateUserID",
                table: "DataGridRows",
                column: "CreateUserID");

            // Supports listing one grid's rows and the cascade from a deleted grid.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridRows_DataGridID",
                table: "DataGridRows",
                column: "DataGridID");

            // Used by the updater check on user delete.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridRows_UpdateUserID",
                table: "DataGridRows",
                column: "UpdateUserID");

            // Used by the creator check on user delete.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridSettings_CreateUserID",
                table: "DataGridSettings",
                column: "CreateUserID");

            // Supports finding a setting's grids and the cascade when a SystemSettings row is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridSettings_SystemSettingID",
                table: "DataGridSettings",
                column: "SystemSettingID");

            // This is the eighteenth index, which completes one index for each foreign key column
            // in the five tables.
            migrationBuilder.CreateIndex(
                name: "IX_DataGridSettings_UpdateUserID",
                table: "DataGridSettings",
                column: "UpdateUserID");
        }
    }
}
