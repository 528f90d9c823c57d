/*
 * Adds a nullable SourceID column to the SystemSettings table, indexes it and ties it by foreign
 * key to Sources.SourceID, so a system setting can belong to at most one source. Up makes these
 * changes in dependency order: the column first, then the index, then the constraint. Down undoes
 * them in reverse order, so each statement only names objects that still exist at that point.
 * BuildTargetModel rebuilds the whole entity model as it stands once Up has run, including the
 * SystemSetting.Source navigation and the Source.SystemSettings collection that the new column
 * backs.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260331125810_AddSourceIdToSystemSetting")]
    public class AddSourceIdToSystemSetting : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Up runs when the database is migrated forward to this migration. The column has to
            // be created first because the index and the foreign key below both name it, and
            // either call would fail against a table that lacks it. The column is nullable, so
            // existing SystemSettings rows receive NULL and need no default value. A row whose
            // SourceID is NULL belongs to no source, and the foreign key does not check it,
            // because a NULL referencing value always satisfies a foreign key constraint in SQL.
            migrationBuilder.AddColumn<int>(
                name: "SourceID",
                table: "SystemSettings",
                type: "integer",
                nullable: true);

            // The index name follows EF Core's IX_<table>_<column> pattern and matches the name
            // the target model below declares for SystemSetting.SourceID. Down drops the index by
            // this exact string, so a rename here needs the same rename there. PostgreSQL does not
            // index referencing columns on its own. Without this index, finding the settings of
            // one source, or checking references when a Sources row is deleted, would scan
            // SystemSettings.
            migrationBuilder.CreateIndex(
                name: "IX_SystemSettings_SourceID",
                table: "SystemSettings",
                column: "SourceID");

            // The constraint comes last, after both the column and its index exist. Adding it to a
            // table that already has rows cannot fail on data, because every existing SourceID is
            // NULL at this moment. No onDelete argument is passed, so the migration builder's
            // default referential action is used rather than a cascade. Several other
            // relationships in the model below explicitly choose Cascade or Restrict instead.
            migrationBuilder.AddForeignKey(
                name: "FK_SystemSettings_Sources_SourceID",
                table: "SystemSettings",
                column: "SourceID",
                principalTable: "Sources",
                principalColumn: "SourceID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up by undoing its steps in the opposite order, so the constraint that
            // depends on the SourceID column is removed before that column goes. DropForeignKey
            // and DropIndex find their objects only by name and table. The strings here must
            // therefore stay identical to the ones Up used, or Down fails to find what Up created.
            migrationBuilder.DropForeignKey(
                name: "FK_SystemSettings_Sources_SourceID",
                table: "SystemSettings");

            // The index is removed by the same IX_SystemSettings_SourceID name that Up created. It
            // has to go before the column it covers, which keeps Down an exact mirror of Up.
            migrationBuilder.DropIndex(
                name: "IX_SystemSettings_SourceID",
                table: "SystemSettings");

            // Dropping the column discards every link that settings have gained to sources since
            // Up ran. Running Down and then Up again restores the column empty, with every row
            // back at NULL, not with the earlier values.
            migrationBuilder.DropColumn(
                name: "SourceID",
                table: "SystemSettings");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // BuildTargetModel describes the whole model as it stands after this migration, not
            // only the table it changes. EF Core exposes it as the migration's TargetModel.
            // Nothing here runs SQL: the calls only build metadata, so editing this method changes
            // no database. The collation is the database-wide collation the model expects. The
            // identifier length of 63 is PostgreSQL's limit on identifiers, and EF Core uses it to
            // shorten generated names of keys, indexes and constraints that would be longer.
            modelBuilder
                .UseCollation("en_US.utf8")
                .HasAnnotation("ProductVersion", "8.0.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // With identity by default, PostgreSQL fills integer keys marked ValueGeneratedOnAdd
            // from a GENERATED BY DEFAULT AS IDENTITY column whenever an insert leaves them out,
            // and still accepts a value given explicitly. The per-key UseIdentityByDefaultColumn
            // calls inside the entity blocks below repeat this strategy for each key property.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // The entity blocks name their types by string rather than by CLR type, so the model
            // can be built from these strings alone. This first group of blocks declares columns,
            // keys, indexes and table names. A second group further down declares relationships,
            // and a third declares collection navigations on the principal types. CronJob takes
            // part in no relationship. Its key is its only column with an explicit column name,
            // and that name equals the property name.
            modelBuilder.Entity("EntityModel.Internal.CronJob", b =>
                {
                    // ValueGeneratedOnAdd tells EF Core not to send a value for this key on insert
                    // and to read back the one the database generates. The identity setting on the
                    // next line says how PostgreSQL produces it.
                    b.Property<int>("CronJobID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("CronJobID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("CronJobID"));

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    // FiredDate is a non-nullable DateTime, so the column is NOT NULL and each row
                    // must carry a fire time. As timestamp without time zone, the column stores
                    // the date and time without any offset, so readers must agree on which clock
                    // the values refer to.
                    b.Property<DateTime>("FiredDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("JobName")
                        .HasColumnType("text");

                    // Parameters and State are free text with no length limit and no check
                    // constraint, so the database accepts any string, including an empty one, for
                    // either column.
                    b.Property<string>("Parameters")
                        .HasColumnType("text");

                    b.Property<string>("State")
                        .HasColumnType("text");

                    b.HasKey("CronJobID");

                    b.ToTable("CronJobs");
                });

            // DataGrid has the columns of DataGridCell plus DisplayIndex and SystemSettingID. No
            // key is configured for it in this model. It is the only type here with neither HasKey
            // nor a named table.
            modelBuilder.Entity("EntityModel.Internal.DataGrid", b =>
                {
                    // Unlike DataGridCell.CellID, this CellID has no value generation and no
                    // identity setting, because no table is created in which a value could be
                    // generated.
                    b.Property<int>("CellID")
                        .HasColumnType("integer");

                    b.Property<int>("ColumnID")
                        .HasColumnType("integer");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    b.Property<string>("DefaultValue")
                        .HasColumnType("text");

                    b.Property<int>("DisplayIndex")
                        .HasColumnType("integer");

                    b.Property<int>("RowID")
                        .HasColumnType("integer");

                    // SystemSettingID is a non-nullable integer here. No relationship to
                    // SystemSetting is declared for it on this type.
                    b.Property<int>("SystemSettingID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    // Passing null to both ToTable and ToView maps DataGrid to no table and no
                    // view. Migrations therefore create, alter and drop nothing for it. Changing
                    // any column type in this block leaves the database untouched.
                    b.ToTable((string)null);

                    b.ToView((string)null, (string)null);
                });

            // DataGridCell holds the value at one crossing of a DataGridRow and a DataGridColumn
            // within a grid. The grid is a DataGridSetting, reached through the DataGrid
            // navigation and the DataGridID column. The three foreign keys to column, row and grid
            // are declared further down, and all three are required and cascading. Value and
            // DefaultValue are unbounded text whatever the column's ColumnType says, so any
            // conversion to other types happens outside the database.
            modelBuilder.Entity("EntityModel.Internal.DataGridCell", b =>
                {
                    b.Property<int>("CellID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("CellID"));

                    b.Property<int>("ColumnID")
                        .HasColumnType("integer");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DataGridID")
                        .HasColumnType("integer");

                    b.Property<string>("DefaultValue")
                        .HasColumnType("text");

                    b.Property<int>("RowID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    // CellID is the primary key. Nothing in this model declares a unique index on
                    // the pair RowID and ColumnID, so the database itself allows two cells for the
                    // same row and column.
                    b.HasKey("CellID");

                    // Each foreign-key column gets a single-column index. HasIndex is called
                    // without a name, so EF Core's convention names them, for example
                    // IX_DataGridCells_ColumnID. Several entities further down pass explicit names
                    // instead.
                    b.HasIndex("ColumnID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("RowID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridCells");
                });

            // DataGridColumn describes one column of a grid: its shown name, a separate
            // ColumnPrivateName, its ColumnType and SelectType, a default value, its position and
            // four boolean flags. SourceMethodID is a plain nullable integer with no relationship
            // declared, so the database does not check it against SourceMethods and deleting a
            // source method leaves it unchanged.
            modelBuilder.Entity("EntityModel.Internal.DataGridColumn", b =>
                {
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

                    b.Property<string>("Descripton")
                        .HasColumnType("text");

                    // DisplayIndex is NOT NULL but has no unique index per grid. Two columns of
                    // the same grid can therefore share a position, and the order between them
                    // depends on whatever code sorts them.
                    b.Property<int>("DisplayIndex")
                        .HasColumnType("integer");

                    // The four boolean flags are non-nullable, so each is always true or false,
                    // and an inserted row that sets none of them stores false from the CLR default
                    // value.
                    b.Property<bool>("FetchUniqueData")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsReadonly")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsRequired")
                        .HasColumnType("boolean");

                    b.Property<string>("SelectType")
                        .HasColumnType("text");

                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ColumnID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridColumns");
                });

            // DataGridLookup rows are Label and Value pairs attached to one column of one grid.
            // Both the column and the grid are required cascading keys declared below, so removing
            // either removes the lookup rows. DisplayIndex and Status are nullable here, unlike
            // the non-nullable DisplayIndex on DataGridColumn and DataGridRow, so a lookup may
            // have no position at all.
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

                    b.Property<int?>("DisplayIndex")
                        .HasColumnType("integer");

                    b.Property<string>("Label")
                        .HasColumnType("text");

                    b.Property<int?>("Status")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    b.HasKey("LookupID");

                    b.HasIndex("ColumnID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridLookups");
                });

            // A DataGridRow carries only its grid, its DisplayIndex and audit columns. The values
            // shown in a row live in DataGridCell rows that point back to it through RowID, and
            // cascading from the row deletes them with it.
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

                    b.Property<int>("DisplayIndex")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("RowID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridRows");
                });

            // The key of DataGridSetting is named DataGridID, which is why the DataGridID columns
            // on cells, columns, rows and lookups refer to this entity. Each setting needs one
            // SystemSetting through a required, cascading SystemSettingID. Deleting a system
            // setting therefore deletes its grid settings. Those deletions then cascade to their
            // columns, rows, cells and lookups.
            modelBuilder.Entity("EntityModel.Internal.DataGridSetting", b =>
                {
                    b.Property<int>("DataGridID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("DataGridID"));

                    // AutoIncrementColumnId is a nullable integer with no relationship to
                    // DataGridColumns. The database does not check that it names an existing
                    // column of the same grid.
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

                    // Editable is the only nullable flag of this entity, so it can hold true,
                    // false or NULL. Code reading it must decide what NULL means, while Deletable,
                    // Searchable, Sortable and the other flags are always true or false.
                    b.Property<bool?>("Editable")
                        .HasColumnType("boolean");

                    b.Property<bool>("Horizontal")
                        .HasColumnType("boolean");

                    b.Property<bool>("Increasable")
                        .HasColumnType("boolean");

                    b.Property<bool>("InstantTransmission")
                        .HasColumnType("boolean");

                    // NumberOfRecordPerPage is NOT NULL with no check constraint, so the database
                    // stores zero or a negative page size as given, and any paging code has to
                    // handle such values itself.
                    b.Property<int>("NumberOfRecordPerPage")
                        .HasColumnType("integer");

                    b.Property<bool>("Searchable")
                        .HasColumnType("boolean");

                    b.Property<bool>("Sortable")
                        .HasColumnType("boolean");

                    b.Property<int>("SystemSettingID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("DataGridID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("SystemSettingID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridSettings");
                });

            // DynamicForm stores a whole form definition in FormBuilderJson as jsonb. PostgreSQL
            // parses jsonb on write, so text that is not valid JSON is rejected. Whitespace and
            // key order are not kept, and when keys repeat only the last value survives. A form
            // links to User three times, as creator, updater and owning UserID. All three links
            // are optional and none of them cascades.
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

                    // DynamicFormSlugName has no unique index in this model, so two forms may
                    // share a slug unless code prevents it.
                    b.Property<string>("DynamicFormSlugName")
                        .HasColumnType("text");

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

                    b.Property<string>("TabPosition")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("DynamicFormID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("UpdateUserID");

                    b.HasIndex("UserID");

                    b.ToTable("DynamicForms");
                });

            // DynamicFormItemLog records item names and values against a DynamicFormID. No
            // relationship or index is declared for that column. Log rows are therefore not
            // checked against DynamicForms and stay when the form they name is deleted. IsDeleted
            // is a stored flag. Nothing in the model filters on it.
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

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("boolean");

                    b.Property<string>("ItemName")
                        .HasColumnType("text");

                    b.Property<string>("ItemValue")
                        .HasColumnType("text");

                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("DynamicFormItemLogID");

                    b.ToTable("DynamicFormItemLogs");
                });

            // A submission keeps its own jsonb FormBuilderJson next to a required, cascading
            // DynamicFormID. Deleting a form deletes every submission made against it. The same
            // jsonb parsing rules as on DynamicForm apply, so invalid JSON is rejected on insert.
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

                    b.HasIndex("DynamicFormID");

                    b.HasIndex("UpdateUserID");

                    b.HasIndex("UserID");

                    b.ToTable("DynamicFormSubmissions");
                });

            // EntityLog stores an Operation on a named entity, with OldValue and NewValue as text
            // and a TransactionDate. Its UserID is text, unlike the integer UserID columns on
            // other entities, so it cannot be joined to Users without a cast. EntityLog has no
            // relationships, so its rows remain when the users or records they mention are
            // removed.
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

                    b.Property<string>("NewValue")
                        .HasColumnType("text");

                    b.Property<string>("OldValue")
                        .HasColumnType("text");

                    b.Property<string>("Operation")
                        .HasColumnType("text");

                    b.Property<DateTime>("TransactionDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("UserID")
                        .HasColumnType("text");

                    b.HasKey("LogID");

                    b.ToTable("EntityLogs");
                });

            // ErpCondition holds one row of condition values: bank, cargo, payment, platform,
            // point of sale, sales representative and service fields as text, plus a FieldKey and
            // FieldValue pair. RowNum is NOT NULL. No unique index is declared for it, so rows
            // sharing a RowNum are not rejected by the database. No relationships are declared for
            // this entity.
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

                    b.ToTable("ErpConditions");
                });

            // ErpConditionFieldTag pairs a text FieldKey with a FieldUserKey and an optional
            // SourceMethodID. No relationship or index is declared here, so the database does not
            // check SourceMethodID and lookups by FieldKey scan the table.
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

                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ErpConditionFieldTagID");

                    b.ToTable("ErpConditionFieldTags");
                });

            // Here FieldKey is an integer, while ErpCondition and ErpConditionFieldTag store
            // FieldKey as text. Matching rows across these tables on FieldKey needs a conversion
            // on one side.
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

                    b.ToTable("ErpConditionLookups");
                });

            // ExecutionResult is keyed by a 64-bit ResultID stored as bigint, where the other
            // tables here use 32-bit integer keys. Each result points at a ProjectMethod through a
            // cascading key, and at two SourceMethods, source and target, through Restrict keys.
            // Deleting a project method therefore removes its results. A source method that
            // results still reference, as source or as target, cannot be deleted until those
            // results are gone.
            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    b.Property<long>("ResultID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("ResultID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("ResultID"));

                    // BusinessKey and ErrorCode are varchar(100). PostgreSQL rejects a longer
                    // value with an error instead of cutting it, so writers must keep these
                    // strings at 100 characters or fewer.
                    b.Property<string>("BusinessKey")
                        .HasColumnType("varchar(100)");

                    // Byte properties are stored as smallint because PostgreSQL has no one-byte
                    // integer type. The column accepts -32768 to 32767, wider than the 0 to 255
                    // that the byte property can hold when it is read back. OperationType below
                    // follows the same rule.
                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // IsRequired makes EntityName NOT NULL. Under nullable reference types being
                    // disabled, every other string property in this model without IsRequired maps
                    // to a nullable column.
                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<string>("ErrorCode")
                        .HasColumnType("varchar(100)");

                    b.Property<string>("ErrorMessage")
                        .HasColumnType("text");

                    b.Property<bool>("IsSuccess")
                        .HasColumnType("boolean");

                    // JobAndObjectMappingID and QueueID carry no relationship here, so the
                    // database stores them as plain numbers without checking them. QueueID is a
                    // 64-bit bigint, while SourceQueue.QueueID further down is a 32-bit integer.
                    b.Property<int?>("JobAndObjectMappingID")
                        .HasColumnType("integer");

                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    b.Property<long?>("QueueID")
                        .HasColumnType("bigint");

                    b.Property<string>("RequestJson")
                        .HasColumnType("text");

                    // RequiresCallback is a stored flag alongside IsSuccess. Which callbacks exist
                    // for a target is held separately in ProjectMethodTargetBindingCallbacks.
                    b.Property<bool>("RequiresCallback")
                        .HasColumnType("boolean");

                    b.Property<string>("ResponseJson")
                        .HasColumnType("text");

                    b.Property<int>("SourceMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceMethodID");

                    b.Property<int>("TargetMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("TargetMethodID");

                    b.Property<string>("TransactionID")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ResultID");

                    // Passing an explicit name to HasIndex fixes the database index name instead
                    // of leaving it to convention. The three names here match what the convention
                    // would produce for these columns anyway.
                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ExecutionResults_ProjectMethodID");

                    b.HasIndex(new[] { "SourceMethodID" }, "IX_ExecutionResults_SourceMethodID");

                    b.HasIndex(new[] { "TargetMethodID" }, "IX_ExecutionResults_TargetMethodID");

                    b.ToTable("ExecutionResults");
                });

            // GeneralTable stores Key and Value text per ProjectID and MethodID. Both are NOT NULL
            // integers with no relationship or index declared, so they are not checked against
            // Projects or any method table. Only creator and updater are linked, and those links
            // use named inverse collections on User.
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

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    b.HasKey("GeneralTableID");

                    // These index names end in "Id" while the columns end in "ID". An index name
                    // is a free string and need not follow the column's case. Other entities
                    // repeat this pattern.
                    b.HasIndex(new[] { "CreateUserID" }, "IX_GeneralTables_CreateUserId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_GeneralTables_UpdateUserId");

                    b.ToTable("GeneralTables");
                });

            // JobAndObjectMapping holds scheduling state for one job. It has a CronExpression and
            // CronType, a trigger name, status and type, start and end times, the next and
            // previous fire times, a Priority and a TimesTriggered counter. ObjectID and
            // ObjectType are nullable integers with no relationship, so the object a job refers to
            // is not enforced in the database. KeepLogs is nullable, so it has a third, NULL state
            // besides true and false.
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

                    b.Property<int>("CronType")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("EndTime")
                        .HasColumnType("timestamp without time zone");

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

                    b.Property<int?>("ObjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ObjectID");

                    b.Property<int?>("ObjectType")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("PrevFireTime")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("Priority")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("StartTime")
                        .HasColumnType("timestamp without time zone");

                    // TimesTriggered is a NOT NULL 32-bit integer. Nothing in the model resets or
                    // caps it, so its range ends at 2147483647.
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

                    b.HasIndex("UpdateUserID");

                    b.ToTable("JobAndObjectMappings");
                });

            // Language keeps its translations in LanguageJson as jsonb, under a LanguageName and
            // LanguageShortName, with an optional owning UserID. No unique index is declared on
            // the short name, so two languages may share one.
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

                    b.ToTable("Languages");
                });

            // MailTo is a flat list of Email strings. It has no relationships and no unique index,
            // so the same address can appear twice.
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

                    b.Property<string>("Email")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("MailToID");

                    b.ToTable("MailTos");
                });

            // Notification addresses a UserID that is a NOT NULL integer with no relationship. A
            // notification can therefore name a user id that does not exist, and deleting a user
            // leaves its notifications in place. Priority is text while Status and IsRead are
            // booleans.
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

                    b.ToTable("Notifications");
                });

            // A Project links two Sources through FirstSourceID and SecondSourceID. Both links are
            // required and cascading, so deleting either source deletes the project. Deleting a
            // project in turn cascades to its methods, method groups, group details and targets,
            // declared further down, and from the methods on to their mappings, statistics,
            // bindings, cursors and results.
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

                    b.Property<int>("FirstSourceID")
                        .HasColumnType("integer")
                        .HasColumnName("FirstSourceID");

                    b.Property<DateTime>("LaslorlaNorTime")
                        .HasColumnType("timestamp without time zone");

                    // LicenseCode is free text with no constraint, and no column in this model
                    // relates it to the LicenceKey columns of ProjectMethod,
                    // ProjectMethodTargetBinding or SystemSettingSection.
                    b.Property<string>("LicenseCode")
                        .HasColumnType("text");

                    b.Property<string>("ProjectDescription")
                        .HasColumnType("text");

                    b.Property<string>("ProjectName")
                        .HasColumnType("text");

                    b.Property<int>("SecondSourceID")
                        .HasColumnType("integer")
                        .HasColumnName("SecondSourceID");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_Projects_CreateUserId");

                    b.HasIndex(new[] { "FirstSourceID" }, "IX_Projects_FirstSourceID");

                    b.HasIndex(new[] { "SecondSourceID" }, "IX_Projects_SecondSourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Projects_UpdateUserId");

                    b.ToTable("Projects");
                });

            // A ProjectMapping maps a source model to a target model for one project method, with
            // aliases, types, a Condition and a MappingMode. Mappings form a tree through the
            // optional ParentMappingID, which points at another ProjectMapping. The parent link
            // sets no delete behavior in this model, unlike the cascading ProjectMethodID.
            // Deleting a parent row therefore falls under EF Core's default rule for optional
            // relationships rather than removing its children.
            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.Property<int>("ProjectMappingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMappingID"));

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

                    // These two flags are NOT NULL booleans. They sit next to the integer
                    // MappingStatusForInsertion and MappingStatusForUpdate columns that each
                    // ProjectMappingField stores.
                    b.Property<bool>("MappingStatusVisibilityForInsertion")
                        .HasColumnType("boolean");

                    b.Property<bool>("MappingStatusVisibilityForUpdate")
                        .HasColumnType("boolean");

                    b.Property<string>("ParentFieldName")
                        .HasColumnType("text");

                    b.Property<int?>("ParentMappingID")
                        .HasColumnType("integer");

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

                    b.HasIndex("ParentMappingID");

                    b.HasIndex("ProjectMethodID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("ProjectMappings");
                });

            // Each ProjectMappingField belongs to one ProjectMapping through a required, cascading
            // key, so fields are removed with their mapping. A field names a TargetField and
            // carries Formule and FormuleJson as plain text, not jsonb. FormuleJson is therefore
            // not parsed or checked by PostgreSQL on write.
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

                    b.Property<string>("FormuleJson")
                        .HasColumnType("text");

                    // The mapping status and type columns are NOT NULL integers without check
                    // constraints. The database accepts any 32-bit value, and reading them as
                    // enums is left to code outside this model.
                    b.Property<int>("MappingStatusForInsertion")
                        .HasColumnType("integer");

                    b.Property<int>("MappingStatusForUpdate")
                        .HasColumnType("integer");

                    b.Property<int>("MappingType")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectMappingID")
                        .HasColumnType("integer");

                    b.Property<string>("TargetField")
                        .HasColumnType("text");

                    // TemplateIndex is nullable, so a field may have no template position at all.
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

            // A ProjectMethod belongs to one Project and one target SourceMethod, both required
            // and cascading. It also has an optional source SourceMethod and an optional
            // ProjectMethodType. It carries sizes for database, source and target packages, a
            // maximum degree of parallelism for the target, run types and modes, check and
            // uniqueness scripts, and counters for manual triggering. InfoMethodID is a plain
            // nullable integer with no relationship declared.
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

                    b.Property<string>("CheckScript")
                        .HasColumnType("text");

                    // ControlCondition and the two group-membership flags above are NOT NULL
                    // booleans. The rules they describe are not backed by any constraint or index
                    // in this model.
                    b.Property<bool>("ControlCondition")
                        .HasColumnType("boolean");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("DbPackageSize")
                        .HasColumnType("integer");

                    b.Property<string>("HookKey")
                        .HasColumnType("text");

                    b.Property<int?>("InfoMethodID")
                        .HasColumnType("integer");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<DateTime?>("LastManuallyTriggeredDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    // The daily limit, the limit in seconds, the count and the last trigger date
                    // are independent columns. The database keeps no rule linking the counter to
                    // either limit. Any check must read and update them together in code.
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

                    b.Property<int>("RunType")
                        .HasColumnType("integer");

                    // SourceMethodID is nullable and its relationship has no OnDelete, while
                    // TargetMethodID is required and cascades. Deleting the SourceMethod used as
                    // target removes the project method, while deleting the one used as source
                    // falls under EF Core's default rule for optional relationships.
                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceMethodID");

                    b.Property<int>("SourcePackageSize")
                        .HasColumnType("integer");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int>("TargetMaxDegreeOfParallelism")
                        .HasColumnType("integer");

                    b.Property<int>("TargetMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("TargetMethodID");

                    b.Property<int>("TargetPackageSize")
                        .HasColumnType("integer");

                    b.Property<int>("TargetRunMode")
                        .HasColumnType("integer");

                    b.Property<string>("UniqueScript")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethods_CreateUserId");

                    b.HasIndex(new[] { "ProjectID" }, "IX_ProjectMethods_ProjectID");

                    // This index alone in the entity has no explicit name, so it gets the
                    // convention name IX_ProjectMethods_ProjectMethodTypeID.
                    b.HasIndex("ProjectMethodTypeID");

                    b.HasIndex(new[] { "SourceMethodID" }, "IX_ProjectMethods_SourceMethodID");

                    b.HasIndex(new[] { "TargetMethodID" }, "IX_ProjectMethods_TargetMethodID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethods_UpdateUserId");

                    b.ToTable("ProjectMethods");
                });

            // ProjectMethodGroup orders and schedules project methods within a project through a
            // DefaultCronExpression, an Order, a LastRunTime and the SystemDefined and Status
            // flags. Its detail rows link it to individual methods. LastRunTime is NOT NULL, so a
            // group that has never run still needs a stored value.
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

                    b.Property<DateTime>("LastRunTime")
                        .HasColumnType("timestamp without time zone");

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

                    // This table name is singular, unlike most tables here. The null second
                    // argument leaves the schema unset, so the table lives in the connection's
                    // default schema.
                    b.ToTable("ProjectMethodGroup", (string)null);
                });

            // A ProjectMethodGroupDetail places one ProjectMethod inside one ProjectMethodGroup at
            // an Order, and also stores the ProjectID directly. All three links are required and
            // cascade. A detail row can therefore be deleted through the project, through the
            // group or through the method, whichever goes first. PostgreSQL accepts such
            // overlapping cascade paths.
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

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<int>("ProjectMethodGroupID")
                        .HasColumnType("integer");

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

                    // Like ProjectMethodGroup, this table keeps a singular name in the default
                    // schema.
                    b.ToTable("ProjectMethodGroupDetail", (string)null);
                });

            // ProjectMethodStatistic stores aggregated figures for one project method: average
            // source and target response times as double precision, plus counts of records and of
            // successful and failed transactions. Rows cascade with their project method, and
            // nothing prevents several rows per method.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodStatistic", b =>
                {
                    b.Property<int>("ProjectMethodStatisticID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodStatisticID"));

                    // Double precision is an inexact binary float, so averages read back may
                    // differ in the last digits from the decimal values that produced them.
                    b.Property<double>("AverageSourceResponseTime")
                        .HasColumnType("double precision");

                    b.Property<double>("AverageTargetResponseTime")
                        .HasColumnType("double precision");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("ErrorTransactionCount")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<int>("RecordCount")
                        .HasColumnType("integer");

                    b.Property<int>("SuccessfulTransactionCount")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodStatisticID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethodStatistic_CreateUserId");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodStatistic_ProjectMethodID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethodStatistic_UpdateUserId");

                    b.ToTable("ProjectMethodStatistic", (string)null);
                });

            // A ProjectMethodTargetBinding attaches an additional target SourceMethod to a project
            // method, with an ExecutionOrder, its own TargetPackageSize, an IsActive flag and a
            // LogSuccessPayload flag. The project method link cascades. The target link uses
            // Restrict, so a SourceMethod used as a binding target cannot be deleted while the
            // binding exists. CreateUserID and UpdateUserID here have no relationship to Users.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodTargetBinding", b =>
                {
                    b.Property<int>("ProjectMethodTargetBindingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodTargetBindingID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodTargetBindingID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // ExecutionOrder is NOT NULL but has no unique index per project method, so
                    // two bindings of one method may share a position.
                    b.Property<int>("ExecutionOrder")
                        .HasColumnType("integer");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    b.Property<bool>("LogSuccessPayload")
                        .HasColumnType("boolean");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    b.Property<int>("TargetMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("TargetMethodID");

                    b.Property<int>("TargetPackageSize")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodTargetBindingID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodTargetBindings_ProjectMethodID");

                    b.HasIndex(new[] { "TargetMethodID" }, "IX_ProjectMethodTargetBindings_TargetMethodID");

                    b.ToTable("ProjectMethodTargetBindings");
                });

            // A callback entry names the SourceMethod to call and a CallbackType byte for one
            // binding. The two composite unique indexes below limit how callbacks can repeat
            // within a binding. The callback method uses Restrict, so a SourceMethod still
            // registered as a callback cannot be deleted. The binding link cascades, so deleting a
            // binding removes its callbacks.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodTargetBindingCallback", b =>
                {
                    b.Property<int>("ProjectMethodTargetBindingCallbackID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodTargetBindingCallbackID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodTargetBindingCallbackID"));

                    b.Property<int>("CallbackMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("CallbackMethodID");

                    b.Property<byte>("CallbackType")
                        .HasColumnType("smallint")
                        .HasColumnName("CallbackType");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("ProjectMethodTargetBindingID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodTargetBindingID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodTargetBindingCallbackID");

                    // With this unique index, one binding cannot list the same callback method
                    // twice. For example, inserting binding 5 with method 9 a second time fails
                    // even if the CallbackType differs.
                    b.HasIndex("ProjectMethodTargetBindingID", "CallbackMethodID")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodTargetBindingCallbacks_Binding_CallbackMethod");

                    // With this unique index, each binding has at most one callback of each type.
                    // Together with the previous index, this makes types and methods correspond
                    // one to one within a binding. For example, binding 5 can hold type 1 with
                    // method 9 and type 2 with method 12, but not type 2 with method 9.
                    b.HasIndex("ProjectMethodTargetBindingID", "CallbackType")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodTargetBindingCallbacks_Binding_CallbackType");

                    b.HasIndex(new[] { "CallbackMethodID" }, "IX_ProjectMethodTargetBindingCallbacks_CallbackMethodID");

                    b.HasIndex(new[] { "ProjectMethodTargetBindingID" }, "IX_ProjectMethodTargetBindingCallbacks_ProjectMethodTargetBindingID");

                    b.ToTable("ProjectMethodTargetBindingCallbacks", (string)null);
                });

            // ProjectMethodType holds a name, a MaxRecordSize, a flag for manual triggering and a
            // text list of workflow groups it applies to. Its inverse collection of project
            // methods is named ProjectMethod in the singular. The relationship from ProjectMethod
            // is optional and not cascading, so deleting a type is not cascaded to its methods by
            // this model.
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

                    b.Property<string>("WhichWorkflowGroupsWillItBeValidFor")
                        .HasColumnType("text");

                    b.HasKey("ProjectMethodTypeID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("ProjectMethodTypes");
                });

            // A ProjectTarget links a project to one more target Source. Both links are required
            // and cascading, so removing either the project or the source removes the target row.
            // No unique index prevents the same source being added twice to one project.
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

                    b.ToTable("ProjectTargets");
                });

            // QuerySetting describes a named query: default and custom names, a description, a
            // function, types, and the GetChangedData and ChangingDataInterval pair. It is linked
            // only to its creator and updater. Update is a nullable integer column whose name is
            // also an SQL keyword. EF Core's PostgreSQL provider quotes identifiers, so the name
            // still works in generated SQL.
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

            // Source is the principal of many relationships: project first and second sources,
            // project targets, source methods, and now system settings and system setting groups.
            // Its own links are only to creator and updater. The cascades from Source reach
            // Projects, ProjectTargets and SourceMethods, and from there further rows, but not
            // SystemSettings.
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

                    b.Property<bool>("IsConditionable")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<string>("SourceName")
                        .HasColumnType("text");

                    b.Property<bool>("SourceStatus")
                        .HasColumnType("boolean");

                    b.Property<string>("SourceType")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SourceID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_Sources_CreateUserId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Sources_UpdateUserId");

                    b.ToTable("Sources");
                });

            // SourceInstallationStep names its source by SourceName text rather than by SourceID
            // and declares no relationships. Renaming or deleting a source leaves these rows
            // unchanged.
            modelBuilder.Entity("EntityModel.Internal.SourceInstallationStep", b =>
                {
                    b.Property<int>("SourceInstallationStepID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SourceInstallationStepID"));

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

                    b.ToTable("SourceInstallationSteps");
                });

            // A SourceMethod belongs to one Source through a required, cascading SourceID, so
            // deleting a source removes its methods unless a Restrict relationship elsewhere
            // blocks it. Those blockers are results, bindings or callbacks that still reference
            // the method. EntityName is a nullable varchar(100) here, while the queue, cursor and
            // result tables require an EntityName.
            modelBuilder.Entity("EntityModel.Internal.SourceMethod", b =>
                {
                    b.Property<int>("SourceMethodID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("SourceMethodID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SourceMethodID"));

                    b.Property<bool>("Active")
                        .HasColumnType("boolean");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    b.Property<string>("EntityName")
                        .HasColumnType("varchar(100)");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<string>("MethodName")
                        .HasColumnType("text");

                    b.Property<string>("MethodType")
                        .HasColumnType("text");

                    b.Property<int>("SourceID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SourceMethodID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_SourceMethods_CreateUserId");

                    b.HasIndex(new[] { "SourceID" }, "IX_SourceMethods_SourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_SourceMethods_UpdateUserId");

                    b.ToTable("SourceMethods");
                });

            // SourceQueue rows record an operation on a named entity for one source method, with
            // ContextData as text and ContextType and OperationType as smallint. Their QueueID key
            // is a 32-bit integer. Deleting the source method deletes its queued rows through the
            // cascade below.
            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    b.Property<int>("QueueID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("QueueID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("QueueID"));

                    b.Property<string>("BusinessKey")
                        .HasColumnType("text");

                    b.Property<string>("ContextData")
                        .HasColumnType("text");

                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    b.Property<int>("SourceMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceMethodID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("QueueID");

                    b.HasIndex(new[] { "SourceMethodID" }, "IX_SourceQueues_SourceMethodID");

                    b.ToTable("SourceQueues");
                });

            // SystemSetting is the entity this migration extends. Its key property SystemSettingID
            // maps to a column named SettingID. LINQ queries therefore use SystemSettingID, while
            // raw SQL against SystemSettings must say SettingID. The remaining columns describe a
            // single input: name, type, label, placeholder, default and current value, group key
            // and position.
            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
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

                    // RowNumber and SectionID are nullable integers with no relationship declared.
                    // SectionID is not checked against SystemSettingSections.
                    b.Property<int?>("RowNumber")
                        .HasColumnType("integer");

                    b.Property<int?>("SectionID")
                        .HasColumnType("integer");

                    b.Property<string>("SelectType")
                        .HasColumnType("text");

                    b.Property<string>("SettingDescription")
                        .HasColumnType("text");

                    b.Property<string>("SettingGroupKey")
                        .HasColumnType("text");

                    // SettingKey has no unique index in this model, so two settings may share a
                    // key, for instance one per source now that SourceID exists.
                    b.Property<string>("SettingKey")
                        .HasColumnType("text");

                    b.Property<string>("SettingValue")
                        .HasColumnType("text");

                    // This is the column Up adds. It is nullable, with an explicit column name
                    // equal to the property name, and indexed under the same name Up uses.
                    b.Property<int?>("SourceID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceID");

                    // SourceMethodID, unlike SourceID, has no relationship to SourceMethods in
                    // this model, so the database does not check it.
                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("SystemSettingID");

                    // The UserID index has no explicit name, so it takes the convention name
                    // IX_SystemSettings_UserID. The other three indexes of this entity pass
                    // explicit names.
                    b.HasIndex("UserID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_SystemSettings_CreateUserId");

                    b.HasIndex(new[] { "SourceID" }, "IX_SystemSettings_SourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_SystemSettings_UpdateUserId");

                    b.ToTable("SystemSettings");
                });

            // A SystemSettingGroup carries a GroupKey, a title, an icon, a text UniqueID and an
            // optional SourceID. The link to Source is declared further down with no inverse
            // collection on Source. Its convention-named index is IX_SystemSettingGroups_SourceID.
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

                    b.Property<int?>("SourceID")
                        .HasColumnType("integer");

                    b.Property<string>("Title")
                        .HasColumnType("text");

                    b.Property<string>("UniqueID")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SystemSettingGroupID");

                    b.HasIndex("SourceID");

                    b.ToTable("SystemSettingGroups");
                });

            // SystemSettingLookup rows are Label and Value pairs for one system setting, with a
            // Disabled flag and an optional RowNum. The setting link is required and cascading, so
            // the pairs disappear with their setting.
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

                    b.ToTable("SystemSettingLookups");
                });

            // SystemSettingSection stores a title, an icon, a row number and licence state: key,
            // status and error text. No relationships are declared for it, in either direction.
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

                    b.ToTable("SystemSettingSections");
                });

            // A TargetCursor records, per project method and pair of source and target methods,
            // the LastProcessedQueueId for an entity name and context type. That column is a
            // 64-bit bigint. All three links cascade, so the cursor is deleted with any of its
            // project method, source method or target method.
            modelBuilder.Entity("EntityModel.Internal.TargetCursor", b =>
                {
                    b.Property<int>("TargetCursorID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("TargetCursorID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("TargetCursorID"));

                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    // LastProcessedQueueId is NOT NULL, so a cursor row always holds a position. A
                    // new cursor starts from whatever value the inserting code supplies, which is
                    // 0 if it leaves the long at its default.
                    b.Property<long>("LastProcessedQueueId")
                        .HasColumnType("bigint");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<int>("SourceMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceMethodID");

                    b.Property<int>("TargetMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("TargetMethodID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("TargetCursorID");

                    b.HasIndex("ProjectMethodID");

                    b.HasIndex(new[] { "SourceMethodID" }, "IX_TargetCursors_SourceMethodID");

                    b.HasIndex(new[] { "TargetMethodID" }, "IX_TargetCursors_TargetMethodID");

                    b.ToTable("TargetCursors");
                });

            // User holds only an email, a UserAuthorizationGroupID and audit columns. The group id
            // has no relationship declared, so it is not checked against UserAuthorizationGroups.
            // Many entities refer to User, but only some of them declare an inverse collection,
            // listed in the last block of this method.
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

                    b.Property<int>("UserAuthorizationGroupID")
                        .HasColumnType("integer");

                    b.HasKey("UserID");

                    b.ToTable("Users");
                });

            // UserAuthorizationGroup has a GroupName and an IsPrivate flag, and no relationships
            // in this model.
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

            // Each match row pairs a UserAuthorizationGroupID with a ControllerName. Neither
            // column has a relationship or a unique index, so one group may list the same
            // controller twice.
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

                    b.Property<int>("UserAuthorizationGroupID")
                        .HasColumnType("integer");

                    b.HasKey("UserAuthorizationGroupMatchID");

                    b.ToTable("UserAuthorizationGroupMatchs");
                });

            // From here on the model declares relationships, after every entity's properties
            // exist, because HasOne names other entity types and their foreign-key properties by
            // string. WithMany() with no argument means the principal has no collection for this
            // relationship. OnDelete(Cascade) combined with IsRequired gives a NOT NULL key whose
            // rows are deleted with their principal. Relationships without OnDelete keep EF Core's
            // default delete behavior.
            modelBuilder.Entity("EntityModel.Internal.DataGridCell", b =>
                {
                    b.HasOne("EntityModel.Internal.DataGridColumn", "Column")
                        .WithMany()
                        .HasForeignKey("ColumnID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Creator and updater links are optional and set no delete behavior, so a user
                    // can be absent from a cell. Deleting a user is not cascaded to the cells that
                    // user created or updated.
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.DataGridSetting", "DataGrid")
                        .WithMany()
                        .HasForeignKey("DataGridID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.DataGridRow", "Row")
                        .WithMany()
                        .HasForeignKey("RowID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    // Navigation registers each reference property on the dependent type, so EF
                    // Core can load the related row through it, for example with Include.
                    b.Navigation("Column");

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("Row");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.DataGridColumn", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // The grid link cascades for columns just as for cells. Deleting a
                    // DataGridSetting removes its columns, and each removed column in turn removes
                    // its cells and lookups through their own ColumnID cascades.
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

            modelBuilder.Entity("EntityModel.Internal.DataGridLookup", b =>
                {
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

            modelBuilder.Entity("EntityModel.Internal.DataGridRow", b =>
                {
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

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.DataGridSetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // This cascade links the grid tables to system settings. Deleting one
                    // SystemSetting removes its DataGridSetting rows and everything that cascades
                    // from them.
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

            modelBuilder.Entity("EntityModel.Internal.DynamicForm", b =>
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

            modelBuilder.Entity("EntityModel.Internal.DynamicFormSubmission", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // Only the form link cascades. User links on submissions are optional, so
                    // deleting a user is not cascaded to their submissions.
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

            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    // Results cascade with their project method. Deleting a ProjectMethod, or
                    // anything that cascades to it such as a Project, removes its execution
                    // results.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Restrict on both method links means a SourceMethod referenced by any result,
                    // as source or as target, cannot be deleted. That includes a delete arriving
                    // through a cascade from its Source. The results have to be removed first.
                    b.HasOne("EntityModel.Internal.SourceMethod", "SourceMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.SourceMethod", "TargetMethod")
                        .WithMany()
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectMethod");

                    b.Navigation("SourceMethod");

                    b.Navigation("TargetMethod");
                });

            modelBuilder.Entity("EntityModel.Internal.GeneralTable", b =>
                {
                    // User is the principal of two relationships here, so each names its own
                    // inverse collection. That lets EF Core tell creator rows from updater rows.
                    // Both collections are listed again in the last User block.
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("GeneralTableCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("GeneralTableUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.JobAndObjectMapping", b =>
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

            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // The two links to Source use different inverse collections,
                    // ProjectFirstSources and ProjectSecondSources. A project whose first and
                    // second source are the same row appears in both.
                    b.HasOne("EntityModel.Internal.Source", "FirstSource")
                        .WithMany("ProjectFirstSources")
                        .HasForeignKey("FirstSourceID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.Source", "SecondSource")
                        .WithMany("ProjectSecondSources")
                        .HasForeignKey("SecondSourceID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("FirstSource");

                    b.Navigation("SecondSource");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // The self-reference lets a mapping have one parent and many ChildMappings.
                    // Because no OnDelete is set, deleting a parent does not cascade to its
                    // children in this model.
                    b.HasOne("EntityModel.Internal.ProjectMapping", "ParentMapping")
                        .WithMany("ChildMappings")
                        .HasForeignKey("ParentMappingID");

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

            modelBuilder.Entity("EntityModel.Internal.ProjectMappingField", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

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

            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany("ProjectMethods")
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The type link is optional and not cascading, and its inverse collection on
                    // ProjectMethodType is named ProjectMethod.
                    b.HasOne("EntityModel.Internal.ProjectMethodType", "ProjectMethodType")
                        .WithMany("ProjectMethod")
                        .HasForeignKey("ProjectMethodTypeID");

                    // SourceMethod is the principal of two ProjectMethod relationships. Each has
                    // its own inverse collection: ProjectMethodSourceMethods for the optional
                    // source link and ProjectMethodTargetMethods for the required target link.
                    b.HasOne("EntityModel.Internal.SourceMethod", "SourceMethod")
                        .WithMany("ProjectMethodSourceMethods")
                        .HasForeignKey("SourceMethodID");

                    // The target link cascades, so deleting the SourceMethod used as target
                    // deletes the project method. That delete cascades on to its mappings,
                    // statistics, bindings, cursors, results and group details.
                    b.HasOne("EntityModel.Internal.SourceMethod", "TargetMethod")
                        .WithMany("ProjectMethodTargetMethods")
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectMethodUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Project");

                    b.Navigation("ProjectMethodType");

                    b.Navigation("SourceMethod");

                    b.Navigation("TargetMethod");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodGroupCreateUsers")
                        .HasForeignKey("CreateUserID");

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

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroupDetail", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodGroupDetailCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany("ProjectMethodGroupDetails")
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The group, the method and the project each cascade to detail rows. Whichever
                    // principal is deleted first removes the detail, and the other cascades then
                    // find nothing left to delete.
                    b.HasOne("EntityModel.Internal.ProjectMethodGroup", "ProjectMethodGroup")
                        .WithMany("ProjectMethodGroupDetails")
                        .HasForeignKey("ProjectMethodGroupID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodStatistic", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectMethodStatisticCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ProjectMethodStatistics")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectMethodStatisticUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("ProjectMethod");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodTargetBinding", b =>
                {
                    // Bindings cascade with their project method. The target method uses Restrict
                    // below, so a SourceMethod still named as a binding target blocks its own
                    // deletion.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.SourceMethod", "TargetMethod")
                        .WithMany()
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectMethod");

                    b.Navigation("TargetMethod");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodTargetBindingCallback", b =>
                {
                    b.HasOne("EntityModel.Internal.SourceMethod", "CallbackMethod")
                        .WithMany()
                        .HasForeignKey("CallbackMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // The binding link cascades and names the inverse collection
                    // ProjectMethodTargetBindingCallbacks. Deleting a binding removes all its
                    // callbacks before the unique indexes could matter again.
                    b.HasOne("EntityModel.Internal.ProjectMethodTargetBinding", "ProjectMethodTargetBinding")
                        .WithMany("ProjectMethodTargetBindingCallbacks")
                        .HasForeignKey("ProjectMethodTargetBindingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("CallbackMethod");

                    b.Navigation("ProjectMethodTargetBinding");
                });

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

            modelBuilder.Entity("EntityModel.Internal.ProjectTarget", b =>
                {
                    // Both project targets links cascade, and both principals name their
                    // collection ProjectTargets. They live on different types, so the names do not
                    // clash.
                    b.HasOne("EntityModel.Internal.Project", "Project")
                        .WithMany("ProjectTargets")
                        .HasForeignKey("ProjectID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.Source", "TargetSource")
                        .WithMany("ProjectTargets")
                        .HasForeignKey("TargetSourceID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Project");

                    b.Navigation("TargetSource");
                });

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

            modelBuilder.Entity("EntityModel.Internal.SourceMethod", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("SourceMethodCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // Source methods cascade with their source, and the inverse is
                    // Source.SourceMethods. A source delete can still fail when a Restrict link
                    // from a result, binding or callback protects one of its methods.
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("SourceMethods")
                        .HasForeignKey("SourceID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("SourceMethodUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Source");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    // Queued rows cascade with their source method, so deleting a SourceMethod
                    // clears its queue.
                    b.HasOne("EntityModel.Internal.SourceMethod", "SourceMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("SourceMethod");
                });

            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("SystemSettingCreateUsers")
                        .HasForeignKey("CreateUserID");

                    // This is the relationship the new SourceID column serves. It is optional with
                    // no OnDelete, so this model does not cascade a Source deletion to its
                    // settings. The inverse collection Source.SystemSettings is declared in the
                    // last section.
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("SystemSettings")
                        .HasForeignKey("SourceID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("SystemSettingUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    // Passing null as the navigation name gives SystemSetting no property for
                    // UserID. The relationship can only be traversed from User through
                    // SystemSettingUsers.
                    b.HasOne("EntityModel.Internal.User", null)
                        .WithMany("SystemSettingUsers")
                        .HasForeignKey("UserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Source");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.SystemSettingGroup", b =>
                {
                    // The group's link to Source is optional, with no inverse collection and no
                    // OnDelete. Deleting a source is not cascaded to groups by this model.
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany()
                        .HasForeignKey("SourceID");

                    b.Navigation("Source");
                });

            modelBuilder.Entity("EntityModel.Internal.SystemSettingLookup", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // Lookups cascade with their system setting, like DataGridSetting rows do.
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

            modelBuilder.Entity("EntityModel.Internal.TargetCursor", b =>
                {
                    // All three cursor links cascade. Compare ExecutionResult, whose links to
                    // source methods use Restrict: deleting a SourceMethod removes its cursors but
                    // is blocked by its results.
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.SourceMethod", "SourceMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.SourceMethod", "TargetMethod")
                        .WithMany()
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ProjectMethod");

                    b.Navigation("SourceMethod");

                    b.Navigation("TargetMethod");
                });

            // This final section declares collection navigations on principal types. Each name
            // listed must match a WithMany argument given in a relationship above, or the model
            // would gain a new, unrelated navigation.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodGroups");

                    b.Navigation("ProjectMethods");

                    b.Navigation("ProjectTargets");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    // ChildMappings is the inverse of the ParentMapping self-reference, so a
                    // mapping's direct children can be loaded from the parent.
                    b.Navigation("ChildMappings");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodStatistics");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodTargetBinding", b =>
                {
                    b.Navigation("ProjectMethodTargetBindingCallbacks");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodType", b =>
                {
                    // The collection on ProjectMethodType keeps its singular name ProjectMethod,
                    // as given in the relationship above.
                    b.Navigation("ProjectMethod");
                });

            // SystemSettings is the collection backing the foreign key Up adds. Source now exposes
            // five collections, three of which, the two project source links and project targets,
            // come from cascading relationships.
            modelBuilder.Entity("EntityModel.Internal.Source", b =>
                {
                    b.Navigation("ProjectFirstSources");

                    b.Navigation("ProjectSecondSources");

                    b.Navigation("ProjectTargets");

                    b.Navigation("SourceMethods");

                    b.Navigation("SystemSettings");
                });

            modelBuilder.Entity("EntityModel.Internal.SourceMethod", b =>
                {
                    b.Navigation("ProjectMethodSourceMethods");

                    b.Navigation("ProjectMethodTargetMethods");
                });

            // User lists nineteen collections, one for each relationship above that names an
            // inverse on User. Relationships declared with WithMany(), such as those of the grid
            // tables, forms, languages and query settings, have no collection here and can only be
            // traversed from the dependent side.
            modelBuilder.Entity("EntityModel.Internal.User", b =>
                {
                    b.Navigation("GeneralTableCreateUsers");

                    b.Navigation("GeneralTableUpdateUsers");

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

                    b.Navigation("SourceMethodCreateUsers");

                    b.Navigation("SourceMethodUpdateUsers");

                    b.Navigation("SourceUpdateUsers");

                    b.Navigation("SystemSettingCreateUsers");

                    b.Navigation("SystemSettingUpdateUsers");

                    b.Navigation("SystemSettingUsers");
                });
#pragma warning restore 612, 618
        }
    }
}
