/*
 * Adds an optional ProjectMethodBindingCallbackID reference from TargetCursors, SourceQueues and
 * ExecutionResults to ProjectMethodBindingCallbacks. It indexes that column in each table and
 * backs it with a foreign key that resets it to NULL when the referenced callback row is deleted.
 * Up works in three passes (columns, then indexes, then constraints) because each constraint needs
 * its column in place. Down removes the same objects by the same names in the opposite order.
 * BuildTargetModel records the whole schema as it stands once Up has run, including the three new
 * properties and their SetNull relationships, and existing rows simply receive NULL in the new
 * columns.
 */
#nullable disable

using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260417210238_ProjectMethodBindingCallbackIdOnQueueCursorExecution")]
    public class ProjectMethodBindingCallbackIdOnQueueCursorExecution : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable so the ALTER succeeds on a table that already holds rows:
            // every existing cursor gets NULL and no default value is needed. It must stay
            // nullable, because the SetNull foreign key added below writes NULL into it when a
            // callback is deleted.
            migrationBuilder.AddColumn<int>(
                name: "ProjectMethodBindingCallbackID",
                table: "TargetCursors",
                type: "integer",
                nullable: true);

            // Declared as integer, like the key of ProjectMethodBindingCallbacks, so the foreign
            // key below compares matching types. Queued rows that existed before Up ran, or that
            // are written without a callback, hold NULL here.
            migrationBuilder.AddColumn<int>(
                name: "ProjectMethodBindingCallbackID",
                table: "SourceQueues",
                type: "integer",
                nullable: true);

            // ExecutionResults has a bigint key of its own, but this column points at the integer
            // key of ProjectMethodBindingCallbacks, so it is integer rather than bigint.
            migrationBuilder.AddColumn<int>(
                name: "ProjectMethodBindingCallbackID",
                table: "ExecutionResults",
                type: "integer",
                nullable: true);

            // PostgreSQL does not index the referencing side of a foreign key by itself. Without
            // this index, every delete from ProjectMethodBindingCallbacks would scan all of
            // TargetCursors to find the rows to set to NULL, and joins from a cursor to its
            // callback could not seek.
            migrationBuilder.CreateIndex(
                name: "IX_TargetCursors_ProjectMethodBindingCallbackID",
                table: "TargetCursors",
                column: "ProjectMethodBindingCallbackID");

            // The name follows the IX_<table>_<column> pattern, which is the name EF derives for
            // an unnamed HasIndex on this column in the target model below. Down drops the index
            // by this exact string, so the two must stay equal.
            migrationBuilder.CreateIndex(
                name: "IX_SourceQueues_ProjectMethodBindingCallbackID",
                table: "SourceQueues",
                column: "ProjectMethodBindingCallbackID");

            // At 50 characters this name fits within the 63-character identifier limit recorded in
            // the model, so it is used in full, unlike the three foreign key names that follow.
            migrationBuilder.CreateIndex(
                name: "IX_ExecutionResults_ProjectMethodBindingCallbackID",
                table: "ExecutionResults",
                column: "ProjectMethodBindingCallbackID");

            // The full constraint name would be
            // FK_ExecutionResults_ProjectMethodBindingCallbacks_ProjectMethodBindingCallbackID,
            // which is 80 characters. Under PostgreSQL's 63-character limit, EF keeps the first 62
            // and appends a tilde. Down has to drop the constraint by this shortened form, so both
            // strings must stay identical.
            migrationBuilder.AddForeignKey(
                name: "FK_ExecutionResults_ProjectMethodBindingCallbacks_ProjectMetho~",
                table: "ExecutionResults",
                column: "ProjectMethodBindingCallbackID",
                principalTable: "ProjectMethodBindingCallbacks",
                principalColumn: "ProjectMethodBindingCallbackID",
                onDelete: ReferentialAction.SetNull);

            // SetNull means that deleting a callback clears this reference on the queued rows that
            // used it, instead of deleting those rows or blocking the delete. Worked length:
            // FK_SourceQueues_ (16) plus ProjectMethodBindingCallbacks_ (30) reaches 46, so 16
            // characters of the column name fit before the tilde at position 63.
            migrationBuilder.AddForeignKey(
                name: "FK_SourceQueues_ProjectMethodBindingCallbacks_ProjectMethodBin~",
                table: "SourceQueues",
                column: "ProjectMethodBindingCallbackID",
                principalTable: "ProjectMethodBindingCallbacks",
                principalColumn: "ProjectMethodBindingCallbackID",
                onDelete: ReferentialAction.SetNull);

            // Constraints are added last because each one references a column created in the first
            // pass, and adding it earlier would fail on a missing column. Here FK_TargetCursors_
            // takes 17 characters, which leaves room for 15 characters of the column name before
            // the tilde.
            migrationBuilder.AddForeignKey(
                name: "FK_TargetCursors_ProjectMethodBindingCallbacks_ProjectMethodBi~",
                table: "TargetCursors",
                column: "ProjectMethodBindingCallbackID",
                principalTable: "ProjectMethodBindingCallbacks",
                principalColumn: "ProjectMethodBindingCallbackID",
                onDelete: ReferentialAction.SetNull);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down starts with the constraints because they depend on the columns dropped at the
            // end. Each name must match the shortened form used in Up exactly; any other string
            // makes PostgreSQL report a missing constraint and stops the rollback.
            migrationBuilder.DropForeignKey(
                name: "FK_ExecutionResults_ProjectMethodBindingCallbacks_ProjectMetho~",
                table: "ExecutionResults");

            // Once this constraint is gone, deleting a callback no longer touches SourceQueues.
            // Queued rows keep whatever ID they hold until the column itself is dropped below.
            migrationBuilder.DropForeignKey(
                name: "FK_SourceQueues_ProjectMethodBindingCallbacks_ProjectMethodBin~",
                table: "SourceQueues");

            // After this drop, the callback table has none of the dependents that Up added, so the
            // rest of Down only touches the three referencing tables.
            migrationBuilder.DropForeignKey(
                name: "FK_TargetCursors_ProjectMethodBindingCallbacks_ProjectMethodBi~",
                table: "TargetCursors");

            // Indexes come next. PostgreSQL would also remove an index together with its column,
            // but naming each one keeps Down the exact reverse of Up, and a missing index shows up
            // as an error instead of passing silently.
            migrationBuilder.DropIndex(
                name: "IX_TargetCursors_ProjectMethodBindingCallbackID",
                table: "TargetCursors");

            // This index name was never shortened in Up, so it is dropped by its full IX_ form.
            migrationBuilder.DropIndex(
                name: "IX_SourceQueues_ProjectMethodBindingCallbackID",
                table: "SourceQueues");

            // This is the last of the three index drops; after it, the new columns have no
            // dependent objects left.
            migrationBuilder.DropIndex(
                name: "IX_ExecutionResults_ProjectMethodBindingCallbackID",
                table: "ExecutionResults");

            // Dropping the column discards every stored callback reference on cursors. Running Up
            // again recreates the column with NULL in every row, not with the values held before.
            migrationBuilder.DropColumn(
                name: "ProjectMethodBindingCallbackID",
                table: "TargetCursors");

            // The same loss applies to SourceQueues: this migration keeps no other copy of the
            // callback each queued row pointed at.
            migrationBuilder.DropColumn(
                name: "ProjectMethodBindingCallbackID",
                table: "SourceQueues");

            // Columns go last, after every constraint and index that used them, mirroring the
            // order in which Up created them.
            migrationBuilder.DropColumn(
                name: "ProjectMethodBindingCallbackID",
                table: "ExecutionResults");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // These are model-wide settings: the database collation used when text is compared and
            // sorted, the EF Core version annotation, and PostgreSQL's 63-character identifier
            // limit, which is what shortened the foreign key names in Up and Down.
            modelBuilder
                .UseCollation("en_US.utf8")
                .HasAnnotation("ProductVersion", "8.0.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Makes identity the default strategy for generated integer keys. Such columns become
            // GENERATED BY DEFAULT AS IDENTITY: they produce a value when an insert omits one, and
            // they still accept an explicit value.
            modelBuilder.UseIdentityByDefaultColumns();

            // Entities are named by string rather than by CLR type, so this model keeps describing
            // the schema even after the classes change. An entity can appear in several Entity
            // calls in this method: columns, keys and indexes first, relationships further down,
            // and inverse collections at the end. Calls with the same name all add to one entity.
            modelBuilder.Entity("EntityModel.Internal.CronJob", b =>
                {
                    // Spelling out the column name pins the column to CronJobID. If the model
                    // later maps the property to a different name, the next migration shows that
                    // as a column rename.
                    b.Property<int>("CronJobID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("CronJobID");

                    // With ValueGeneratedOnAdd, EF leaves CronJobID out of the INSERT while the
                    // entity holds 0 and reads back the value PostgreSQL assigns. A non-zero value
                    // set in code is inserted as given, because the identity is generated by
                    // default rather than always.
                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("CronJobID"));

                    // Nullable reference types are disabled for this file, so a string property is
                    // nullable unless IsRequired is called. Description and the other text columns
                    // of this entity therefore accept NULL.
                    b.Property<string>("Description")
                        .HasColumnType("text");

                    // A non-nullable DateTime becomes a NOT NULL column. The timestamp without
                    // time zone type stores no offset, so the value read back is the same
                    // wall-clock value that was written, with no conversion.
                    b.Property<DateTime>("FiredDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("JobName")
                        .HasColumnType("text");

                    b.Property<string>("Parameters")
                        .HasColumnType("text");

                    b.Property<string>("State")
                        .HasColumnType("text");

                    // CronJobID is the only key. JobName has no index or unique constraint, so the
                    // database accepts any number of rows with the same name.
                    b.HasKey("CronJobID");

                    // The table name is plural while the entity name is singular, so hand-written
                    // SQL must use CronJobs.
                    b.ToTable("CronJobs");
                });

            // DataGrid repeats most of DataGridCell's columns and adds DisplayIndex and
            // SystemSettingID. It has no HasKey call, and the two calls at the end of this block
            // map it to neither a table nor a view, so no migration creates, alters or drops
            // anything for it in the database.
            modelBuilder.Entity("EntityModel.Internal.DataGrid", b =>
                {
                    // CellID here is a plain integer with no value generation, unlike
                    // DataGridCell's identity key, so every value comes from whatever builds the
                    // instance.
                    b.Property<int>("CellID")
                        .HasColumnType("integer");

                    b.Property<int>("ColumnID")
                        .HasColumnType("integer");

                    // No relationship is declared for this entity, so nothing in the database
                    // checks these user IDs.
                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    b.Property<string>("DefaultValue")
                        .HasColumnType("text");

                    // DisplayIndex is non-nullable, so an instance built without setting it
                    // carries 0.
                    b.Property<int>("DisplayIndex")
                        .HasColumnType("integer");

                    b.Property<int>("RowID")
                        .HasColumnType("integer");

                    // SystemSettingID is required here, but it has no counterpart on DataGridCell
                    // and no foreign key behind it.
                    b.Property<int>("SystemSettingID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    // A null table name keeps this type out of every table, so later changes to
                    // its properties produce no schema operations.
                    b.ToTable((string)null);

                    // The null view name and null schema likewise keep the type from being bound
                    // to any database view.
                    b.ToView((string)null, (string)null);
                });

            // Each row of DataGridCells belongs to one grid, one column and one row. All three
            // links are required foreign keys with cascade deletes, configured in the relationship
            // block for this entity further down.
            modelBuilder.Entity("EntityModel.Internal.DataGridCell", b =>
                {
                    // The key uses the same identity arrangement as CronJobID: a value of 0 on
                    // insert lets the database choose the key.
                    b.Property<int>("CellID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("CellID"));

                    // Required link to DataGridColumns. The cascade rule further down removes
                    // every cell of a column when that column is deleted.
                    b.Property<int>("ColumnID")
                        .HasColumnType("integer");

                    // Optional link to Users, where NULL records no creating user. The
                    // relationship further down sets no delete rule of its own.
                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    // CreatedAt is NOT NULL, so an entity saved without setting it stores
                    // DateTime.MinValue rather than NULL.
                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // DataGridID points at DataGridSettings, whose key column carries the same
                    // name.
                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    b.Property<string>("DefaultValue")
                        .HasColumnType("text");

                    // RowID links to DataGridRows with a cascade, so deleting a row removes its
                    // cells.
                    b.Property<int>("RowID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    // UpdatedAt is nullable while CreatedAt is not, so a row that was never
                    // updated can hold NULL here.
                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // Value and DefaultValue are unbounded text, so the database places no limit
                    // on their length or format.
                    b.Property<string>("Value")
                        .HasColumnType("text");

                    b.HasKey("CellID");

                    // Each foreign key column gets its own index. These indexes let PostgreSQL
                    // find dependent cells quickly when a cascade delete on a parent runs, and
                    // they serve filters on one column at a time.
                    b.HasIndex("ColumnID");

                    b.HasIndex("CreateUserID");

                    // A query that filters on grid and column together can use one of these
                    // single-column indexes or combine two of them; no composite index covers the
                    // pair.
                    b.HasIndex("DataGridID");

                    b.HasIndex("RowID");

                    // The audit columns are indexed too, which keeps the lookup fast when a user
                    // delete is checked against this table.
                    b.HasIndex("UpdateUserID");

                    // DataGridCells is the table the Cascade rules below delete from when a
                    // column, grid or row goes away.
                    b.ToTable("DataGridCells");
                });

            // Columns belong to one grid through a cascade from DataGridSettings and carry display
            // and behaviour flags. Cells and lookups refer to them by ColumnID.
            modelBuilder.Entity("EntityModel.Internal.DataGridColumn", b =>
                {
                    // ColumnID is the identity key that DataGridCells and DataGridLookups
                    // reference.
                    b.Property<int>("ColumnID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ColumnID"));

                    b.Property<string>("ColumnName")
                        .HasColumnType("text");

                    b.Property<string>("ColumnPrivateName")
                        .HasColumnType("text");

                    b.Property<string>("ColumnType")
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    b.Property<string>("DefaultValue")
                        .HasColumnType("text");

                    // The property and the column share the name Descripton, so hand-written SQL
                    // has to use it exactly as spelled.
                    b.Property<string>("Descripton")
                        .HasColumnType("text");

                    b.Property<int>("DisplayIndex")
                        .HasColumnType("integer");

                    // A non-nullable bool becomes a NOT NULL boolean, so every row holds true or
                    // false, and a value never set in code is stored as false.
                    b.Property<bool>("FetchUniqueData")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsReadonly")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsRequired")
                        .HasColumnType("boolean");

                    // RegistryScopeKey is free text with no declared relationship, so the database
                    // does not check it against DataGridValueRegistries.ScopeKey or anything else.
                    b.Property<string>("RegistryScopeKey")
                        .HasColumnType("text");

                    b.Property<bool>("RemoteLookupOnCellFocus")
                        .HasColumnType("boolean");

                    b.Property<string>("SelectType")
                        .HasColumnType("text");

                    // SourceMethodID has no relationship configured, so the database accepts any
                    // value, including IDs of rows that do not exist.
                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<bool>("TrackValuesInRegistry")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // ColumnID is the only key, and ColumnName carries no unique index, so one
                    // grid can hold two columns with the same name.
                    b.HasKey("ColumnID");

                    b.HasIndex("CreateUserID");

                    // This index backs the cascade from DataGridSettings: deleting a grid finds
                    // its columns through it instead of scanning the table.
                    b.HasIndex("DataGridID");

                    b.HasIndex("UpdateUserID");

                    // DataGridColumns is referenced by both DataGridCells and DataGridLookups with
                    // cascade deletes.
                    b.ToTable("DataGridColumns");
                });

            // Lookup entries belong to a grid and a column, both linked with cascade deletes, and
            // each carries a Label and Value pair plus optional ordering and status.
            modelBuilder.Entity("EntityModel.Internal.DataGridLookup", b =>
                {
                    b.Property<int>("LookupID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("LookupID"));

                    b.Property<int>("ColumnID")
                        .HasColumnType("integer");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    // DisplayIndex is nullable here, unlike on DataGridColumn and DataGridRow, so
                    // a lookup entry may have no position at all.
                    b.Property<int?>("DisplayIndex")
                        .HasColumnType("integer");

                    b.Property<string>("Label")
                        .HasColumnType("text");

                    // Status is a nullable integer. NULL is stored as is, and the database
                    // enforces no range on the values.
                    b.Property<int?>("Status")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // Value is unbounded text, and no unique index stops one column from holding
                    // the same value twice.
                    b.Property<string>("Value")
                        .HasColumnType("text");

                    b.HasKey("LookupID");

                    // The ColumnID index serves the cascade from DataGridColumns and filters on a
                    // single column's lookups.
                    b.HasIndex("ColumnID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("UpdateUserID");

                    // DataGridLookups is cleared by the database when its column or its grid is
                    // deleted.
                    b.ToTable("DataGridLookups");
                });

            // Rows carry only an order, their grid and audit fields; cells point back at them
            // through RowID.
            modelBuilder.Entity("EntityModel.Internal.DataGridRow", b =>
                {
                    b.Property<int>("RowID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("RowID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    // DisplayIndex is NOT NULL, but no unique index covers it, so two rows of one
                    // grid can share the same index value.
                    b.Property<int>("DisplayIndex")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("RowID");

                    b.HasIndex("CreateUserID");

                    // This index lets a grid delete find its rows for the cascade.
                    b.HasIndex("DataGridID");

                    b.HasIndex("UpdateUserID");

                    // DataGridRows is the parent of DataGridCells through RowID.
                    b.ToTable("DataGridRows");
                });

            // This entity holds grid-level settings: paging, behaviour flags and the owning
            // SystemSetting. Cells, columns, rows and lookups all refer to this table's
            // DataGridID.
            modelBuilder.Entity("EntityModel.Internal.DataGridSetting", b =>
                {
                    // The key is named DataGridID rather than after the table, and the DataGridID
                    // columns of the other grid tables reference it.
                    b.Property<int>("DataGridID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("DataGridID"));

                    // AutoIncrementColumnId is a nullable integer with no relationship, so nothing
                    // ties it to an existing DataGridColumns row.
                    b.Property<int?>("AutoIncrementColumnId")
                        .HasColumnType("integer");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<bool>("Deletable")
                        .HasColumnType("boolean");

                    b.Property<bool>("DetermineTheNumberOfRecords")
                        .HasColumnType("boolean");

                    // Editable is a bool?, so it has three states (true, false and NULL), unlike
                    // the neighbouring flags, which are NOT NULL.
                    b.Property<bool?>("Editable")
                        .HasColumnType("boolean");

                    b.Property<bool>("Horizontal")
                        .HasColumnType("boolean");

                    b.Property<bool>("Increasable")
                        .HasColumnType("boolean");

                    b.Property<bool>("InstantTransmission")
                        .HasColumnType("boolean");

                    // NumberOfRecordPerPage is a NOT NULL integer with no check constraint, so the
                    // database accepts 0 or a negative value.
                    b.Property<int>("NumberOfRecordPerPage")
                        .HasColumnType("integer");

                    b.Property<bool>("Searchable")
                        .HasColumnType("boolean");

                    b.Property<bool>("Sortable")
                        .HasColumnType("boolean");

                    // SystemSettingID is required and cascades from SystemSettings, whose key
                    // column is named SettingID.
                    b.Property<int>("SystemSettingID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("DataGridID");

                    b.HasIndex("CreateUserID");

                    // The SystemSettingID index lets a setting delete find its grids for the
                    // cascade.
                    b.HasIndex("SystemSettingID");

                    b.HasIndex("UpdateUserID");

                    // Deleting a row here cascades on to the cells, columns, rows and lookups that
                    // carry its DataGridID.
                    b.ToTable("DataGridSettings");
                });

            // Stores values per scope key, with label text held next to the IDs. Its grid, column
            // and setting IDs are plain integers with no relationships declared, so deleting a
            // grid or column leaves these rows in place.
            modelBuilder.Entity("EntityModel.Internal.DataGridValueRegistry", b =>
                {
                    // The key is simply named ID and uses the same identity generation as the
                    // other tables.
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ID"));

                    b.Property<int>("ColumnID")
                        .HasColumnType("integer");

                    b.Property<string>("ColumnLabel")
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    b.Property<string>("Label")
                        .HasColumnType("text");

                    // IsRequired makes ScopeKey NOT NULL. This matters for the unique index below:
                    // PostgreSQL treats NULLs as distinct, so a nullable key could hold repeated
                    // NULL pairs.
                    b.Property<string>("ScopeKey")
                        .IsRequired()
                        .HasColumnType("text");

                    // StoredValue is NOT NULL for the same reason as ScopeKey.
                    b.Property<string>("StoredValue")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<int>("SystemSettingID")
                        .HasColumnType("integer");

                    b.Property<string>("SystemSettingLabel")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ID");

                    // DataGridID leads this index, so it also serves filters on DataGridID alone,
                    // but not filters on ColumnID alone.
                    b.HasIndex(new[] { "DataGridID", "ColumnID" }, "IX_DataGridValueRegistries_DataGridID_ColumnID");

                    // Worked example: with a row (ScopeKey "a", StoredValue "1") stored, a second
                    // ("a", "1") insert fails, while ("b", "1") is accepted. Because both columns
                    // are NOT NULL, no NULL pair can slip past the check.
                    b.HasIndex(new[] { "ScopeKey", "StoredValue" }, "IX_DataGridValueRegistries_ScopeKey_StoredValue")
                        .IsUnique();

                    // DataGridValueRegistries carries no foreign keys, so the database deletes
                    // none of its rows automatically.
                    b.ToTable("DataGridValueRegistries");
                });

            // Form definitions: a JSON form layout, flags and up to three user references.
            // Submissions hang off a form through a cascade.
            modelBuilder.Entity("EntityModel.Internal.DynamicForm", b =>
                {
                    b.Property<int>("DynamicFormID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("DynamicFormID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("DynamicFormName")
                        .HasColumnType("text");

                    b.Property<string>("DynamicFormSlugName")
                        .HasColumnType("text");

                    // jsonb makes PostgreSQL parse the text on insert and reject invalid JSON. It
                    // stores a parsed form, so whitespace and key order are not kept, and for
                    // duplicate keys only the last value survives.
                    b.Property<string>("FormBuilderJson")
                        .HasColumnType("jsonb");

                    b.Property<string>("Icon")
                        .HasColumnType("text");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsReadOnly")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsSetting")
                        .HasColumnType("boolean");

                    // TabPosition is free text; the database checks no set of allowed values.
                    b.Property<string>("TabPosition")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // UserID is a third optional link to Users, separate from the creating and
                    // updating user, and it has its own relationship below.
                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("DynamicFormID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("UpdateUserID");

                    // The UserID index serves filters by owner and the check made when a user is
                    // deleted.
                    b.HasIndex("UserID");

                    b.ToTable("DynamicForms");
                });

            // Log entries for form items. DynamicFormID is a required integer with no relationship
            // and no index, so deleting a form leaves its log rows in place, and filtering logs by
            // form scans the table.
            modelBuilder.Entity("EntityModel.Internal.DynamicFormItemLog", b =>
                {
                    b.Property<int>("DynamicFormItemLogID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("DynamicFormItemLogID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DynamicFormID")
                        .HasColumnType("integer");

                    // IsDeleted is a plain NOT NULL boolean stored on the row; this model attaches
                    // no behaviour to it.
                    b.Property<bool>("IsDeleted")
                        .HasColumnType("boolean");

                    b.Property<string>("ItemName")
                        .HasColumnType("text");

                    b.Property<string>("ItemValue")
                        .HasColumnType("text");

                    // TransactionDate is NOT NULL and stored separately from CreatedAt, so the two
                    // can differ.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("DynamicFormItemLogID");

                    // DynamicFormItemLogs has only its primary key index.
                    b.ToTable("DynamicFormItemLogs");
                });

            // Each submission belongs to one form through a required, cascading foreign key, and
            // it stores its own jsonb document.
            modelBuilder.Entity("EntityModel.Internal.DynamicFormSubmission", b =>
                {
                    b.Property<int>("DynamicFormSubmissionID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("DynamicFormSubmissionID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DynamicFormID")
                        .HasColumnType("integer");

                    // This jsonb column is validated and normalised by PostgreSQL in the same way
                    // as DynamicForm.FormBuilderJson.
                    b.Property<string>("FormBuilderJson")
                        .HasColumnType("jsonb");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("DynamicFormSubmissionID");

                    b.HasIndex("CreateUserID");

                    // The DynamicFormID index lets a form delete find its submissions for the
                    // cascade.
                    b.HasIndex("DynamicFormID");

                    b.HasIndex("UpdateUserID");

                    b.HasIndex("UserID");

                    b.ToTable("DynamicFormSubmissions");
                });

            // Change log rows holding an entity name, an operation and old and new values as text.
            // UserID is text here, so it cannot reference the integer keys of Users, and no
            // relationship is declared.
            modelBuilder.Entity("EntityModel.Internal.EntityLog", b =>
                {
                    b.Property<int>("LogID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("LogID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("EntityName")
                        .HasColumnType("text");

                    // NewValue and OldValue are unbounded text; the database does not parse their
                    // contents.
                    b.Property<string>("NewValue")
                        .HasColumnType("text");

                    b.Property<string>("OldValue")
                        .HasColumnType("text");

                    b.Property<string>("Operation")
                        .HasColumnType("text");

                    // TransactionDate is a separate NOT NULL timestamp alongside CreatedAt.
                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("UserID")
                        .HasColumnType("text");

                    b.HasKey("LogID");

                    // EntityLogs has no foreign keys, so its rows outlive whatever they describe.
                    b.ToTable("EntityLogs");
                });

            // Condition rows optionally tied to a project method, with many descriptive text
            // fields and a RowNum.
            modelBuilder.Entity("EntityModel.Internal.ErpCondition", b =>
                {
                    b.Property<int>("ErpConditionID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ErpConditionID"));

                    b.Property<string>("Bank")
                        .HasColumnType("text");

                    b.Property<string>("CargoCharge")
                        .HasColumnType("text");

                    b.Property<string>("CargoCompany")
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("FieldKey")
                        .HasColumnType("text");

                    b.Property<string>("FieldValue")
                        .HasColumnType("text");

                    b.Property<string>("Installment")
                        .HasColumnType("text");

                    b.Property<string>("PaymentMethod")
                        .HasColumnType("text");

                    b.Property<string>("PaymentTransactionProvider")
                        .HasColumnType("text");

                    b.Property<string>("Platform")
                        .HasColumnType("text");

                    b.Property<string>("PosName")
                        .HasColumnType("text");

                    // ProjectMethodID is nullable, so a condition may belong to no method. The
                    // Restrict rule further down blocks deleting a method while conditions still
                    // point at it.
                    b.Property<int?>("ProjectMethodID")
                        .HasColumnType("integer");

                    // RowNum is a NOT NULL integer with no index or uniqueness, so duplicate
                    // numbers within a method are accepted.
                    b.Property<int>("RowNum")
                        .HasColumnType("integer");

                    b.Property<string>("SalesRepresentative")
                        .HasColumnType("text");

                    b.Property<string>("ServiceCharge")
                        .HasColumnType("text");

                    b.Property<string>("ServiceName")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ErpConditionID");

                    // The index is given an explicit name, so EF uses that name rather than
                    // deriving one.
                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ErpConditions_ProjectMethodID");

                    b.ToTable("ErpConditions");
                });

            // Tags that map a field key to a project method, a source and optionally a lookup
            // method. All three links use Restrict.
            modelBuilder.Entity("EntityModel.Internal.ErpConditionFieldTag", b =>
                {
                    b.Property<int>("ErpConditionFieldTagID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ErpConditionFieldTagID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("FieldKey")
                        .HasColumnType("text");

                    b.Property<string>("FieldUserKey")
                        .HasColumnType("text");

                    // LookupMethodID is nullable; when it is set, it must match an
                    // IntegrationMethods row.
                    b.Property<int?>("LookupMethodID")
                        .HasColumnType("integer");

                    // ProjectMethodID is required and forms part of the unique key below.
                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    // SourceID is required and points at Sources with Restrict.
                    b.Property<int>("SourceID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ErpConditionFieldTagID");

                    // FieldKey is nullable text, and PostgreSQL treats NULLs as distinct in unique
                    // indexes. So method 7 may hold many rows with a NULL FieldKey, but only one
                    // row with FieldKey "x".
                    b.HasIndex(new[] { "FieldKey", "ProjectMethodID" }, "IX_ErpConditionFieldTags_FieldKey_ProjectMethodID")
                        .IsUnique();

                    // Each foreign key column has its own index, which speeds the Restrict checks
                    // made when an integration method, project method or source is deleted.
                    b.HasIndex(new[] { "LookupMethodID" }, "IX_ErpConditionFieldTags_LookupMethodID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ErpConditionFieldTags_ProjectMethodID");

                    b.HasIndex(new[] { "SourceID" }, "IX_ErpConditionFieldTags_SourceID");

                    b.ToTable("ErpConditionFieldTags");
                });

            // Lookup values per platform and field key. No relationships are declared, and
            // FieldKey is an integer here, so the database does not link it to the text FieldKey
            // of ErpConditionFieldTags.
            modelBuilder.Entity("EntityModel.Internal.ErpConditionLookup", b =>
                {
                    b.Property<int>("ErpConditionLookupID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ErpConditionLookupID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    // FieldKey is a NOT NULL integer; an unset property is stored as 0.
                    b.Property<int>("FieldKey")
                        .HasColumnType("integer");

                    b.Property<string>("Platform")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    b.HasKey("ErpConditionLookupID");

                    // ErpConditionLookups has only its primary key index.
                    b.ToTable("ErpConditionLookups");
                });

            // Per-execution outcome rows. They link to a project method (cascade), to source and
            // target bindings (restrict) and, after this migration, optionally to a callback (set
            // null).
            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    // The key is bigint and maps to a long property, so its range reaches
                    // 9,223,372,036,854,775,807, well beyond the integer keys of most other
                    // tables.
                    b.Property<long>("ResultID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("ResultID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("ResultID"));

                    // varchar(100) limits BusinessKey to 100 characters. PostgreSQL rejects a
                    // longer value with an error rather than cutting it, unless the excess
                    // characters are spaces.
                    b.Property<string>("BusinessKey")
                        .HasColumnType("varchar(100)");

                    // PostgreSQL has no one-byte integer, so the byte property is stored as
                    // smallint. The CLR side limits values to 0 through 255, while the column
                    // itself would allow up to 32767.
                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // IsRequired makes EntityName NOT NULL; an insert with a null EntityName
                    // fails.
                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("text");

                    // ErrorCode carries the same 100-character limit as BusinessKey.
                    b.Property<string>("ErrorCode")
                        .HasColumnType("varchar(100)");

                    b.Property<string>("ErrorMessage")
                        .HasColumnType("text");

                    b.Property<bool>("IsSuccess")
                        .HasColumnType("boolean");

                    // JobAndObjectMappingID has no relationship, so the database does not check it
                    // against JobAndObjectMappings.
                    b.Property<int?>("JobAndObjectMappingID")
                        .HasColumnType("integer");

                    b.Property<bool>("OffSystemTransfer")
                        .HasColumnType("boolean");

                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    // This is the property for the column added in Up. It is nullable like that
                    // column, and its column name matches so the model and the table agree.
                    b.Property<int?>("ProjectMethodBindingCallbackID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

                    // ProjectMethodID is required and cascades, so deleting a project method
                    // deletes its results.
                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    // QueueID is a nullable bigint with no relationship, so it is not checked
                    // against SourceQueues.
                    b.Property<long?>("QueueID")
                        .HasColumnType("bigint");

                    b.Property<string>("RefferalLink")
                        .HasColumnType("text");

                    b.Property<string>("RequestJson")
                        .HasColumnType("text");

                    b.Property<string>("ResponseJson")
                        .HasColumnType("text");

                    // Source and target binding IDs are required, and their Restrict rules below
                    // stop a binding from being deleted while results still name it.
                    b.Property<int>("SourceProjectMethodBindingId")
                        .HasColumnType("integer")
                        .HasColumnName("SourceProjectMethodBindingId");

                    b.Property<int>("TargetProjectMethodBindingId")
                        .HasColumnType("integer")
                        .HasColumnName("TargetProjectMethodBindingId");

                    b.Property<string>("TransactionID")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // ResultID is the key; nothing prevents several result rows for one
                    // BusinessKey.
                    b.HasKey("ResultID");

                    // Left unnamed, this index gets the derived name
                    // IX_ExecutionResults_ProjectMethodBindingCallbackID, which is the name Up
                    // creates, so the model and the database agree.
                    b.HasIndex("ProjectMethodBindingCallbackID");

                    // This index, named explicitly, serves both filters by method and the cascade
                    // from ProjectMethods.
                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ExecutionResults_ProjectMethodID");

                    // The binding indexes speed the Restrict checks made when a binding is
                    // deleted.
                    b.HasIndex(new[] { "SourceProjectMethodBindingId" }, "IX_ExecutionResults_SourceProjectMethodBindingId");

                    b.HasIndex(new[] { "TargetProjectMethodBindingId" }, "IX_ExecutionResults_TargetProjectMethodBindingId");

                    // ExecutionResults is one of the three tables to which Up added a callback
                    // column.
                    b.ToTable("ExecutionResults");
                });

            // Key and value pairs scoped by project and method. MethodID and ProjectID are
            // required integers with no relationships.
            modelBuilder.Entity("EntityModel.Internal.GeneralTable", b =>
                {
                    b.Property<int>("GeneralTableID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("GeneralTableID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("GeneralTableID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Key")
                        .HasColumnType("text");

                    // MethodID has no foreign key, so values are not checked against any methods
                    // table.
                    b.Property<int>("MethodID")
                        .HasColumnType("integer")
                        .HasColumnName("MethodID");

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // Value is unbounded text, and no unique index stops repeated keys for one
                    // project and method.
                    b.Property<string>("Value")
                        .HasColumnType("text");

                    b.HasKey("GeneralTableID");

                    // Index names are labels of their own, so their casing does not need to match
                    // the column name; only statements that drop or rename an index by name use
                    // them.
                    b.HasIndex(new[] { "CreateUserID" }, "IX_GeneralTables_CreateUserId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_GeneralTables_UpdateUserId");

                    b.ToTable("GeneralTables");
                });

            // Integration methods belong to a source through a cascade and are identified by
            // entity type, sub-entity type and operation kind.
            modelBuilder.Entity("EntityModel.Internal.IntegrationMethod", b =>
                {
                    b.Property<int>("IntegrationMethodID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("IntegrationMethodID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("IntegrationMethodID"));

                    // ContextType is integer here, while ExecutionResult, SourceQueue and
                    // TargetCursor store a column of that name as smallint.
                    b.Property<int>("ContextType")
                        .HasColumnType("integer");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("EntityType")
                        .HasColumnType("integer");

                    b.Property<string>("MethodName")
                        .HasColumnType("text");

                    b.Property<int>("OperationKind")
                        .HasColumnType("integer");

                    // SourceID is required and cascades, so deleting a source removes its
                    // integration methods.
                    b.Property<int>("SourceID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceID");

                    b.Property<int>("SubEntityType")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("IntegrationMethodID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_IntegrationMethods_CreateUserId");

                    // This index covers the three type columns without SourceID, for filters that
                    // do not name a source.
                    b.HasIndex(new[] { "EntityType", "SubEntityType", "OperationKind" }, "IX_IntegrationMethods_EntityType_SubEntityType_OpKind");

                    b.HasIndex(new[] { "SourceID" }, "IX_IntegrationMethods_SourceID");

                    // Worked example: with SourceID 3, EntityType 1, SubEntityType 0 and
                    // OperationKind 2 already stored, a second row with the same four values is
                    // rejected, while changing any one of them, for example OperationKind to 4, is
                    // accepted.
                    b.HasIndex(new[] { "SourceID", "EntityType", "SubEntityType", "OperationKind" }, "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind")
                        .IsUnique();

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_IntegrationMethods_UpdateUserId");

                    // A null schema leaves the table in the connection's default schema.
                    b.ToTable("IntegrationMethods", (string)null);
                });

            // Scheduling state for a job: cron settings, fire times, status strings, trigger
            // counters and an optional project.
            modelBuilder.Entity("EntityModel.Internal.JobAndObjectMapping", b =>
                {
                    b.Property<int>("JobAndObjectMappingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("JobAndObjectMappingID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("JobAndObjectMappingID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("CronExpression")
                        .HasColumnType("text");

                    // CronType and TriggerType are NOT NULL integers with no check constraint, so
                    // the database accepts any value.
                    b.Property<int>("CronType")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("EndTime")
                        .HasColumnType("timestamp without time zone");

                    // The time columns here are nullable, so a job that has never been scheduled
                    // or fired can hold NULL in them.
                    b.Property<DateTime?>("InitialStartTime")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("JobName")
                        .HasColumnType("text");

                    b.Property<string>("JobStatus")
                        .HasColumnType("text");

                    b.Property<bool?>("KeepLogs")
                        .HasColumnType("boolean");

                    b.Property<DateTime?>("NextFireTime")
                        .HasColumnType("timestamp without time zone");

                    // ObjectID and ObjectType are optional integers with no relationship, so the
                    // referenced object is not checked by the database.
                    b.Property<int?>("ObjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ObjectID");

                    b.Property<int?>("ObjectType")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("PrevFireTime")
                        .HasColumnType("timestamp without time zone");

                    // Priority is NOT NULL, so an unset value is stored as 0.
                    b.Property<int>("Priority")
                        .HasColumnType("integer");

                    // ProjectID is optional and uses Restrict below, so a project cannot be
                    // deleted while jobs point at it.
                    b.Property<int?>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<DateTime?>("StartTime")
                        .HasColumnType("timestamp without time zone");

                    // TimesTriggered is a NOT NULL counter; this model enforces no lower bound.
                    b.Property<int>("TimesTriggered")
                        .HasColumnType("integer");

                    b.Property<string>("TriggerName")
                        .HasColumnType("text");

                    b.Property<string>("TriggerStatus")
                        .HasColumnType("text");

                    b.Property<int>("TriggerType")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("JobAndObjectMappingID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("ProjectID");

                    b.HasIndex("UpdateUserID");

                    // JobAndObjectMappings is referenced by nothing in this model.
                    b.ToTable("JobAndObjectMappings");
                });

            // Languages hold a jsonb translation document plus names and an optional owner user.
            modelBuilder.Entity("EntityModel.Internal.Language", b =>
                {
                    b.Property<int>("LanguageID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("LanguageID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // LanguageJson is parsed and normalised by PostgreSQL as jsonb, so invalid
                    // JSON is rejected on insert.
                    b.Property<string>("LanguageJson")
                        .HasColumnType("jsonb");

                    b.Property<string>("LanguageName")
                        .HasColumnType("text");

                    b.Property<string>("LanguageShortName")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("LanguageID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("UpdateUserID");

                    b.HasIndex("UserID");

                    // Three optional user links, each with its own index, point from this table to
                    // Users.
                    b.ToTable("Languages");
                });

            // A list of email addresses with audit fields and no relationships.
            modelBuilder.Entity("EntityModel.Internal.MailTo", b =>
                {
                    b.Property<int>("MailToID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("MailToID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // Email is unbounded text with no unique index, so the same address can appear
                    // more than once.
                    b.Property<string>("Email")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("MailToID");

                    b.ToTable("MailTos");
                });

            // Notifications for a user, with read and status flags. UserID is a required integer
            // with no relationship, so notifications are not removed when a user is.
            modelBuilder.Entity("EntityModel.Internal.Notification", b =>
                {
                    b.Property<int>("NotificationID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("NotificationID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<bool>("IsRead")
                        .HasColumnType("boolean");

                    b.Property<string>("Message")
                        .HasColumnType("text");

                    b.Property<string>("Path")
                        .HasColumnType("text");

                    b.Property<string>("Priority")
                        .HasColumnType("text");

                    // Status and IsRead are separate NOT NULL booleans.
                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<string>("Subject")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("NotificationID");

                    // Notifications has only its primary key index, so filtering by UserID scans
                    // the table.
                    b.ToTable("Notifications");
                });

            // Projects tie to an ERP source through a cascade and own methods, method groups,
            // group details and targets through the cascades configured further down.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.Property<int>("ProjectID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // ErpSourceID is required; deleting its source deletes the project and,
                    // through further cascades, the project's methods, groups and targets.
                    b.Property<int>("ErpSourceID")
                        .HasColumnType("integer")
                        .HasColumnName("ErpSourceID");

                    // This property is NOT NULL and is used by the name LaslorlaNorTime in both
                    // code and SQL.
                    b.Property<DateTime>("LaslorlaNorTime")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("LicenseCode")
                        .HasColumnType("text");

                    b.Property<string>("ProjectDescription")
                        .HasColumnType("text");

                    b.Property<string>("ProjectName")
                        .HasColumnType("text");

                    // Status is a NOT NULL boolean, so an unset value is stored as false.
                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_Projects_CreateUserId");

                    b.HasIndex(new[] { "ErpSourceID" }, "IX_Projects_ErpSourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Projects_UpdateUserId");

                    // Projects is the parent for ProjectMethods, ProjectMethodGroup,
                    // ProjectMethodGroupDetail and ProjectTargets, all linked with cascades.
                    b.ToTable("Projects");
                });

            // Mapping rules between source and target models for one project method. A mapping can
            // nest under a parent mapping of the same table.
            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.Property<int>("ProjectMappingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMappingID"));

                    // Condition is free text with no structure enforced by the database.
                    b.Property<string>("Condition")
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    b.Property<string>("MappingMode")
                        .HasColumnType("text");

                    b.Property<bool>("MappingStatusVisibilityForInsertion")
                        .HasColumnType("boolean");

                    b.Property<bool>("MappingStatusVisibilityForUpdate")
                        .HasColumnType("boolean");

                    b.Property<string>("ParentFieldName")
                        .HasColumnType("text");

                    // ParentMappingID is a nullable self-reference: NULL marks a top-level
                    // mapping, and any other value must match a ProjectMappings row.
                    b.Property<int?>("ParentMappingID")
                        .HasColumnType("integer");

                    // ProjectMethodID is required and cascades, so deleting a method removes its
                    // mappings.
                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<string>("SourceAlias")
                        .HasColumnType("text");

                    b.Property<string>("SourceFieldName")
                        .HasColumnType("text");

                    b.Property<string>("SourceModel")
                        .HasColumnType("text");

                    b.Property<string>("SourceModelDescription")
                        .HasColumnType("text");

                    b.Property<string>("SourceType")
                        .HasColumnType("text");

                    b.Property<string>("TargetAlias")
                        .HasColumnType("text");

                    b.Property<string>("TargetModel")
                        .HasColumnType("text");

                    b.Property<string>("TargetType")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMappingID");

                    b.HasIndex("CreateUserID");

                    // The ParentMappingID index lets the database find children quickly when a
                    // parent mapping is deleted.
                    b.HasIndex("ParentMappingID");

                    b.HasIndex("ProjectMethodID");

                    b.HasIndex("UpdateUserID");

                    // ProjectMappings is the parent of ProjectMappingFields through a cascade.
                    b.ToTable("ProjectMappings");
                });

            // Field-level mapping lines under one ProjectMapping, holding a formula in text and
            // JSON form and status codes for insert and update.
            modelBuilder.Entity("EntityModel.Internal.ProjectMappingField", b =>
                {
                    b.Property<int>("ProjectMappingFieldID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMappingFieldID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Formule")
                        .HasColumnType("text");

                    // FormuleJson is plain text here, not jsonb, so the database does not validate
                    // it as JSON.
                    b.Property<string>("FormuleJson")
                        .HasColumnType("text");

                    // The status and type codes are NOT NULL integers with no check constraint.
                    b.Property<int>("MappingStatusForInsertion")
                        .HasColumnType("integer");

                    b.Property<int>("MappingStatusForUpdate")
                        .HasColumnType("integer");

                    b.Property<int>("MappingType")
                        .HasColumnType("integer");

                    // ProjectMappingID is required and cascades, so the field lines go with their
                    // mapping.
                    b.Property<int>("ProjectMappingID")
                        .HasColumnType("integer");

                    b.Property<string>("TargetField")
                        .HasColumnType("text");

                    // TemplateIndex is nullable, so a field line may carry no index.
                    b.Property<int?>("TemplateIndex")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMappingFieldID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("ProjectMappingID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("ProjectMappingFields");
                });

            // Project methods belong to a project through a cascade and carry run, parallelism and
            // manual-trigger settings. Two unique indexes constrain names and sync types within a
            // project.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.Property<int>("ProjectMethodID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodID"));

                    b.Property<bool>("CanBeAddedToTheGroupOnce")
                        .HasColumnType("boolean");

                    b.Property<bool>("CanBelongToOnlyOneMethodGroup")
                        .HasColumnType("boolean");

                    b.Property<bool>("ControlCondition")
                        .HasColumnType("boolean");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("EntityType")
                        .HasColumnType("integer");

                    b.Property<int>("FlowType")
                        .HasColumnType("integer");

                    b.Property<string>("HookKey")
                        .HasColumnType("text");

                    b.Property<DateTime?>("LastManuallyTriggeredDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    // The manual-trigger limits and counter are NOT NULL integers; the database
                    // stores them but applies no checks of its own.
                    b.Property<int>("ManuallyMaxTriggerDailyLimit")
                        .HasColumnType("integer");

                    b.Property<int>("ManuallyTriggerLimitSecond")
                        .HasColumnType("integer");

                    b.Property<int>("ManuallyTriggeredCount")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<string>("ProjectMethodName")
                        .HasColumnType("text");

                    b.Property<int?>("ProjectMethodTypeID")
                        .HasColumnType("integer");

                    // The parallelism and run-mode values are NOT NULL integers with no check
                    // constraint, so 0 or a negative value is accepted.
                    b.Property<int>("SourceMaxDegreeOfParallelism")
                        .HasColumnType("integer");

                    b.Property<int>("SourceRunMode")
                        .HasColumnType("integer");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    // SyncType is nullable; the filtered unique index below only constrains rows
                    // where it has a value.
                    b.Property<int?>("SyncType")
                        .HasColumnType("integer");

                    b.Property<int>("TargetMaxDegreeOfParallelism")
                        .HasColumnType("integer");

                    b.Property<int>("TargetRunMode")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodID");

                    b.HasIndex("ProjectMethodTypeID");

                    // ProjectMethodName is nullable text, and PostgreSQL treats NULLs as distinct
                    // here. So one project may hold any number of unnamed methods, but two methods
                    // named "Orders" in project 5 are rejected.
                    b.HasIndex("ProjectID", "ProjectMethodName")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethods_ProjectID_ProjectMethodName");

                    // The filter keeps NULL SyncType rows out of the index entirely. Project 5 may
                    // hold many methods without a SyncType, but only one with SyncType 2.
                    b.HasIndex("ProjectID", "SyncType")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethods_ProjectID_SyncType")
                        .HasFilter("\"SyncType\" IS NOT NULL");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethods_CreateUserId");

                    // A separate single-column index on ProjectID sits next to the two composite
                    // indexes that also start with ProjectID.
                    b.HasIndex(new[] { "ProjectID" }, "IX_ProjectMethods_ProjectID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethods_UpdateUserId");

                    // ProjectMethods is the parent for bindings, mappings, results, cursors,
                    // statistics and group details through cascades.
                    b.ToTable("ProjectMethods");
                });

            // Bindings attach an integration method to a project method in a given role and order.
            // Callbacks, queues, cursors, results and statistics refer to them.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBinding", b =>
                {
                    b.Property<int>("ProjectMethodBindingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodBindingID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // ExecutionOrder has no unique index, so two bindings of one method may share
                    // an order value.
                    b.Property<int>("ExecutionOrder")
                        .HasColumnType("integer");

                    b.Property<int>("IntegrationMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("IntegrationMethodID");

                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    b.Property<bool>("LogSuccessPayload")
                        .HasColumnType("boolean");

                    // PackageSize is a NOT NULL integer with no check constraint.
                    b.Property<int>("PackageSize")
                        .HasColumnType("integer")
                        .HasColumnName("PackageSize");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    // Role is an integer and part of the unique key below.
                    b.Property<int>("Role")
                        .HasColumnType("integer")
                        .HasColumnName("Role");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodBindingID");

                    // Project method 10 can bind integration method 4 once as role 1 and once as
                    // role 2, but a second role-1 binding of method 4 is rejected. All three
                    // columns are NOT NULL, so no NULL can slip past the check.
                    b.HasIndex("ProjectMethodID", "IntegrationMethodID", "Role")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodBindings_ProjectMethod_IntegrationMethod_Role");

                    b.HasIndex(new[] { "IntegrationMethodID" }, "IX_ProjectMethodBindings_IntegrationMethodID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodBindings_ProjectMethodID");

                    // A null schema keeps the table in the default schema.
                    b.ToTable("ProjectMethodBindings", (string)null);
                });

            // Callbacks link a binding to an integration method used as its callback, with an
            // optional condition text. This is the principal table for the three SetNull foreign
            // keys that Up adds.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBindingCallback", b =>
                {
                    b.Property<int>("ProjectMethodBindingCallbackID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodBindingCallbackID"));

                    // CallbackMethodID is required and uses Restrict, so an integration method
                    // cannot be deleted while a callback names it.
                    b.Property<int>("CallbackMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("CallbackMethodID");

                    // Condition is nullable free text with an explicit column name.
                    b.Property<string>("Condition")
                        .HasColumnType("text")
                        .HasColumnName("Condition");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // ProjectMethodBindingID is required and cascades from ProjectMethodBindings.
                    b.Property<int>("ProjectMethodBindingID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodBindingCallbackID");

                    // A binding cannot list the same callback method twice. Both columns are NOT
                    // NULL, so no NULL pairs bypass the check.
                    b.HasIndex("ProjectMethodBindingID", "CallbackMethodID")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodBindingCallbacks_Binding_CallbackMethod");

                    b.HasIndex(new[] { "CallbackMethodID" }, "IX_ProjectMethodBindingCallbacks_CallbackMethodID");

                    b.HasIndex(new[] { "ProjectMethodBindingID" }, "IX_ProjectMethodBindingCallbacks_ProjectMethodBindingID");

                    // Deleting a row here sets ProjectMethodBindingCallbackID to NULL in
                    // TargetCursors, SourceQueues and ExecutionResults, through the constraints Up
                    // added.
                    b.ToTable("ProjectMethodBindingCallbacks", (string)null);
                });

            // Method groups of a project, with a default cron expression, an order, flags and a
            // last run time.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.Property<int>("ProjectMethodGroupID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodGroupID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("DefaultCronExpression")
                        .HasColumnType("text");

                    b.Property<string>("GroupMethodName")
                        .HasColumnType("text");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    // LastRunTime is NOT NULL, so a group that has never run still stores a value,
                    // DateTime.MinValue when unset in code.
                    b.Property<DateTime>("LastRunTime")
                        .HasColumnType("timestamp without time zone");

                    // Order is a NOT NULL integer with no uniqueness within a project.
                    b.Property<int>("Order")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<bool>("SystemDefined")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodGroupID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethodGroup_CreateUserId");

                    b.HasIndex(new[] { "ProjectID" }, "IX_ProjectMethodGroup_ProjectID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethodGroup_UpdateUserId");

                    // The table name is singular, ProjectMethodGroup, so hand-written SQL must use
                    // that form.
                    b.ToTable("ProjectMethodGroup", (string)null);
                });

            // Each detail row places one project method into one group of a project, with its own
            // order and status.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroupDetail", b =>
                {
                    b.Property<int>("ProjectMethodGroupDetailID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodGroupDetailID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("Order")
                        .HasColumnType("integer");

                    // ProjectID, ProjectMethodGroupID and ProjectMethodID all cascade. A project
                    // delete reaches these rows directly and through groups and methods;
                    // PostgreSQL allows such overlapping cascade paths and removes each row once.
                    b.Property<int>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<int>("ProjectMethodGroupID")
                        .HasColumnType("integer");

                    // No unique index covers group and method together, so the database allows the
                    // same method twice in one group.
                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodGroupDetailID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethodGroupDetail_CreateUserId");

                    b.HasIndex(new[] { "ProjectID" }, "IX_ProjectMethodGroupDetail_ProjectID");

                    b.HasIndex(new[] { "ProjectMethodGroupID" }, "IX_ProjectMethodGroupDetail_ProjectMethodGroupID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodGroupDetail_ProjectMethodID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethodGroupDetail_UpdateUserId");

                    // This table is also named in the singular, ProjectMethodGroupDetail.
                    b.ToTable("ProjectMethodGroupDetail", (string)null);
                });

            // Per-method statistics keyed by source and target bindings: average response times
            // and record, success and error counts.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodStatistic", b =>
                {
                    b.Property<int>("ProjectMethodStatisticID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodStatisticID"));

                    // double precision holds the averages as 8-byte floating point, so they carry
                    // binary rounding.
                    b.Property<double>("AverageSourceResponseTime")
                        .HasColumnType("double precision");

                    b.Property<double>("AverageTargetResponseTime")
                        .HasColumnType("double precision");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // The counts are NOT NULL integers, so each tops out at 2,147,483,647.
                    b.Property<int>("ErrorTransactionCount")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<int>("RecordCount")
                        .HasColumnType("integer");

                    b.Property<int>("SourceProjectMethodBindingId")
                        .HasColumnType("integer");

                    b.Property<int>("SuccessfulTransactionCount")
                        .HasColumnType("integer");

                    b.Property<int>("TargetProjectMethodBindingId")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodStatisticID");

                    // Left unnamed, this index gets the derived name
                    // IX_ProjectMethodStatistic_SourceProjectMethodBindingId.
                    b.HasIndex("SourceProjectMethodBindingId");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethodStatistic_CreateUserId");

                    // This three-column index serves lookups by method, by method and target, or
                    // by all three columns, following its column order.
                    b.HasIndex(new[] { "ProjectMethodID", "TargetProjectMethodBindingId", "SourceProjectMethodBindingId" }, "IX_ProjectMethodStatistic_PM_Target_Source_Bindings");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodStatistic_ProjectMethodID");

                    // This composite starts with ProjectMethodID, so it also answers filters on
                    // the method alone.
                    b.HasIndex(new[] { "ProjectMethodID", "TargetProjectMethodBindingId" }, "IX_ProjectMethodStatistic_ProjectMethod_TargetBinding");

                    b.HasIndex(new[] { "TargetProjectMethodBindingId" }, "IX_ProjectMethodStatistic_TargetProjectMethodBindingId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethodStatistic_UpdateUserId");

                    // ProjectMethodStatistic is singular like the group tables.
                    b.ToTable("ProjectMethodStatistic", (string)null);
                });

            // Method types with a maximum record size and flags for manual triggering and workflow
            // groups. Project methods point at them optionally.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodType", b =>
                {
                    b.Property<int>("ProjectMethodTypeID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodTypeID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // MaxRecordSize is a NOT NULL integer with no range check.
                    b.Property<int>("MaxRecordSize")
                        .HasColumnType("integer");

                    b.Property<string>("ProjectMethodTypeName")
                        .HasColumnType("text");

                    b.Property<bool>("ShouldItBeImplementedInManualTriggering")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // This value is free text; the database does not interpret the groups it
                    // lists.
                    b.Property<string>("WhichWorkflowGroupsWillItBeValidFor")
                        .HasColumnType("text");

                    b.HasKey("ProjectMethodTypeID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("ProjectMethodTypes");
                });

            // Targets pair a project with a source, both through cascades.
            modelBuilder.Entity("EntityModel.Internal.ProjectTarget", b =>
                {
                    b.Property<int>("ProjectTargetID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectTargetID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectTargetID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    // TargetSourceID is required and cascades, so deleting a source removes every
                    // target that used it.
                    b.Property<int>("TargetSourceID")
                        .HasColumnType("integer")
                        .HasColumnName("TargetSourceID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectTargetID");

                    b.HasIndex(new[] { "ProjectID" }, "IX_ProjectTargets_ProjectID");

                    b.HasIndex(new[] { "TargetSourceID" }, "IX_ProjectTargets_TargetSourceID");

                    // ProjectTargets has no unique index on project and source, so the same pair
                    // can appear twice.
                    b.ToTable("ProjectTargets");
                });

            // Query settings with names, types, a function text and change-tracking options, plus
            // audit links.
            modelBuilder.Entity("EntityModel.Internal.QuerySetting", b =>
                {
                    b.Property<int>("QuerySettingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("QuerySettingID"));

                    b.Property<int?>("ChangingDataInterval")
                        .HasColumnType("integer");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("CustomQueryName")
                        .HasColumnType("text");

                    b.Property<string>("DefaultQueryName")
                        .HasColumnType("text");

                    // GetChangedData is a bool?, so NULL is a third state next to true and false.
                    b.Property<bool?>("GetChangedData")
                        .HasColumnType("boolean");

                    b.Property<string>("QueryDescription")
                        .HasColumnType("text");

                    b.Property<string>("QueryFunction")
                        .HasColumnType("text");

                    b.Property<string>("QuerySettingType")
                        .HasColumnType("text");

                    b.Property<string>("QueryType")
                        .HasColumnType("text");

                    // The property named Update is a nullable integer, and the column carries the
                    // same name.
                    b.Property<int?>("Update")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("QuerySettingID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("QuerySettings");
                });

            // Sources are named endpoints with an icon, type and status flags. Projects, targets,
            // integration methods, settings and field tags refer to them.
            modelBuilder.Entity("EntityModel.Internal.Source", b =>
                {
                    b.Property<int>("SourceID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("SourceID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SourceID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    // IsConditionable is a NOT NULL boolean.
                    b.Property<bool>("IsConditionable")
                        .HasColumnType("boolean");

                    b.Property<int>("OriginType")
                        .HasColumnType("integer");

                    // bytea holds the icon as raw bytes, and the database applies no size limit
                    // beyond its own.
                    b.Property<byte[]>("SourceIcon")
                        .HasColumnType("bytea");

                    b.Property<string>("SourceName")
                        .HasColumnType("text");

                    b.Property<bool>("SourceStatus")
                        .HasColumnType("boolean");

                    b.Property<string>("SourceType")
                        .HasColumnType("text");

                    // Status and SourceStatus are two separate NOT NULL booleans.
                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SourceID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_Sources_CreateUserId");

                    // SourceName is nullable, so any number of sources may have no name, while two
                    // sources named "Shop" are rejected.
                    b.HasIndex(new[] { "SourceName" }, "IX_Sources_SourceName")
                        .IsUnique();

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Sources_UpdateUserId");

                    // Deleting a source cascades to its integration methods, projects and targets,
                    // but Restrict on ErpConditionFieldTags blocks the delete while tags still
                    // point at it.
                    b.ToTable("Sources");
                });

            // Installation steps recorded by source name and version text, with an approval flag.
            modelBuilder.Entity("EntityModel.Internal.SourceInstallationStep", b =>
                {
                    b.Property<int>("SourceInstallationStepID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SourceInstallationStepID"));

                    // Approved is NOT NULL, so an unset value is stored as false.
                    b.Property<bool>("Approved")
                        .HasColumnType("boolean");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("SourceName")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Version")
                        .HasColumnType("text");

                    b.HasKey("SourceInstallationStepID");

                    // SourceName here is plain text, not a foreign key to Sources.
                    b.ToTable("SourceInstallationSteps");
                });

            // Queued work items for a source binding, each carrying a business key, context data
            // and, after this migration, an optional callback.
            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    // QueueID is an integer identity, at most 2,147,483,647; the bigint QueueID
                    // and LastProcessedQueueId columns elsewhere can hold any of these values.
                    b.Property<int>("QueueID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("QueueID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("QueueID"));

                    b.Property<string>("BusinessKey")
                        .HasColumnType("text");

                    // ContextData is unbounded text that the database does not parse.
                    b.Property<string>("ContextData")
                        .HasColumnType("text");

                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // EntityName is both NOT NULL and limited to 100 characters; a longer or null
                    // value is rejected on insert.
                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    // OperationType is stored as smallint like the other byte properties.
                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    // This is the property for the column added to SourceQueues in Up, nullable
                    // and with the same column name.
                    b.Property<int?>("ProjectMethodBindingCallbackID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

                    // SourceProjectMethodBindingId is required and uses Restrict, so a binding
                    // with queued rows cannot be deleted.
                    b.Property<int>("SourceProjectMethodBindingId")
                        .HasColumnType("integer")
                        .HasColumnName("SourceProjectMethodBindingId");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("QueueID");

                    // Left unnamed, this index gets the name
                    // IX_SourceQueues_ProjectMethodBindingCallbackID, matching Up.
                    b.HasIndex("ProjectMethodBindingCallbackID");

                    b.HasIndex(new[] { "SourceProjectMethodBindingId" }, "IX_SourceQueues_SourceProjectMethodBindingId");

                    // SourceQueues is one of the three tables that now reference callbacks.
                    b.ToTable("SourceQueues");
                });

            // System settings hold key, value and input metadata, with optional links to a source
            // and up to three users. Grid settings and setting lookups cascade from them.
            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
                    // The property SystemSettingID is stored in a column named SettingID, so SQL
                    // and foreign keys that target this table use SettingID.
                    b.Property<int>("SystemSettingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("SettingID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SystemSettingID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("DefaultValue")
                        .HasColumnType("text");

                    b.Property<bool>("Display")
                        .HasColumnType("boolean");

                    b.Property<string>("Info")
                        .HasColumnType("text");

                    b.Property<string>("InputName")
                        .HasColumnType("text");

                    b.Property<string>("InputType")
                        .HasColumnType("text");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<string>("Label")
                        .HasColumnType("text");

                    b.Property<string>("PlaceHolder")
                        .HasColumnType("text");

                    // RowNumber is nullable and not unique.
                    b.Property<int?>("RowNumber")
                        .HasColumnType("integer");

                    // SectionID has no relationship, so it is not checked against
                    // SystemSettingSections.
                    b.Property<int?>("SectionID")
                        .HasColumnType("integer");

                    b.Property<string>("SelectType")
                        .HasColumnType("text");

                    b.Property<string>("SettingDescription")
                        .HasColumnType("text");

                    b.Property<string>("SettingGroupKey")
                        .HasColumnType("text");

                    b.Property<string>("SettingKey")
                        .HasColumnType("text");

                    b.Property<string>("SettingValue")
                        .HasColumnType("text");

                    // SourceID is optional; its relationship below sets no delete rule.
                    b.Property<int?>("SourceID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceID");

                    // SourceMethodID has no foreign key, as on DataGridColumn.
                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // UserID is a fourth user link; it has a relationship below but no reference
                    // navigation on this entity.
                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("SystemSettingID");

                    // Left unnamed, this index gets the derived name IX_SystemSettings_UserID.
                    b.HasIndex("UserID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_SystemSettings_CreateUserId");

                    b.HasIndex(new[] { "SourceID" }, "IX_SystemSettings_SourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_SystemSettings_UpdateUserId");

                    // Deleting a setting cascades to DataGridSettings and SystemSettingLookups.
                    b.ToTable("SystemSettings");
                });

            // Setting groups with a key, title, icon and an optional source.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingGroup", b =>
                {
                    b.Property<int>("SystemSettingGroupID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SystemSettingGroupID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    b.Property<string>("GroupKey")
                        .HasColumnType("text");

                    b.Property<string>("Icon")
                        .HasColumnType("text");

                    // SourceID is optional, and the relationship below gives Source no collection
                    // of groups.
                    b.Property<int?>("SourceID")
                        .HasColumnType("integer");

                    b.Property<string>("Title")
                        .HasColumnType("text");

                    // UniqueID is nullable text; no index is declared on it.
                    b.Property<string>("UniqueID")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SystemSettingGroupID");

                    b.HasIndex("SourceID");

                    // SystemSettingGroups links only to Sources.
                    b.ToTable("SystemSettingGroups");
                });

            // Lookup options for a system setting: a label, a value, an order and a disabled flag.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingLookup", b =>
                {
                    b.Property<int>("SystemSettingLookupID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SystemSettingLookupID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<bool>("Disabled")
                        .HasColumnType("boolean");

                    b.Property<string>("Label")
                        .HasColumnType("text");

                    b.Property<int?>("RowNum")
                        .HasColumnType("integer");

                    // SystemSettingID is required and cascades, so the options go with their
                    // setting.
                    b.Property<int>("SystemSettingID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    b.HasKey("SystemSettingLookupID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("SystemSettingID");

                    b.HasIndex("UpdateUserID");

                    // SystemSettingLookups is cleared by the database when its setting is deleted.
                    b.ToTable("SystemSettingLookups");
                });

            // Setting sections with a title, icon, row number and licence fields; no relationships
            // are declared.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingSection", b =>
                {
                    b.Property<int>("SystemSettingSectionID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SystemSettingSectionID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Icon")
                        .HasColumnType("text");

                    b.Property<string>("LicenceError")
                        .HasColumnType("text");

                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    // LicenceStatus is a NOT NULL boolean next to the nullable LicenceError and
                    // LicenceKey texts.
                    b.Property<bool>("LicenceStatus")
                        .HasColumnType("boolean");

                    b.Property<int?>("RowNumber")
                        .HasColumnType("integer");

                    b.Property<string>("Title")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SystemSettingSectionID");

                    // SystemSettingSections has only its primary key index.
                    b.ToTable("SystemSettingSections");
                });

            // Cursors record, per method and source/target binding pair, the last queue ID
            // processed, and after this migration an optional callback.
            modelBuilder.Entity("EntityModel.Internal.TargetCursor", b =>
                {
                    b.Property<int>("TargetCursorID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("TargetCursorID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("TargetCursorID"));

                    // ContextType is a byte stored as smallint, as on SourceQueue and
                    // ExecutionResult.
                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // EntityName is NOT NULL and limited to 100 characters.
                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    // LastProcessedQueueId is a NOT NULL bigint, so a new cursor saved without a
                    // value starts at 0.
                    b.Property<long>("LastProcessedQueueId")
                        .HasColumnType("bigint");

                    // This is the property for the TargetCursors column added in Up.
                    b.Property<int?>("ProjectMethodBindingCallbackID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

                    // ProjectMethodID is required and cascades, so a method delete removes its
                    // cursors.
                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<int>("SourceProjectMethodBindingId")
                        .HasColumnType("integer")
                        .HasColumnName("SourceProjectMethodBindingId");

                    b.Property<int>("TargetProjectMethodBindingId")
                        .HasColumnType("integer")
                        .HasColumnName("TargetProjectMethodBindingId");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("TargetCursorID");

                    // Left unnamed, this index gets the name
                    // IX_TargetCursors_ProjectMethodBindingCallbackID, matching Up.
                    b.HasIndex("ProjectMethodBindingCallbackID");

                    // Left unnamed, this index gets the derived name
                    // IX_TargetCursors_ProjectMethodID.
                    b.HasIndex("ProjectMethodID");

                    b.HasIndex(new[] { "SourceProjectMethodBindingId" }, "IX_TargetCursors_SourceProjectMethodBindingId");

                    b.HasIndex(new[] { "TargetProjectMethodBindingId" }, "IX_TargetCursors_TargetProjectMethodBindingId");

                    // TargetCursors has no unique index over its method and binding columns, so
                    // duplicates are not blocked by the database.
                    b.ToTable("TargetCursors");
                });

            // Users hold an email and an authorization group ID; many tables point at them for
            // audit fields.
            modelBuilder.Entity("EntityModel.Internal.User", b =>
                {
                    b.Property<int>("UserID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("UserID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("UserID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Email")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // UserAuthorizationGroupID is a required integer with no relationship, so the
                    // database does not check the group exists.
                    b.Property<int>("UserAuthorizationGroupID")
                        .HasColumnType("integer");

                    b.HasKey("UserID");

                    // Users is the principal for the CreateUser, UpdateUser and User links
                    // throughout this model.
                    b.ToTable("Users");
                });

            // Authorization groups with a name and a private flag.
            modelBuilder.Entity("EntityModel.Internal.UserAuthorizationGroup", b =>
                {
                    b.Property<int>("UserAuthorizationGroupID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("UserAuthorizationGroupID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("GroupName")
                        .HasColumnType("text");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("UserAuthorizationGroupID");

                    b.ToTable("UserAuthorizationGroups");
                });

            // Matches pair an authorization group ID with a controller name.
            modelBuilder.Entity("EntityModel.Internal.UserAuthorizationGroupMatch", b =>
                {
                    b.Property<int>("UserAuthorizationGroupMatchID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("UserAuthorizationGroupMatchID"));

                    b.Property<string>("ControllerName")
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // UserAuthorizationGroupID has no foreign key, so deleting a group leaves its
                    // matches in place.
                    b.Property<int>("UserAuthorizationGroupID")
                        .HasColumnType("integer");

                    b.HasKey("UserAuthorizationGroupMatchID");

                    // The table name is UserAuthorizationGroupMatchs, as written here.
                    b.ToTable("UserAuthorizationGroupMatchs");
                });

            // The relationship block for DataGridCell: a cell depends on its column, grid and row,
            // and all three links are required and cascade.
            modelBuilder.Entity("EntityModel.Internal.DataGridCell", b =>
                {
                    // Cascade means the database deletes a column's cells when the column is
                    // deleted. IsRequired keeps ColumnID NOT NULL for this relationship.
                    b.HasOne("EntityModel.Internal.DataGridColumn", "Column")
                        .WithMany()
                        .HasForeignKey("ColumnID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // No OnDelete is given for this optional link, so EF's default for optional
                    // relationships applies: the database does not set the column to NULL itself.
                    // Deleting a user still referenced here is rejected unless EF has first nulled
                    // the referencing rows it tracks. The same holds for the other user links
                    // below that name no delete rule.
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // With Column and Row also cascading from the grid, a grid delete reaches each
                    // cell by three paths; PostgreSQL accepts this and removes the cell once.
                    b.HasOne("EntityModel.Internal.DataGridSetting", "DataGrid")
                        .WithMany()
                        .HasForeignKey("DataGridID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a row removes its cells through this cascade.
                    b.HasOne("EntityModel.Internal.DataGridRow", "Row")
                        .WithMany()
                        .HasForeignKey("RowID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // UpdateUser follows the same default rule as CreateUser.
                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    // Navigation calls record the properties the entity type exposes, so EF can
                    // load related rows through them and keep references in tracked entities in
                    // step.
                    b.Navigation("Column");

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("Row");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for DataGridColumn: a required, cascading grid link plus the
            // two audit links.
            modelBuilder.Entity("EntityModel.Internal.DataGridColumn", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // Deleting a grid setting removes its columns, and through them their cells
                    // and lookups.
                    b.HasOne("EntityModel.Internal.DataGridSetting", "DataGrid")
                        .WithMany()
                        .HasForeignKey("DataGridID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for DataGridLookup: cascades from column and grid, and
            // optional audit links.
            modelBuilder.Entity("EntityModel.Internal.DataGridLookup", b =>
                {
                    // A lookup entry is deleted with its column.
                    b.HasOne("EntityModel.Internal.DataGridColumn", "Column")
                        .WithMany()
                        .HasForeignKey("ColumnID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.DataGridSetting", "DataGrid")
                        .WithMany()
                        .HasForeignKey("DataGridID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("Column");

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for DataGridRow: a cascade from the grid and the audit links.
            modelBuilder.Entity("EntityModel.Internal.DataGridRow", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // A grid delete removes its rows, which in turn removes their cells.
                    b.HasOne("EntityModel.Internal.DataGridSetting", "DataGrid")
                        .WithMany()
                        .HasForeignKey("DataGridID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for DataGridSetting: owned by a SystemSetting through a
            // cascade.
            modelBuilder.Entity("EntityModel.Internal.DataGridSetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // Deleting a system setting deletes its grid settings, and the cascades above
                    // carry on to their cells, columns, rows and lookups.
                    b.HasOne("EntityModel.Internal.SystemSetting", "SystemSetting")
                        .WithMany()
                        .HasForeignKey("SystemSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("SystemSetting");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for DynamicForm: three optional user links, none with a
            // delete rule.
            modelBuilder.Entity("EntityModel.Internal.DynamicForm", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    // The User link uses its own UserID column and the same default delete rule as
                    // the audit links.
                    b.HasOne("EntityModel.Internal.User", "User")
                        .WithMany()
                        .HasForeignKey("UserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");

                    b.Navigation("User");
                });

            // The relationship block for DynamicFormSubmission: a required, cascading form link
            // plus three user links.
            modelBuilder.Entity("EntityModel.Internal.DynamicFormSubmission", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // Deleting a form deletes its submissions.
                    b.HasOne("EntityModel.Internal.DynamicForm", "DynamicForm")
                        .WithMany()
                        .HasForeignKey("DynamicFormID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.HasOne("EntityModel.Internal.User", "User")
                        .WithMany()
                        .HasForeignKey("UserID");

                    b.Navigation("CreateUser");

                    b.Navigation("DynamicForm");

                    b.Navigation("UpdateUser");

                    b.Navigation("User");
                });

            // The relationship block for ErpCondition: an optional link to a project method.
            modelBuilder.Entity("EntityModel.Internal.ErpCondition", b =>
                {
                    // Restrict blocks deleting a method that still has conditions.
                    // WithMany("ErpConditions") gives ProjectMethod a collection of them.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ErpConditions")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("ProjectMethod");
                });

            // The relationship block for ErpConditionFieldTag: three Restrict links, each with a
            // named collection on its principal.
            modelBuilder.Entity("EntityModel.Internal.ErpConditionFieldTag", b =>
                {
                    // The lookup method link is optional, but while set it stops its integration
                    // method from being deleted.
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "LookupMethod")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("LookupMethodID")
                        .OnDelete(DeleteBehavior.Restrict);

                    // A required project method link with Restrict: methods with tags cannot be
                    // deleted.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A required source link with Restrict, exposed on Source as
                    // ErpConditionFieldTags.
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("SourceID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LookupMethod");

                    b.Navigation("ProjectMethod");

                    b.Navigation("Source");
                });

            // The relationship block for ExecutionResult, including the new optional callback
            // link.
            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    // This is the SetNull relationship Up creates. WithMany() names no collection,
                    // so a callback exposes no list of results; without IsRequired, the foreign
                    // key stays nullable.
                    b.HasOne("EntityModel.Internal.ProjectMethodBindingCallback", "ProjectMethodBindingCallback")
                        .WithMany()
                        .HasForeignKey("ProjectMethodBindingCallbackID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // A required cascade from ProjectMethods.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Restrict on the source binding blocks deleting a binding that still has
                    // results.
                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "SourceProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("SourceProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The target binding uses the same Restrict rule.
                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "TargetProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("TargetProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // These four navigations make the method, the callback and both bindings
                    // loadable from a result.
                    b.Navigation("ProjectMethod");

                    b.Navigation("ProjectMethodBindingCallback");

                    b.Navigation("SourceProjectMethodBinding");

                    b.Navigation("TargetProjectMethodBinding");
                });

            // The relationship block for GeneralTable: audit links with named collections on User.
            modelBuilder.Entity("EntityModel.Internal.GeneralTable", b =>
                {
                    // WithMany("GeneralTableCreateUsers") gives User a collection of the rows it
                    // created.
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("GeneralTableCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("GeneralTableUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for IntegrationMethod: a cascade from Source plus audit links
            // with User-side collections.
            modelBuilder.Entity("EntityModel.Internal.IntegrationMethod", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("IntegrationMethodCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // Deleting a source deletes its integration methods; Restrict links from
                    // bindings, callbacks and field tags can block that delete.
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("IntegrationMethods")
                        .HasForeignKey("SourceID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("IntegrationMethodUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Source");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for JobAndObjectMapping: an optional project link with
            // Restrict.
            modelBuilder.Entity("EntityModel.Internal.JobAndObjectMapping", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // A project with jobs cannot be deleted until those jobs are removed or their
                    // ProjectID is cleared.
                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany()
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Project");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for Language: three optional user links.
            modelBuilder.Entity("EntityModel.Internal.Language", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.HasOne("EntityModel.Internal.User", "User")
                        .WithMany()
                        .HasForeignKey("UserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");

                    b.Navigation("User");
                });

            // The relationship block for Project: a required ERP source link with cascade, plus
            // audit links.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // Deleting a source deletes every project using it as ERP source, and the
                    // project cascades continue from there.
                    b.HasOne("EntityModel.Internal.Source", "ErpSource")
                        .WithMany("ProjectErpSources")
                        .HasForeignKey("ErpSourceID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("ErpSource");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectMapping: a self-reference plus a cascade from
            // ProjectMethod.
            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // The parent link names no delete rule, so deleting a parent that still has
                    // children is rejected unless EF has nulled the loaded children first.
                    // ChildMappings is the inverse collection.
                    b.HasOne("EntityModel.Internal.ProjectMapping", "ParentMapping")
                        .WithMany("ChildMappings")
                        .HasForeignKey("ParentMappingID");

                    // Deleting a method deletes its mappings.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("ParentMapping");

                    b.Navigation("ProjectMethod");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectMappingField: a cascade from its mapping.
            modelBuilder.Entity("EntityModel.Internal.ProjectMappingField", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // Deleting a mapping removes its field lines.
                    b.HasOne("EntityModel.Internal.ProjectMapping", "ProjectMapping")
                        .WithMany()
                        .HasForeignKey("ProjectMappingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("ProjectMapping");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectMethod: project cascade, optional type and audit
            // links.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // Deleting a project deletes its methods, exposed on Project as
                    // ProjectMethods.
                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany("ProjectMethods")
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The type link is optional with no delete rule; the collection on
                    // ProjectMethodType is named ProjectMethod.
                    b.HasOne("EntityModel.Internal.ProjectMethodType", "ProjectMethodType")
                        .WithMany("ProjectMethod")
                        .HasForeignKey("ProjectMethodTypeID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectMethodUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Project");

                    b.Navigation("ProjectMethodType");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectMethodBinding.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBinding", b =>
                {
                    // Restrict keeps an integration method from being deleted while a binding uses
                    // it.
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "IntegrationMethod")
                        .WithMany()
                        .HasForeignKey("IntegrationMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Deleting a project method deletes its bindings.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("IntegrationMethod");

                    b.Navigation("ProjectMethod");
                });

            // The relationship block for ProjectMethodBindingCallback.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBindingCallback", b =>
                {
                    // The callback method link is required and Restrict.
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "CallbackMethod")
                        .WithMany()
                        .HasForeignKey("CallbackMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A binding delete cascades to its callbacks, and each deleted callback then
                    // clears the reference on queues, cursors and results through the SetNull keys
                    // from Up.
                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "ProjectMethodBinding")
                        .WithMany("ProjectMethodBindingCallbacks")
                        .HasForeignKey("ProjectMethodBindingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("CallbackMethod");

                    b.Navigation("ProjectMethodBinding");
                });

            // The relationship block for ProjectMethodGroup: a project cascade and audit links.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodGroupCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // Deleting a project deletes its method groups.
                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany("ProjectMethodGroups")
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectMethodGroupUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Project");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectMethodGroupDetail: three cascades and audit links.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroupDetail", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodGroupDetailCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // The direct project cascade gives a second path besides the one through
                    // groups.
                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany("ProjectMethodGroupDetails")
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a group deletes its detail rows.
                    b.HasOne("EntityModel.Internal.ProjectMethodGroup", "ProjectMethodGroup")
                        .WithMany("ProjectMethodGroupDetails")
                        .HasForeignKey("ProjectMethodGroupID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a method removes it from every group it was in.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ProjectMethodGroupDetails")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectMethodGroupDetailUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Project");

                    b.Navigation("ProjectMethod");

                    b.Navigation("ProjectMethodGroup");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectMethodStatistic.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodStatistic", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodStatisticCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // Statistics go with their method through this cascade.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ProjectMethodStatistics")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Restrict on both bindings blocks deleting a binding that has statistics.
                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "SourceProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("SourceProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "TargetProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("TargetProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectMethodStatisticUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("ProjectMethod");

                    b.Navigation("SourceProjectMethodBinding");

                    b.Navigation("TargetProjectMethodBinding");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectMethodType: audit links only.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodType", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for ProjectTarget: cascades from project and source.
            modelBuilder.Entity("EntityModel.Internal.ProjectTarget", b =>
                {
                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany("ProjectTargets")
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a source deletes the targets that point at it.
                    b.HasOne("EntityModel.Internal.Source", "TargetSource")
                        .WithMany("ProjectTargets")
                        .HasForeignKey("TargetSourceID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Project");

                    b.Navigation("TargetSource");
                });

            // The relationship block for QuerySetting: audit links only.
            modelBuilder.Entity("EntityModel.Internal.QuerySetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for Source: audit links with User-side collections.
            modelBuilder.Entity("EntityModel.Internal.Source", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("SourceCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("SourceUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for SourceQueue, including the new callback link.
            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    // SetNull clears the callback on queued rows when the callback is deleted;
                    // WithMany() names no collection.
                    b.HasOne("EntityModel.Internal.ProjectMethodBindingCallback", "ProjectMethodBindingCallback")
                        .WithMany()
                        .HasForeignKey("ProjectMethodBindingCallbackID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // The source binding is required with Restrict, and its navigation is named
                    // ProjectMethodBinding.
                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "ProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("SourceProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectMethodBinding");

                    b.Navigation("ProjectMethodBindingCallback");
                });

            // The relationship block for SystemSetting: source, audit and owner user links.
            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("SystemSettingCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // The source link is optional with no delete rule, exposed on Source as
                    // SystemSettings.
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("SystemSettings")
                        .HasForeignKey("SourceID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("SystemSettingUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    // A null navigation name means SystemSetting has no property for this user;
                    // only User.SystemSettingUsers exposes these rows.
                    b.HasOne("EntityModel.Internal.User", null)
                        .WithMany("SystemSettingUsers")
                        .HasForeignKey("UserID");

                    // No Navigation call is made for UserID, since this side has no navigation
                    // property.
                    b.Navigation("CreateUser");

                    b.Navigation("Source");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for SystemSettingGroup: an optional source link with no
            // collection on Source.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingGroup", b =>
                {
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany()
                        .HasForeignKey("SourceID");

                    b.Navigation("Source");
                });

            // The relationship block for SystemSettingLookup: a cascade from the setting and audit
            // links.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingLookup", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // Deleting a setting deletes its lookup options.
                    b.HasOne("EntityModel.Internal.SystemSetting", "SystemSetting")
                        .WithMany()
                        .HasForeignKey("SystemSettingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("SystemSetting");

                    b.Navigation("UpdateUser");
                });

            // The relationship block for TargetCursor, including the new callback link.
            modelBuilder.Entity("EntityModel.Internal.TargetCursor", b =>
                {
                    // SetNull clears the callback reference on cursors when the callback row is
                    // deleted.
                    b.HasOne("EntityModel.Internal.ProjectMethodBindingCallback", "ProjectMethodBindingCallback")
                        .WithMany()
                        .HasForeignKey("ProjectMethodBindingCallbackID")
                        .OnDelete(DeleteBehavior.SetNull);

                    // A method delete removes its cursors.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Both binding links use Restrict, so a binding with cursors cannot be
                    // deleted.
                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "SourceProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("SourceProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "TargetProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("TargetProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectMethod");

                    b.Navigation("ProjectMethodBindingCallback");

                    b.Navigation("SourceProjectMethodBinding");

                    b.Navigation("TargetProjectMethodBinding");
                });

            // The blocks from here on declare inverse collection navigations, one for each
            // relationship above that named a collection in WithMany. Relationships that used
            // WithMany() with no name have no entry here.
            modelBuilder.Entity("EntityModel.Internal.IntegrationMethod", b =>
                {
                    // IntegrationMethod exposes the field tags that use it as lookup method.
                    b.Navigation("ErpConditionFieldTags");
                });

            // Project exposes its groups, group details, methods and targets.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodGroups");

                    b.Navigation("ProjectMethods");

                    b.Navigation("ProjectTargets");
                });

            // ChildMappings is the inverse of ParentMapping.
            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.Navigation("ChildMappings");
                });

            // ProjectMethod exposes its field tags, conditions, group details and statistics; its
            // bindings, mappings and results were configured with WithMany() and have no
            // collection here.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.Navigation("ErpConditionFieldTags");

                    b.Navigation("ErpConditions");

                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodStatistics");
                });

            // Bindings expose their callbacks; queues, cursors and results reach a callback only
            // through their own navigations.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBinding", b =>
                {
                    b.Navigation("ProjectMethodBindingCallbacks");
                });

            // ProjectMethodGroup exposes its detail rows.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");
                });

            // ProjectMethodType's collection of methods is named ProjectMethod.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodType", b =>
                {
                    b.Navigation("ProjectMethod");
                });

            // Source exposes field tags, integration methods, projects using it as ERP source,
            // targets and settings.
            modelBuilder.Entity("EntityModel.Internal.Source", b =>
                {
                    b.Navigation("ErpConditionFieldTags");

                    b.Navigation("IntegrationMethods");

                    b.Navigation("ProjectErpSources");

                    b.Navigation("ProjectTargets");

                    b.Navigation("SystemSettings");
                });

            // User exposes one collection for each audit or owner link that named one in WithMany.
            // Links made with WithMany(), such as those from the grid tables, have none.
            modelBuilder.Entity("EntityModel.Internal.User", b =>
                {
                    b.Navigation("GeneralTableCreateUsers");

                    b.Navigation("GeneralTableUpdateUsers");

                    b.Navigation("IntegrationMethodCreateUsers");

                    b.Navigation("IntegrationMethodUpdateUsers");

                    b.Navigation("ProjectCreateUsers");

                    b.Navigation("ProjectMethodCreateUsers");

                    b.Navigation("ProjectMethodGroupCreateUsers");

                    b.Navigation("ProjectMethodGroupDetailCreateUsers");

                    b.Navigation("ProjectMethodGroupDetailUpdateUsers");

                    b.Navigation("ProjectMethodGroupUpdateUsers");

                    b.Navigation("ProjectMethodStatisticCreateUsers");

                    b.Navigation("ProjectMethodStatisticUpdateUsers");

                    b.Navigation("ProjectMethodUpdateUsers");

                    b.Navigation("ProjectUpdateUsers");

                    b.Navigation("SourceCreateUsers");

                    b.Navigation("SourceUpdateUsers");

                    b.Navigation("SystemSettingCreateUsers");

                    b.Navigation("SystemSettingUpdateUsers");

                    // SystemSettingUsers is the only way to reach settings owned through UserID,
                    // since SystemSetting has no navigation back.
                    b.Navigation("SystemSettingUsers");
                });
#pragma warning restore 612, 618
        }
    }
}
