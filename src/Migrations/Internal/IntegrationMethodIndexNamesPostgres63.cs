/*
 * Renames two indexes on the IntegrationMethods table and records the full model the database
 * should match once that rename is in place. Up shortens the suffix OperationKind to OpKind in
 * both index names, and Down puts the longer names back, so the two methods must stay exact
 * mirrors of each other. BuildTargetModel rebuilds every entity, key, index and relationship by
 * string name, and EF tooling compares that model with later model changes to work out what a
 * following migration must do. The index names it declares for IntegrationMethods must equal the
 * names Up leaves in the database, or the next comparison will produce another rename.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <summary>
    /// DbContext ties this migration to InternalContextBase, so only that context's migration set
    /// picks it up. The Migration attribute gives the ID that EF writes to its history table and
    /// sorts by to decide the order in which migrations are applied. Changing the ID after the
    /// migration has run against a database makes EF see it as a new, unapplied migration and try
    /// to run Up again.
    /// </summary>
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260413160433_IntegrationMethodIndexNamesPostgres63")]
    public class IntegrationMethodIndexNamesPostgres63 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renames the unique index over SourceID, EntityType, SubEntityType and OperationKind.
            // The old name is 69 characters: 3 for IX_, 18 for IntegrationMethods, 8 for SourceID,
            // 10 for EntityType, 13 each for SubEntityType and OperationKind, plus 4 joining
            // underscores. Writing OpKind instead of OperationKind removes 7 characters, which
            // leaves 62. That is within the 63 that BuildTargetModel records as
            // Relational:MaxIdentifierLength. RenameIndex only changes the name, so the indexed
            // columns, the uniqueness rule and the table rows stay as they are.
            migrationBuilder.RenameIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OperationKind",
                table: "IntegrationMethods",
                newName: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind");

            // The non-unique three-column index is renamed the same way. Its old name is 60
            // characters: 21 for IX_IntegrationMethods, then 1 plus 10 for EntityType, 1 plus 13
            // for SubEntityType and 1 plus 13 for OperationKind. The new name is 53 characters.
            // Both renames happen within the one Up call, and each step touches only its own
            // index.
            migrationBuilder.RenameIndex(
                name: "IX_IntegrationMethods_EntityType_SubEntityType_OperationKind",
                table: "IntegrationMethods",
                newName: "IX_IntegrationMethods_EntityType_SubEntityType_OpKind");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up step by step and restores the OperationKind names. Each name
            // argument here must be exactly the newName that Up set, because PostgreSQL rejects
            // ALTER INDEX on an index name it cannot find. This first call brings back the
            // 69-character name on the unique four-column index.
            migrationBuilder.RenameIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind",
                table: "IntegrationMethods",
                newName: "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OperationKind");

            // The second rename back restores the 60-character name on the three-column index.
            // After Down has run, both indexes carry the names they had before Up, and their
            // columns and uniqueness are unchanged throughout.
            migrationBuilder.RenameIndex(
                name: "IX_IntegrationMethods_EntityType_SubEntityType_OpKind",
                table: "IntegrationMethods",
                newName: "IX_IntegrationMethods_EntityType_SubEntityType_OperationKind");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // This model describes the schema as it stands after Up and is read only by EF
            // tooling; nothing in this method runs SQL. The entities are named by string rather
            // than by CLR type, so this description keeps working when the entity classes change
            // later. The database default collation is en_US.utf8, which sets how text is compared
            // and sorted unless a column says otherwise. The identifier cap of 63 matches the
            // PostgreSQL name limit, and EF uses it when it builds default names for keys, indexes
            // and constraints.
            modelBuilder
                .UseCollation("en_US.utf8")
                .HasAnnotation("ProductVersion", "8.0.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Integer keys that EF generates on add become GENERATED BY DEFAULT AS IDENTITY
            // columns. PostgreSQL then fills the key on insert unless the statement supplies one.
            // Each generated key below also repeats the setting with UseIdentityByDefaultColumn,
            // so its mapping does not depend on the model-wide call alone.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // CronJob is a standalone table: none of its columns is linked to another table
            // anywhere in this model. FiredDate is a required timestamp without time zone, so a
            // DateTime is stored as written, with no offset or zone conversion applied on the way
            // in or out.
            modelBuilder.Entity("EntityModel.Internal.CronJob", b =>
                {
                    // ValueGeneratedOnAdd, together with the identity setting two lines down,
                    // means an insert that leaves CronJobID at 0 sends no value for it and
                    // receives the number that PostgreSQL generates. The column name is given
                    // explicitly and matches the property name.
                    b.Property<int>("CronJobID")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("CronJobID")
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("CronJobID"));

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    b.Property<DateTime>("FiredDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("JobName")
                        .HasColumnType("text");

                    b.Property<string>("Parameters")
                        .HasColumnType("text");

                    b.Property<string>("State")
                        .HasColumnType("text");

                    b.HasKey("CronJobID");

                    b.ToTable("CronJobs");
                });

            // DataGrid declares no key, and the calls at the end of this block map it to neither a
            // table nor a view. Its properties describe a flat row shape that combines CellID,
            // ColumnID, RowID and DataGridID with DisplayIndex, SystemSettingID, Value and
            // DefaultValue. No foreign key or index is declared for any of them.
            modelBuilder.Entity("EntityModel.Internal.DataGrid", b =>
                {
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

                    b.Property<int>("SystemSettingID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .HasColumnType("text");

                    // Passing null to both ToTable and ToView is how EF records that this entity
                    // has no table and no view. As a result, no migration creates, alters or drops
                    // a database object for it.
                    b.ToTable((string)null);
                    b.ToView((string)null);
                });

            // DataGridCell holds a Value and a DefaultValue for one place in a grid. It needs
            // three IDs: ColumnID, DataGridID and RowID. Each is bound to its parent later in this
            // method with cascade delete. CreateUserID and UpdateUserID are optional links to
            // Users. No unique index covers the row and column pair, so the database does not stop
            // two cells from sharing one position.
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

                    // Indexes declared without a name get EF's conventional name, made from IX_,
                    // the table name and the column, for example IX_DataGridCells_ColumnID. Each
                    // of these five backs one of the foreign keys declared in the relationship
                    // part of this method.
                    b.HasKey("CellID");

                    b.HasIndex("ColumnID");
                    b.HasIndex("CreateUserID");
                    b.HasIndex("DataGridID");
                    b.HasIndex("RowID");
                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridCells");
                });

            // DataGridColumn defines one grid column: its name, type, display position and flags
            // such as IsRequired, IsReadonly, IsPrivate and TrackValuesInRegistry. SourceMethodID
            // is a plain nullable integer. No relationship is declared for it in this model, so no
            // foreign key checks it against IntegrationMethods.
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

                    b.Property<int>("DisplayIndex")
                        .HasColumnType("integer");

                    b.Property<bool>("FetchUniqueData")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsReadonly")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsRequired")
                        .HasColumnType("boolean");

                    b.Property<string>("RegistryScopeKey")
                        .HasColumnType("text");

                    b.Property<bool>("RemoteLookupOnCellFocus")
                        .HasColumnType("boolean");

                    b.Property<string>("SelectType")
                        .HasColumnType("text");

                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<bool>("TrackValuesInRegistry")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ColumnID");

                    // Three indexes back the three foreign keys of a column: CreateUserID,
                    // DataGridID and UpdateUserID. Each gets its conventional name from the
                    // DataGridColumns table.
                    b.HasIndex("CreateUserID");
                    b.HasIndex("DataGridID");
                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridColumns");
                });

            // DataGridLookup rows pair a Label with a Value for one column of one grid. ColumnID
            // and DataGridID are both required and both cascade, so deleting either the column or
            // the grid removes these rows. DisplayIndex and Status are nullable, so a lookup can
            // leave them unset.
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

            // DataGridRow carries only DisplayIndex, the grid it belongs to and audit fields.
            // Cells point back to it through RowID with cascade delete, so removing a row removes
            // its cells as well.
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

            // DataGridSetting is the grid itself. Its generated DataGridID is what the DataGridID
            // columns of cells, columns, lookups and rows all point at, each with cascade delete.
            // SystemSettingID is required and cascades too, so deleting a SystemSetting removes
            // its grids and, through them, everything stored under those grids.
            modelBuilder.Entity("EntityModel.Internal.DataGridSetting", b =>
                {
                    b.Property<int>("DataGridID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("DataGridID"));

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

                    // Editable is a nullable boolean, unlike the other flags in this block, so it
                    // can hold true, false or no value at all.
                    b.Property<bool?>("Editable")
                        .HasColumnType("boolean");

                    b.Property<bool>("Horizontal")
                        .HasColumnType("boolean");

                    b.Property<bool>("Increasable")
                        .HasColumnType("boolean");

                    b.Property<bool>("InstantTransmission")
                        .HasColumnType("boolean");

                    // NumberOfRecordPerPage is a required integer with no check constraint, so the
                    // database accepts 0 or a negative number.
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

            // DataGridValueRegistry stores values under a scope key, together with DataGridID,
            // ColumnID, SystemSettingID and three label columns. No relationship is declared for
            // this entity in this model. As a result, no foreign key checks those three IDs
            // against the tables they name, and deleting a grid or a setting leaves these rows in
            // place.
            modelBuilder.Entity("EntityModel.Internal.DataGridValueRegistry", b =>
                {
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

                    // ScopeKey and StoredValue are the only required strings on this entity, and
                    // together they form the unique index below. A row with null in either column
                    // is refused by its NOT NULL constraint before uniqueness is ever checked.
                    b.Property<string>("ScopeKey")
                        .IsRequired()
                        .HasColumnType("text");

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

                    // The composite index leads with DataGridID and then ColumnID. A B-tree can
                    // seek on its leading column alone, so the index serves searches by grid alone
                    // and by grid with column. It does not help a search on ColumnID by itself.
                    b.HasIndex(new[] { "DataGridID", "ColumnID" }, "IX_DataGridValueRegistries_DataGridID_ColumnID");

                    // Uniqueness on ScopeKey plus StoredValue allows each value once per scope.
                    // Inserting ScopeKey a with StoredValue x twice fails on the second insert,
                    // while x under scope b is accepted. Under the deterministic en_US.utf8
                    // collation, x and X are different values, so both can be stored in the same
                    // scope.
                    b.HasIndex(new[] { "ScopeKey", "StoredValue" }, "IX_DataGridValueRegistries_ScopeKey_StoredValue")
                        .IsUnique();

                    b.ToTable("DataGridValueRegistries");
                });

            // DynamicForm stores its layout in FormBuilderJson as jsonb. PostgreSQL parses that
            // value on write and rejects text that is not valid JSON. The other string columns are
            // plain text. UserID, CreateUserID and UpdateUserID are all optional links to Users.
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

            // DynamicFormItemLog has no relationships in this model. Its DynamicFormID is a
            // required integer that no foreign key checks, so log rows stay in place after the
            // form they mention is deleted. Both TransactionDate and CreatedAt are required
            // timestamps.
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

            // Each submission must point at a DynamicForm and is deleted along with it through the
            // cascade declared below. It carries its own jsonb FormBuilderJson column, which is
            // stored separately from the form's copy.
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

            // EntityLog keeps OldValue and NewValue as text for each Operation on a named entity.
            // Its UserID is a text column, and no relationship is declared for this entity. None
            // of its ID columns is therefore checked against Users.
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

            // ErpCondition holds one set of condition values, such as payment, cargo and service
            // fields, together with a required RowNum. Its only link is the optional
            // ProjectMethodID. That link uses Restrict, so PostgreSQL refuses to delete a
            // ProjectMethod while conditions still point at it.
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

                    b.Property<int?>("ProjectMethodID")
                        .HasColumnType("integer");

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

                    // Passing the index name explicitly fixes it in the model even though it
                    // equals the conventional name. If this string is edited in the model without
                    // a migration, the next comparison will generate a rename like the ones in Up.
                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ErpConditions_ProjectMethodID");

                    b.ToTable("ErpConditions");
                });

            // ErpConditionFieldTag has three optional links: to an IntegrationMethod through
            // LookupMethodID, to a ProjectMethod and to a Source. All three use Restrict, so none
            // of those parents can be deleted while a tag still points at it. A tag whose three
            // IDs are null is valid.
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

                    b.Property<int?>("LookupMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("SourceID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ErpConditionFieldTagID");

                    // Each of the three foreign keys has its own explicitly named index. The names
                    // follow the conventional pattern, so EF would produce the same names if they
                    // were left out.
                    b.HasIndex(new[] { "LookupMethodID" }, "IX_ErpConditionFieldTags_LookupMethodID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ErpConditionFieldTags_ProjectMethodID");

                    b.HasIndex(new[] { "SourceID" }, "IX_ErpConditionFieldTags_SourceID");

                    b.ToTable("ErpConditionFieldTags");
                });

            // ErpConditionLookup stands alone, with no relationships. Its FieldKey is a required
            // integer, whereas ErpCondition declares FieldKey as text, so no key in this model
            // joins the two.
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

            // ExecutionResult uses a bigint identity key, so its IDs can grow beyond
            // 2,147,483,647, the top of the integer keys used by most other tables here.
            // BusinessKey and ErrorCode are varchar(100), so PostgreSQL rejects a longer value on
            // insert instead of cutting it short.
            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    b.Property<long>("ResultID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("ResultID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("ResultID"));

                    b.Property<string>("BusinessKey")
                        .HasColumnType("varchar(100)");

                    // ContextType is a byte property stored as smallint, because PostgreSQL has no
                    // one-byte integer type. The column can hold values beyond 255 that a byte
                    // cannot read back. OperationType uses the same mapping.
                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // EntityName is the only required string on this entity, so every result row
                    // must carry one. ErrorMessage, RequestJson and ResponseJson are nullable text
                    // with no length cap.
                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<string>("ErrorCode")
                        .HasColumnType("varchar(100)");

                    b.Property<string>("ErrorMessage")
                        .HasColumnType("text");

                    b.Property<bool>("IsSuccess")
                        .HasColumnType("boolean");

                    // JobAndObjectMappingID and QueueID are plain nullable columns. No
                    // relationship is declared for either, so no foreign key checks them against
                    // JobAndObjectMappings or SourceQueues.
                    b.Property<int?>("JobAndObjectMappingID")
                        .HasColumnType("integer");

                    b.Property<bool>("OffSystemTransfer")
                        .HasColumnType("boolean");

                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    // ProjectMethodID, SourceMethodID and TargetMethodID are all required, and
                    // each becomes a foreign key later in this method. The navigation for
                    // SourceMethodID is named IntegrationMethod.
                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    b.Property<long?>("QueueID")
                        .HasColumnType("bigint");

                    b.Property<string>("RefferalLink")
                        .HasColumnType("text");

                    b.Property<string>("RequestJson")
                        .HasColumnType("text");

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

                    // Each of the three method columns gets its own explicitly named single-column
                    // index, one for each of the foreign keys declared below.
                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ExecutionResults_ProjectMethodID");

                    b.HasIndex(new[] { "SourceMethodID" }, "IX_ExecutionResults_SourceMethodID");

                    b.HasIndex(new[] { "TargetMethodID" }, "IX_ExecutionResults_TargetMethodID");

                    b.ToTable("ExecutionResults");
                });

            // GeneralTable stores Key and Value text rows for each project and method. ProjectID
            // and MethodID are required integers with no relationship declared, so no foreign key
            // checks them. Only the two audit user columns are linked to Users.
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

                    // The index names spell CreateUserId and UpdateUserId, while the columns are
                    // CreateUserID and UpdateUserID. EF quotes identifiers for PostgreSQL, so
                    // index names match only with the exact case written here. Changing the case
                    // in the model produces a rename in the next migration.
                    b.HasIndex(new[] { "CreateUserID" }, "IX_GeneralTables_CreateUserId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_GeneralTables_UpdateUserId");

                    b.ToTable("GeneralTables");
                });

            // IntegrationMethod is the entity whose index names this migration changes. Each row
            // belongs to one Source, which is required and cascades. Each is classified by
            // ContextType, EntityType, SubEntityType and OperationKind, all stored as plain
            // integers. Bindings, callbacks, execution results, statistics, queues, cursors and
            // field tags all point at rows of this table.
            modelBuilder.Entity("EntityModel.Internal.IntegrationMethod", b =>
                {
                    b.Property<int>("IntegrationMethodID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("IntegrationMethodID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("IntegrationMethodID"));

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

                    // OperationKind keeps its full name as a column. Only the index names were
                    // shortened to OpKind, so queries and mappings still refer to OperationKind.
                    b.Property<int>("OperationKind")
                        .HasColumnType("integer");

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

                    // This non-unique index is keyed on EntityType, then SubEntityType, then
                    // OperationKind. It serves searches across every source by entity type, or by
                    // entity type and sub-type together, but it cannot seek on OperationKind
                    // alone. Its name must equal the newName in Up's second rename, character for
                    // character.
                    b.HasIndex(new[] { "EntityType", "SubEntityType", "OperationKind" }, "IX_IntegrationMethods_EntityType_SubEntityType_OpKind");

                    // The SourceID index backs the foreign key to Sources. SourceID is also the
                    // leading column of the unique index below, so both indexes can answer lookups
                    // by source.
                    b.HasIndex(new[] { "SourceID" }, "IX_IntegrationMethods_SourceID");

                    // Unique across all four columns, so a source can have only one method for
                    // each combination of EntityType, SubEntityType and OperationKind. For
                    // example, SourceID 5 with the values 1, 2 and 3 can exist once. A second
                    // insert of those same four values fails, while SourceID 5 with 1, 2 and 4 is
                    // accepted. This index carries the 62-character name set by Up's first rename.
                    b.HasIndex(new[] { "SourceID", "EntityType", "SubEntityType", "OperationKind" }, "IX_IntegrationMethods_SourceID_EntityType_SubEntityType_OpKind")
                        .IsUnique();

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_IntegrationMethods_UpdateUserId");

                    // The second argument of ToTable is the schema. Null leaves the table name
                    // unqualified, the same as the calls in this method that pass only a table
                    // name.
                    b.ToTable("IntegrationMethods", (string)null);
                });

            // JobAndObjectMapping holds schedule data: the cron expression, trigger and job names
            // and states, start, end and fire times, and counters such as Priority and
            // TimesTriggered. ProjectID is an optional link that uses Restrict. ObjectID and
            // ObjectType are plain nullable integers with no relationship declared.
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

                    // KeepLogs is a nullable boolean, so a mapping can hold true, false or no
                    // value.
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

                    b.Property<int?>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<DateTime?>("StartTime")
                        .HasColumnType("timestamp without time zone");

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

                    b.ToTable("JobAndObjectMappings");
                });

            // Language keeps its translation data in LanguageJson as jsonb, which PostgreSQL
            // validates as JSON on write. It has optional links to Users for its creator, its last
            // updater and an owning UserID.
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

            // MailTo has no relationships declared. It holds only an Email column and audit
            // fields, and its CreateUserID and UpdateUserID are plain integers that no foreign key
            // checks.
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

            // Notification requires a UserID, but no relationship is declared for this entity, so
            // that ID is not checked against Users. Priority is text, while Status and IsRead are
            // required booleans.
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

            // Each Project needs an ErpSourceID that points at a Source, with cascade delete.
            // Deleting a Source therefore removes its projects, and cascades further on remove
            // their methods, groups, group details and targets. JobAndObjectMappings that point at
            // a project use Restrict, so while any exist PostgreSQL refuses that delete.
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

                    b.Property<int>("ErpSourceID")
                        .HasColumnType("integer")
                        .HasColumnName("ErpSourceID");

                    b.Property<DateTime>("LaslorlaNorTime")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("LicenseCode")
                        .HasColumnType("text");

                    b.Property<string>("ProjectDescription")
                        .HasColumnType("text");

                    b.Property<string>("ProjectName")
                        .HasColumnType("text");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectID");

                    // The three indexes are named explicitly. The two audit ones use the Id
                    // spelling in their names, and the ErpSourceID index backs the required link
                    // to Sources.
                    b.HasIndex(new[] { "CreateUserID" }, "IX_Projects_CreateUserId");

                    b.HasIndex(new[] { "ErpSourceID" }, "IX_Projects_ErpSourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Projects_UpdateUserId");

                    b.ToTable("Projects");
                });

            // ProjectMapping rows form a tree through ParentMappingID, which points at another
            // ProjectMapping. A root mapping leaves that ID null. Every mapping must belong to a
            // ProjectMethod and is deleted with it. Source and target model, type and alias
            // columns are all nullable text.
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

                    b.Property<bool>("MappingStatusVisibilityForInsertion")
                        .HasColumnType("boolean");

                    b.Property<bool>("MappingStatusVisibilityForUpdate")
                        .HasColumnType("boolean");

                    b.Property<string>("ParentFieldName")
                        .HasColumnType("text");

                    // ParentMappingID is nullable, which is what lets a mapping sit at the top of
                    // a tree. No delete behavior is set for this self-link, so deleting a parent
                    // does not cascade to its child mappings.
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

            // ProjectMappingField rows belong to one ProjectMapping and are deleted with it.
            // MappingType, MappingStatusForInsertion and MappingStatusForUpdate are required
            // integers. Formule and FormuleJson are plain text, so the database does not check
            // FormuleJson as JSON.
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

            // ProjectMethod belongs to one Project, with cascade delete, and optionally to a
            // ProjectMethodType. Mappings, bindings, statistics, group details, cursors, execution
            // results and ERP conditions all point at it. The manual-trigger columns, a daily
            // limit, a limit in seconds, a count and the last trigger date, are plain values with
            // no check constraints.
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

                    b.Property<int>("SourceMaxDegreeOfParallelism")
                        .HasColumnType("integer");

                    b.Property<int>("SourceRunMode")
                        .HasColumnType("integer");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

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

                    // A unique index on ProjectID and then ProjectMethodName stops a project from
                    // having two methods with the same name. For example, ProjectID 3 with the
                    // name Orders can be stored once, while the same name under ProjectID 4 is
                    // accepted. PostgreSQL treats nulls as distinct in a unique index, so several
                    // methods of one project may have a null name.
                    b.HasIndex("ProjectID", "ProjectMethodName")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethods_ProjectID_ProjectMethodName");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethods_CreateUserId");

                    // This single-column ProjectID index repeats the leading column of the unique
                    // index above. Both are declared in the model, so both exist in the database.
                    b.HasIndex(new[] { "ProjectID" }, "IX_ProjectMethods_ProjectID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethods_UpdateUserId");

                    b.ToTable("ProjectMethods");
                });

            // ProjectMethodBinding links a ProjectMethod to an IntegrationMethod in a given Role.
            // It also holds ExecutionOrder, PackageSize, a Status flag and a payload logging flag
            // for that link. Deleting the ProjectMethod removes its bindings, while an
            // IntegrationMethod that still has bindings cannot be deleted, because that link uses
            // Restrict.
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

                    b.Property<int>("ExecutionOrder")
                        .HasColumnType("integer");

                    b.Property<int>("IntegrationMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("IntegrationMethodID");

                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    b.Property<bool>("LogSuccessPayload")
                        .HasColumnType("boolean");

                    b.Property<int>("PackageSize")
                        .HasColumnType("integer")
                        .HasColumnName("PackageSize");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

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

                    // Unique on ProjectMethodID, IntegrationMethodID and Role together, so a
                    // method can be bound to a project method once per role. Binding method 7 to
                    // project method 2 in role 1 twice fails, while method 7 in role 2 of the same
                    // project method is accepted.
                    b.HasIndex("ProjectMethodID", "IntegrationMethodID", "Role")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodBindings_ProjectMethod_IntegrationMethod_Role");

                    b.HasIndex(new[] { "IntegrationMethodID" }, "IX_ProjectMethodBindings_IntegrationMethodID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodBindings_ProjectMethodID");

                    b.ToTable("ProjectMethodBindings", (string)null);
                });

            // A binding callback belongs to one binding, with cascade delete. It names an
            // IntegrationMethod to call back, through a Restrict link, and a CallbackType stored
            // as smallint.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBindingCallback", b =>
                {
                    b.Property<int>("ProjectMethodBindingCallbackID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodBindingCallbackID"));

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

                    b.Property<int>("ProjectMethodBindingID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingID");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodBindingCallbackID");

                    // Both unique indexes lead with the binding. The first allows each callback
                    // method once per binding, and the second allows each CallbackType once per
                    // binding. For example, binding 10 can have type 1 with method 4 and type 2
                    // with method 5. It cannot have a second type 1 row, or method 4 again under
                    // type 2.
                    b.HasIndex("ProjectMethodBindingID", "CallbackMethodID")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodBindingCallbacks_Binding_CallbackMethod");

                    b.HasIndex("ProjectMethodBindingID", "CallbackType")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodBindingCallbacks_Binding_CallbackType");

                    b.HasIndex(new[] { "CallbackMethodID" }, "IX_ProjectMethodBindingCallbacks_CallbackMethodID");

                    b.HasIndex(new[] { "ProjectMethodBindingID" }, "IX_ProjectMethodBindingCallbacks_ProjectMethodBindingID");

                    b.ToTable("ProjectMethodBindingCallbacks", (string)null);
                });

            // The table name is the singular ProjectMethodGroup, as given in ToTable. Each group
            // belongs to a project with cascade delete, and it carries an Order, a required
            // LastRunTime and a DefaultCronExpression.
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

                    b.ToTable("ProjectMethodGroup", (string)null);
                });

            // ProjectMethodGroupDetail places a ProjectMethod in a group, with an Order.
            // ProjectID, ProjectMethodGroupID and ProjectMethodID are all required and all
            // cascade. No unique index covers the group and method pair, so the database allows
            // the same method to be listed in a group more than once.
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

                    b.ToTable("ProjectMethodGroupDetail", (string)null);
                });

            // ProjectMethodStatistic keeps record, success and error counts together with average
            // source and target response times, stored as double precision, for one project method
            // and its source and target methods. The counts are plain integers with no check
            // constraints.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodStatistic", b =>
                {
                    b.Property<int>("ProjectMethodStatisticID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodStatisticID"));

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

                    b.Property<int>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<int>("SuccessfulTransactionCount")
                        .HasColumnType("integer");

                    b.Property<int>("TargetMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodStatisticID");

                    // This unnamed index takes the conventional name
                    // IX_ProjectMethodStatistic_SourceMethodID and backs the SourceMethodID
                    // foreign key.
                    b.HasIndex("SourceMethodID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethodStatistic_CreateUserId");

                    // The three-column index is keyed on ProjectMethodID, then TargetMethodID,
                    // then SourceMethodID, so it also serves searches on the first column alone or
                    // on the first two together. The two-column index on that same leading pair is
                    // declared as well, so both exist in the database.
                    b.HasIndex(new[] { "ProjectMethodID", "TargetMethodID", "SourceMethodID" }, "IX_ProjectMethodStatistic_PM_Target_Source");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodStatistic_ProjectMethodID");

                    b.HasIndex(new[] { "ProjectMethodID", "TargetMethodID" }, "IX_ProjectMethodStatistic_ProjectMethod_TargetMethod");

                    b.HasIndex(new[] { "TargetMethodID" }, "IX_ProjectMethodStatistic_TargetMethodID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethodStatistic_UpdateUserId");

                    b.ToTable("ProjectMethodStatistic", (string)null);
                });

            // ProjectMethodType has a name, a required MaxRecordSize, a flag for manual triggering
            // and a text column listing workflow groups. ProjectMethods link to it optionally, and
            // it has optional links to its audit users.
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

            // ProjectTarget joins a Project to a target Source, and both links are required and
            // cascade. Removing either parent removes the row. No unique index covers the pair, so
            // the same project and source can be joined more than once.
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

            // QuerySetting holds query names, type, function and change-tracking options. Its
            // Update property is a nullable integer column named Update, and its only links are
            // the optional audit users.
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

            // Source is the root that most integration data hangs from. IntegrationMethods,
            // Projects through ErpSourceID, and ProjectTargets all cascade from it.
            // ErpConditionFieldTags use Restrict, while SystemSettings and SystemSettingGroups
            // link optionally with EF's default delete behavior. SourceIcon is stored as raw bytes
            // in a bytea column.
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

                    b.Property<int>("OriginType")
                        .HasColumnType("integer");

                    b.Property<byte[]>("SourceIcon")
                        .HasColumnType("bytea");

                    b.Property<string>("SourceName")
                        .HasColumnType("text");

                    b.Property<bool>("SourceStatus")
                        .HasColumnType("boolean");

                    b.Property<string>("SourceType")
                        .HasColumnType("text");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SourceID");

                    // SourceName is unique, but it is nullable text, so PostgreSQL allows several
                    // rows with a null name. Two rows with the same non-null name fail, and A and
                    // a count as different names.
                    b.HasIndex(new[] { "SourceName" }, "IX_Sources_SourceName")
                        .IsUnique();

                    b.HasIndex(new[] { "CreateUserID" }, "IX_Sources_CreateUserId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Sources_UpdateUserId");

                    b.ToTable("Sources");
                });

            // SourceInstallationStep stands alone, with no relationships. Its SourceName is plain
            // text that no key ties to Sources.SourceName, and Approved is a required boolean.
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

            // Each SourceQueue row needs an IntegrationMethod through SourceMethodID and is
            // deleted along with it. EntityName is required and limited to varchar(100).
            // ContextData and BusinessKey are nullable text.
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

            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
                    // The SystemSettingID property is stored in a column named SettingID. Raw SQL
                    // must use SettingID, while model code uses the property name. The foreign
                    // keys from DataGridSettings and SystemSettingLookups point at this column.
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

                    b.Property<string>("SettingKey")
                        .HasColumnType("text");

                    b.Property<string>("SettingValue")
                        .HasColumnType("text");

                    // SourceID is an optional link to Sources, with no delete behavior set.
                    // SourceMethodID and SectionID are plain nullable integers with no
                    // relationship declared.
                    b.Property<int?>("SourceID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceID");

                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("SystemSettingID");

                    // The unnamed UserID index takes the conventional name
                    // IX_SystemSettings_UserID. It backs the link to Users that is declared later
                    // without a navigation on this entity.
                    b.HasIndex("UserID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_SystemSettings_CreateUserId");

                    b.HasIndex(new[] { "SourceID" }, "IX_SystemSettings_SourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_SystemSettings_UpdateUserId");

                    b.ToTable("SystemSettings");
                });

            // SystemSettingGroup has an optional SourceID link with EF's default delete behavior
            // and no inverse collection on Source. GroupKey, Title, Icon and UniqueID are plain
            // text with no uniqueness declared.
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

            // SystemSettingLookup rows pair a Label and a Value for one SystemSetting and are
            // deleted with it. RowNum is nullable, and Disabled is a required flag.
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

            // SystemSettingSection stands alone, with no relationships. It holds a title, an icon,
            // an ordering number and licence key, status and error columns.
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

            // TargetCursor stores LastProcessedQueueId as bigint for one project method and its
            // source and target methods. All three links are required and cascade, so removing any
            // of those parents removes the cursor. ExecutionResult uses Restrict on the same
            // method columns.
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

                    // EntityName is required and limited to varchar(100), so a longer name is
                    // rejected on insert.
                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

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

                    // The unnamed ProjectMethodID index takes the conventional name
                    // IX_TargetCursors_ProjectMethodID. The other two indexes are named explicitly
                    // with the same pattern.
                    b.HasIndex("ProjectMethodID");

                    b.HasIndex(new[] { "SourceMethodID" }, "IX_TargetCursors_SourceMethodID");

                    b.HasIndex(new[] { "TargetMethodID" }, "IX_TargetCursors_TargetMethodID");

                    b.ToTable("TargetCursors");
                });

            // Users is referenced by most tables here as CreateUser, UpdateUser or User. None of
            // those links sets a delete behavior. Its own CreateUserID, UpdateUserID and
            // UserAuthorizationGroupID are plain integers, since no relationship is declared on
            // this entity.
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

            // UserAuthorizationGroup has a GroupName and an IsPrivate flag, with no relationships
            // declared in this model.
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

            // UserAuthorizationGroupMatch pairs a ControllerName with a UserAuthorizationGroupID.
            // No relationship is declared for it, so that ID is not checked against the groups
            // table. The table name is used exactly as written in ToTable.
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

            // From here on, each Entity call names an entity set up above and adds its
            // relationships to it. Calling Entity again with the same name extends that entity
            // rather than defining a second one. When WithMany is called with no argument, the
            // principal has no collection that leads back to these rows.
            modelBuilder.Entity("EntityModel.Internal.DataGridCell", b =>
                {
                    b.HasOne("EntityModel.Internal.DataGridColumn", "Column")
                        .WithMany()
                        .HasForeignKey("ColumnID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // CreateUser and UpdateUser are optional links, with nullable keys and no
                    // OnDelete, so EF's default for optional relationships applies and the user
                    // row's deletion does not cascade here. The same pattern recurs for the audit
                    // users on most entities below.
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // A cell is reached from its grid along three cascading paths: directly
                    // through DataGridID, through its row and through its column. Deleting a
                    // DataGridSetting removes its cells along each of those paths, and PostgreSQL
                    // accepts such overlapping cascades.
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

                    // Navigation records that the named reference property exists on the entity,
                    // so the model keeps it as a navigation. It adds no column and no constraint.
                    b.Navigation("Column");

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("Row");

                    b.Navigation("UpdateUser");
                });

            // A column's link to its grid is required and cascades, so deleting a grid removes its
            // columns, and through them their cells and lookups.
            modelBuilder.Entity("EntityModel.Internal.DataGridColumn", b =>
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

            // Lookups cascade from both their column and their grid. Deleting a grid therefore
            // reaches them both directly and through each of its columns.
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

            // Rows cascade from their grid, and cells cascade from rows, so deleting a grid
            // removes its rows and then their cells.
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

            // A grid's SystemSetting link is required and cascades. This makes the SystemSetting,
            // stored under the SettingID column, the top of the chain that clears a grid and all
            // its rows, columns, cells and lookups.
            modelBuilder.Entity("EntityModel.Internal.DataGridSetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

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

            // DynamicForm has three separate optional links to Users: creator, last updater and
            // owner. Each link has its own navigation and its own nullable key.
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

            // The DynamicForm link is required and cascades, so deleting a form removes its
            // submissions. The three user links stay optional.
            modelBuilder.Entity("EntityModel.Internal.DynamicFormSubmission", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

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

            // WithMany("ErpConditions") names the collection on ProjectMethod that lists these
            // rows, and that collection is registered again in the ProjectMethod block near the
            // end of this method. ProjectMethodID is nullable and no IsRequired follows, so a
            // condition may exist without any method.
            modelBuilder.Entity("EntityModel.Internal.ErpCondition", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ErpConditions")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("ProjectMethod");
                });

            // Each tag has three optional Restrict links, and each names its inverse collection:
            // ErpConditionFieldTags on IntegrationMethod, on ProjectMethod and on Source. While a
            // tag points at one of them, that parent cannot be deleted.
            modelBuilder.Entity("EntityModel.Internal.ErpConditionFieldTag", b =>
                {
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "LookupMethod")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("LookupMethodID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("SourceID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("LookupMethod");

                    b.Navigation("ProjectMethod");

                    b.Navigation("Source");
                });

            // The navigation named IntegrationMethod uses SourceMethodID, and TargetMethod uses
            // TargetMethodID. Both use Restrict, so an IntegrationMethod that has results cannot
            // be deleted. The ProjectMethod link cascades, so deleting a project method removes
            // its results.
            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.IntegrationMethod", "IntegrationMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.IntegrationMethod", "TargetMethod")
                        .WithMany()
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("IntegrationMethod");

                    b.Navigation("ProjectMethod");

                    b.Navigation("TargetMethod");
                });

            // The audit links here name inverse collections on User, GeneralTableCreateUsers and
            // GeneralTableUpdateUsers. Those collections are registered in the User block at the
            // end of this method.
            modelBuilder.Entity("EntityModel.Internal.GeneralTable", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("GeneralTableCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("GeneralTableUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");
                });

            // The Source link is required and cascades. Deleting a Source removes its integration
            // methods, and through them the SourceQueues and TargetCursors that cascade from those
            // methods. Rows that point at those methods through Restrict make PostgreSQL refuse
            // the whole delete; these are ExecutionResults, bindings, callbacks, statistics and
            // field tags.
            modelBuilder.Entity("EntityModel.Internal.IntegrationMethod", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("IntegrationMethodCreateUsers")
                        .HasForeignKey("CreateUserID");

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

            // The Project link is optional and uses Restrict. A mapping may have no project, but a
            // project that still has mappings cannot be deleted until they are removed or
            // unlinked.
            modelBuilder.Entity("EntityModel.Internal.JobAndObjectMapping", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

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

            // Language has three optional user links, for creator, updater and owner. None has an
            // inverse collection on User.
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

            // The ErpSource link is required and cascades, and its inverse collection on Source is
            // ProjectErpSources. The audit links name ProjectCreateUsers and ProjectUpdateUsers on
            // User.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectCreateUsers")
                        .HasForeignKey("CreateUserID");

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

            // ParentMapping and ChildMappings describe the same self-link from opposite ends. With
            // no OnDelete set on this optional link, removing a parent does not cascade to its
            // children. The ProjectMethod link is required and cascades.
            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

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

            // ProjectMapping is the required parent, with cascade delete, so deleting a mapping
            // removes its fields. Because ProjectMapping itself cascades from ProjectMethod,
            // deleting a project method clears both levels.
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

            // The Project link is required and cascades, with ProjectMethods as its inverse
            // collection. The ProjectMethodType link is optional, and its inverse collection is
            // named ProjectMethod in the singular.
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

            // The IntegrationMethod link uses Restrict and the ProjectMethod link cascades.
            // Removing a project method clears its bindings, but an integration method cannot be
            // removed while any binding uses it.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBinding", b =>
                {
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "IntegrationMethod")
                        .WithMany()
                        .HasForeignKey("IntegrationMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("IntegrationMethod");

                    b.Navigation("ProjectMethod");
                });

            // CallbackMethod uses Restrict, and the binding link cascades with the inverse
            // collection ProjectMethodBindingCallbacks. Deleting a binding removes its callbacks,
            // but an integration method that is named as a callback cannot be deleted.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBindingCallback", b =>
                {
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "CallbackMethod")
                        .WithMany()
                        .HasForeignKey("CallbackMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "ProjectMethodBinding")
                        .WithMany("ProjectMethodBindingCallbacks")
                        .HasForeignKey("ProjectMethodBindingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("CallbackMethod");

                    b.Navigation("ProjectMethodBinding");
                });

            // The Project link is required and cascades with the inverse collection
            // ProjectMethodGroups, so deleting a project removes its groups and, through them,
            // their details.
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

            // A detail cascades from its project, its group and its method, so each of those
            // deletions removes it. A project reaches its details directly, through its groups and
            // through its methods.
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

            // SourceMethod and TargetMethod use Restrict, while ProjectMethod cascades with the
            // inverse collection ProjectMethodStatistics. A project method's statistics go with
            // it, but an integration method named in any statistic cannot be deleted.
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

                    b.HasOne("EntityModel.Internal.IntegrationMethod", "SourceMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.IntegrationMethod", "TargetMethod")
                        .WithMany()
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("ProjectMethodStatisticUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("ProjectMethod");

                    b.Navigation("SourceMethod");

                    b.Navigation("TargetMethod");

                    b.Navigation("UpdateUser");
                });

            // ProjectMethodType has only its two optional audit links to Users, neither with an
            // inverse collection.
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

            // Both links are required and cascade, and each has an inverse collection named
            // ProjectTargets, one on Project and one on Source.
            modelBuilder.Entity("EntityModel.Internal.ProjectTarget", b =>
                {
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

            // QuerySetting has only its two optional audit links, neither with an inverse
            // collection on User.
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

            // The audit links on Source name the inverse collections SourceCreateUsers and
            // SourceUpdateUsers, which are registered in the User block at the end of this method.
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

            // A queue row's IntegrationMethod link is required and cascades, so deleting an
            // integration method removes its queued rows.
            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "IntegrationMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("IntegrationMethod");
                });

            // SystemSetting links optionally to Source, through the inverse collection
            // SystemSettings, and to its audit users. None of these links sets a delete behavior.
            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("SystemSettingCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("SystemSettings")
                        .HasForeignKey("SourceID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("SystemSettingUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    // Passing null as the navigation name maps the UserID link with no reference
                    // property on SystemSetting. It is reachable only from User through the
                    // SystemSettingUsers collection, which is why no Navigation call for it
                    // follows.
                    b.HasOne("EntityModel.Internal.User", null)
                        .WithMany("SystemSettingUsers")
                        .HasForeignKey("UserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Source");

                    b.Navigation("UpdateUser");
                });

            // The Source link is optional, and WithMany has no argument, so Source has no
            // collection that leads back to its setting groups.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingGroup", b =>
                {
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany()
                        .HasForeignKey("SourceID");

                    b.Navigation("Source");
                });

            // A lookup's SystemSetting link is required and cascades, so removing a setting
            // removes its lookup rows.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingLookup", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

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

            // All three links of a cursor are required and cascade, unlike the Restrict links that
            // ExecutionResult uses on the same method columns. Deleting a project method or either
            // integration method removes the cursor.
            modelBuilder.Entity("EntityModel.Internal.TargetCursor", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.IntegrationMethod", "IntegrationMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.IntegrationMethod", "TargetMethod")
                        .WithMany()
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("IntegrationMethod");

                    b.Navigation("ProjectMethod");

                    b.Navigation("TargetMethod");
                });

            // These closing blocks register collection navigations on the principal side, the
            // inverse ends of relationships declared above with a named WithMany. Each name must
            // match the string given in that WithMany call.
            modelBuilder.Entity("EntityModel.Internal.IntegrationMethod", b =>
                {
                    b.Navigation("ErpConditionFieldTags");
                });

            // Project's four collections match the inverse names given by
            // ProjectMethodGroupDetail, ProjectMethodGroup, ProjectMethod and ProjectTarget above.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodGroups");

                    b.Navigation("ProjectMethods");

                    b.Navigation("ProjectTargets");
                });

            // ChildMappings is the inverse end of the ParentMapping self-link on ProjectMapping.
            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.Navigation("ChildMappings");
                });

            // ProjectMethod's collections list its field tags, ERP conditions, group details and
            // statistics, matching the WithMany names on those entities.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.Navigation("ErpConditionFieldTags");

                    b.Navigation("ErpConditions");

                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodStatistics");
                });

            // ProjectMethodBindingCallbacks is the inverse end of the cascading link from each
            // callback to its binding.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBinding", b =>
                {
                    b.Navigation("ProjectMethodBindingCallbacks");
                });

            // ProjectMethodGroupDetails on a group matches the WithMany name used by the group
            // link on ProjectMethodGroupDetail.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");
                });

            // The collection on ProjectMethodType is named ProjectMethod in the singular, as given
            // in the WithMany call on ProjectMethod, and it must be spelled that way here too.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodType", b =>
                {
                    b.Navigation("ProjectMethod");
                });

            // Source's five collections cover field tags, integration methods, projects through
            // ErpSourceID, project targets and system settings, matching the names passed to
            // WithMany above.
            modelBuilder.Entity("EntityModel.Internal.Source", b =>
                {
                    b.Navigation("ErpConditionFieldTags");

                    b.Navigation("IntegrationMethods");

                    b.Navigation("ProjectErpSources");

                    b.Navigation("ProjectTargets");

                    b.Navigation("SystemSettings");
                });

            // These User collections are the inverse ends of audit and owner links that named a
            // collection in WithMany. Links declared with WithMany() and no argument have no entry
            // here.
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

                    // SystemSettingUsers is the only way to follow the UserID link on
                    // SystemSetting, because that link was declared with a null navigation on the
                    // SystemSetting side.
                    b.Navigation("SystemSettingUsers");
                });
        }
    }
}
