/*
 * Adds the ProjectMethodTargetBindings table. Each row pairs one ProjectMethods row with one
 * SourceMethods row used as a target, and carries an execution order, a degree of parallelism, a
 * package size, a run mode, an active flag and an optional licence key. Up creates the table with
 * an identity key, a cascading foreign key to ProjectMethods, a Restrict foreign key to
 * SourceMethods and one non-unique index per foreign-key column; Down drops the table and
 * everything attached to it. BuildTargetModel never touches the database: it states the whole
 * InternalContextBase model as it stands once this step is applied, declaring columns and keys
 * first, then relationships, then inverse collections. Up needs ProjectMethods and SourceMethods
 * to exist already, and the binding entity in BuildTargetModel describes the same columns, delete
 * rules and index names that Up creates.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using LorlaNor.Data;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <summary>
    /// EF Core reads both attributes when it scans the assembly for migrations. The context
    /// attribute ties this migration to InternalContextBase, so another context in the same
    /// assembly never applies it. The migration id is the key EF writes into its history table, and
    /// EF sorts these ids as strings to decide which pending migrations run and in what order.
    /// </summary>
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260325000000_ProjectMethodTargetBindingTableAdded")]
    public class ProjectMethodTargetBindingTableAdded : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates the table in one statement with its key and both foreign keys inline, so
            // ProjectMethods and SourceMethods must already exist when Up runs, or the statement
            // fails. Every integer and boolean column is NOT NULL with no database default, so a
            // raw insert that leaves one out is rejected; through EF the CLR default is sent
            // instead, for example 0 for an unset ExecutionOrder or false for IsActive. Only
            // LicenceKey, CreateUserID, UpdatedAt and UpdateUserID accept null, and no check
            // constraint limits the range of any integer column.
            migrationBuilder.CreateTable(
                name: "ProjectMethodTargetBindings",
                columns: table => new
                {
                    ProjectMethodTargetBindingID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ProjectMethodID = table.Column<int>(type: "integer", nullable: false),
                    TargetMethodID = table.Column<int>(type: "integer", nullable: false),
                    ExecutionOrder = table.Column<int>(type: "integer", nullable: false),
                    LicenceKey = table.Column<string>(type: "text", nullable: true),
                    MaxDegreeOfParallelism = table.Column<int>(type: "integer", nullable: false),
                    IsActive = table.Column<bool>(type: "boolean", nullable: false),
                    TargetPackageSize = table.Column<int>(type: "integer", nullable: false),
                    RunMode = table.Column<int>(type: "integer", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table =>
                {
                    // The key is an identity column generated by default, so PostgreSQL fills it
                    // from its own sequence when an insert leaves it out (1, 2, 3 on a fresh
                    // table) but still accepts an explicit value. An explicit value does not
                    // advance the sequence: if id 5 is inserted while the sequence stands at 3,
                    // the generator later produces 5 again and that insert fails with a
                    // duplicate-key error.
                    table.PrimaryKey("PK_ProjectMethodTargetBindings", x => x.ProjectMethodTargetBindingID);
                    // Cascade ties each binding to its project method. Deleting a ProjectMethods
                    // row makes PostgreSQL delete, in the same statement, every binding whose
                    // ProjectMethodID equals that row's key, so no binding is left pointing at a
                    // missing project method. The constraint name is 61 characters long, which
                    // fits PostgreSQL's 63-character identifier limit, so it is stored without
                    // being shortened.
                    table.ForeignKey(
                        name: "FK_ProjectMethodTargetBindings_ProjectMethods_ProjectMethodID",
                        column: x => x.ProjectMethodID,
                        principalTable: "ProjectMethods",
                        principalColumn: "ProjectMethodID",
                        onDelete: ReferentialAction.Cascade);
                    // TargetMethodID must name an existing SourceMethods row. Restrict rejects the
                    // delete of any SourceMethods row that a binding still names as its target,
                    // and unlike NO ACTION the check cannot be deferred to the end of a
                    // transaction, so those bindings must be removed or repointed first. Nothing
                    // here ties TargetMethodID to the project method's own TargetMethodID column.
                    // The 59-character name also fits the 63-character limit.
                    table.ForeignKey(
                        name: "FK_ProjectMethodTargetBindings_SourceMethods_TargetMethodID",
                        column: x => x.TargetMethodID,
                        principalTable: "SourceMethods",
                        principalColumn: "SourceMethodID",
                        onDelete: ReferentialAction.Restrict);
                });

            // PostgreSQL does not index foreign-key columns by itself. This index serves lookups
            // of all bindings for one project method, and it also serves the cascade that searches
            // bindings when a ProjectMethods row is deleted. The index is not unique, so one
            // ProjectMethodID may appear in any number of rows, and so may the same pair of
            // ProjectMethodID and TargetMethodID.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodTargetBindings_ProjectMethodID",
                table: "ProjectMethodTargetBindings",
                column: "ProjectMethodID");

            // Lets the Restrict check on SourceMethods deletes, and any query for the bindings
            // that target a given source method, find rows by TargetMethodID without reading the
            // whole table. Like the other index it is not unique.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodTargetBindings_TargetMethodID",
                table: "ProjectMethodTargetBindings",
                column: "TargetMethodID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverts Up by dropping the table. PostgreSQL drops the table's indexes and both
            // foreign-key constraints with it, and every binding row is lost, so running Up again
            // gives an empty table whose identity starts again at 1. ProjectMethods and
            // SourceMethods are left untouched because the foreign keys lived only on this table.
            migrationBuilder.DropTable(
                name: "ProjectMethodTargetBindings");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Builds the complete model of InternalContextBase as it stands after this migration,
            // using string entity names rather than CLR types so that it does not depend on the
            // entity classes; EF Core uses it as this migration's target model. The collation is
            // the database default that PostgreSQL applies when EF creates the database, so text
            // comparison and ordering follow that locale's rules, and the locale must exist on the
            // server. The value 63 matches PostgreSQL's identifier limit, and EF shortens any
            // longer generated key, index or constraint name to fit within it.
            modelBuilder
                .UseCollation("en_US.utf8")
                .HasAnnotation("ProductVersion", "8.0.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Makes identity-by-default the model-wide strategy for generated integer keys. Each
            // key marked ValueGeneratedOnAdd below therefore becomes a GENERATED BY DEFAULT AS
            // IDENTITY column rather than a serial column with a separately owned sequence.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // CronJobs stands alone: it declares no relationship and no index, and unlike most
            // entities here it has no CreatedAt, CreateUserID, UpdatedAt or UpdateUserID columns.
            // FiredDate is required, while every text column may be null.
            modelBuilder.Entity("EntityModel.Internal.CronJob", b =>
                {
                    // An explicit column name overrides any naming convention for this column.
                    // Here it equals the property name, so SQL written by hand and LINQ both use
                    // CronJobID.
                    b.Property<int>("CronJobID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("CronJobID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("CronJobID"));

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    // A non-nullable DateTime has no null state, so a row saved through EF without
                    // a value stores DateTime.MinValue. The column type keeps no time zone or
                    // offset, so the DateTime's Kind is not stored and the value comes back as the
                    // same wall-clock time.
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

            // DataGrid declares no key. Its properties combine ids and values that also appear on
            // DataGridCells, DataGridColumns and DataGridSettings, but no relationship links it to
            // any of them.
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

                    // A null table name removes the table mapping, and the ToView call that
                    // follows removes any view mapping too. The entity is left mapped to neither,
                    // so migrations create no table or view for it.
                    b.ToTable((string)null);

                    b.ToView(null, (string)null);
                });

            // Each DataGridCells row holds one value at the meeting point of a grid, a row and a
            // column. DataGridID, RowID and ColumnID are required, each is indexed, and the
            // relationships declared further down cascade deletes to cells from all three parents.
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

                    // CellID is an identity key here. On the keyless DataGrid entity, CellID is
                    // only a plain integer property.
                    b.HasKey("CellID");

                    // Each foreign-key column gets its own single-column index, named by
                    // convention in the form IX_DataGridCells_ColumnID. None of these indexes is
                    // unique, so the schema does not stop two cells from sharing the same row and
                    // column.
                    b.HasIndex("ColumnID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("RowID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridCells");
                });

            // Column definitions of a grid. DataGridID is a required link to DataGridSettings and
            // cascades, and deleting a column in turn removes its cells and lookups through their
            // own cascading keys.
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

                    // DisplayIndex is a required integer with no uniqueness rule, so two columns
                    // of one grid may share a position; a column saved without one through EF gets
                    // 0.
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

                    b.Property<string>("SelectType")
                        .HasColumnType("text");

                    // SourceMethodID is a nullable integer with no relationship and no index. Any
                    // value is stored as given, and deleting a source method leaves grid columns
                    // that name it unchanged.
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

            // Lookup entries belong to one column and one grid, and both links are required and
            // cascading. DisplayIndex and Status are nullable here, unlike DisplayIndex on rows
            // and columns, so a lookup can be saved with no position at all.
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

                    // A nullable position, so rows saved without it keep null rather than 0. Any
                    // ordering by it must decide where the nulls go; PostgreSQL puts nulls last in
                    // ascending order by default.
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

            // Rows belong to one grid through a required DataGridID. Cells refer to rows with a
            // cascading key, so deleting a row also deletes its cells.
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

            // The grid itself. Columns, rows, cells and lookups all point at its DataGridID. In
            // turn it requires a SystemSettingID that refers to SystemSettings, whose key column
            // is named SettingID.
            modelBuilder.Entity("EntityModel.Internal.DataGridSetting", b =>
                {
                    b.Property<int>("DataGridID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("DataGridID"));

                    // AutoIncrementColumnId is a nullable integer with no relationship, so it is
                    // not checked against DataGridColumns and is left unchanged when that column
                    // is deleted.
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

                    // Editable is the only nullable flag on this entity, so it has three states:
                    // true, false and unset. Code reading it must treat null on its own.
                    b.Property<bool?>("Editable")
                        .HasColumnType("boolean");

                    b.Property<bool>("Horizontal")
                        .HasColumnType("boolean");

                    b.Property<bool>("Increasable")
                        .HasColumnType("boolean");

                    b.Property<bool>("InstantTransmission")
                        .HasColumnType("boolean");

                    // A required integer with no default and no range rule. A grid saved through
                    // EF without this value stores 0, and any paging based on it must cope with
                    // that.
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

            // Form definitions. The three optional user references (creator, updater and UserID)
            // each have an index of their own and a relationship to Users, which is declared
            // further down.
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

                    // With jsonb, PostgreSQL parses the string on write, so text that is not valid
                    // JSON is rejected with an error. The value is stored in parsed form:
                    // whitespace and key order are not kept, and when keys repeat only the last
                    // one survives.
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

            // A log table with no relationships and no indexes. Log rows therefore outlive the
            // form they name, and any DynamicFormID value is accepted.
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

                    // DynamicFormID is required but is only a plain integer here. The same name on
                    // DynamicFormSubmissions is a cascading foreign key.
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

            // Unlike the item log, DynamicFormID here is a required relationship with cascade, so
            // deleting a form also deletes its submissions. Each submission keeps its own jsonb
            // copy of the form builder content.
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

            // A change log with no relationships. UserID is text here, while every other UserID in
            // this model is an integer, so joining this column to Users needs an explicit cast.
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

                    // Because UserID is text, EF's auto-detection of relationships cannot link it
                    // to Users.UserID, and the value is stored exactly as given.
                    b.Property<string>("UserID")
                        .HasColumnType("text");

                    b.HasKey("LogID");

                    b.ToTable("EntityLogs");
                });

            // A flat table of condition values, each kept as nullable text next to a required
            // integer RowNum. No relationships or indexes are declared, so every lookup reads the
            // whole table.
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

                    // RowNum is required but not unique, so several condition rows can share one
                    // number; a row saved through EF without it gets 0.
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

            // Links a FieldKey to a FieldUserKey, with an optional SourceMethodID. That id has no
            // relationship or index, so deleting a source method leaves these rows in place.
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

            // Lookup values per FieldKey and Platform, with no relationships or indexes.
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

                    // FieldKey is a required integer here, while the FieldKey columns of
                    // ErpConditions and ErpConditionFieldTags are text, so comparing them across
                    // tables needs a cast.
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

            // One row per recorded execution. The key is a bigint identity, so ids can run past
            // the int limit of 2,147,483,647. The required project method, source method and
            // target method links are declared further down: cascade from ProjectMethods, and
            // Restrict from SourceMethods.
            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    // The only long key in the model apart from none; all other keys are int, so
                    // code that handles result ids must use a 64-bit type.
                    b.Property<long>("ResultID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("ResultID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("ResultID"));

                    b.Property<string>("BusinessKey")
                        .HasColumnType("text");

                    b.Property<string>("BusinessKey2")
                        .HasColumnType("text");

                    // A CLR byte maps to smallint because PostgreSQL has no one-byte integer type.
                    // Every byte value from 0 to 255 fits, but a value outside that range written
                    // by other SQL, say 300, cannot be read back into this property.
                    b.Property<byte>("CallbackType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // Required and capped at 100 characters. A null is rejected, and a
                    // 101-character name fails with a PostgreSQL length error rather than being
                    // cut short.
                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("varchar(100)");

                    b.Property<string>("ErrorCode")
                        .HasColumnType("varchar(100)");

                    b.Property<string>("ErrorMessage")
                        .HasColumnType("text");

                    b.Property<bool>("IsSuccess")
                        .HasColumnType("boolean");

                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    // A nullable bigint with no relationship and no index, so it is stored as
                    // given and is never checked against any queue row. SourceQueues keys are int,
                    // so every such key fits here.
                    b.Property<long?>("QueueID")
                        .HasColumnType("bigint");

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

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ResultID");

                    // The index names are given explicitly, so they stay fixed even if the
                    // property or table is renamed, and the database keeps exactly these names.
                    b.HasIndex("ProjectMethodID")
                        .HasDatabaseName("IX_ExecutionResults_ProjectMethodID");

                    b.HasIndex("SourceMethodID")
                        .HasDatabaseName("IX_ExecutionResults_SourceMethodID");

                    b.HasIndex("TargetMethodID")
                        .HasDatabaseName("IX_ExecutionResults_TargetMethodID");

                    b.ToTable("ExecutionResults");
                });

            // Key/value rows scoped by ProjectID and MethodID. Both are required integers with no
            // relationship and no index, so they are never checked against Projects or any methods
            // table. The creator and updater links have inverse collections on User, as Projects
            // and a few other tables also do.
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

                    // Key is nullable and not unique, so one project and method can hold several
                    // rows with the same key, or rows with no key at all.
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

                    // The explicit name is what the database index is called, whatever the casing
                    // of the property; renaming this index in the model means renaming it in the
                    // database too.
                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_GeneralTables_CreateUserId");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_GeneralTables_UpdateUserId");

                    b.ToTable("GeneralTables");
                });

            // Scheduling state for one object. The cron expression, trigger names, statuses and
            // fire times are nullable, while CronType, Priority, TimesTriggered and TriggerType
            // are required integers that start at 0 when saved through EF without a value.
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

                    // ObjectID and ObjectType have no relationship, so the object they name is not
                    // checked and deleting that object leaves this row unchanged.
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

            // Language rows, with the translation data kept in jsonb. The optional UserID is
            // indexed and linked to Users further down, in the same way as the creator and updater
            // ids.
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

            // An address list with no relationships and no indexes. Email is nullable text with no
            // length limit and no uniqueness, so the same address can be stored more than once.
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

            // Notifications with a required UserID, a text Priority and two separate boolean
            // flags, IsRead and Status.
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

                    // UserID is required but has no relationship and no index. It is never checked
                    // against Users, and fetching one user's notifications has to read the whole
                    // table.
                    b.Property<int>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("NotificationID");

                    b.ToTable("Notifications");
                });

            // A project pairs two sources. FirstSourceID and SecondSourceID are both required and
            // both cascade from Sources, so deleting a source deletes every project that uses it
            // in either slot. That delete then carries on into the project's methods, groups and
            // group details.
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

                    // A required timestamp; a project saved through EF without it stores
                    // DateTime.MinValue.
                    b.Property<DateTime>("LaslorlaNorTime")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("LicenseCode")
                        .HasColumnType("text");

                    b.Property<string>("ProjectDescription")
                        .HasColumnType("text");

                    b.Property<string>("ProjectName")
                        .HasColumnType("text");

                    // Nothing here stops FirstSourceID and SecondSourceID from holding the same
                    // source; each gets its own named index.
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

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_Projects_CreateUserId");

                    b.HasIndex("FirstSourceID")
                        .HasDatabaseName("IX_Projects_FirstSourceID");

                    b.HasIndex("SecondSourceID")
                        .HasDatabaseName("IX_Projects_SecondSourceID");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_Projects_UpdateUserId");

                    b.ToTable("Projects");
                });

            // Mappings form a tree through the nullable ParentMappingID, which refers back to this
            // same table; a row with null there has no parent. Each mapping belongs to one project
            // method and is deleted with it by cascade.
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

                    // This self-reference has no OnDelete set, so EF Core's default for an
                    // optional relationship applies and the database does not cascade. Deleting a
                    // parent that still has children fails unless EF has loaded those children and
                    // set their ParentMappingID to null first.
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

            // Field-level rules under one mapping. ProjectMappingID is required and cascades, so
            // deleting a mapping, or the project method above it, deletes its fields.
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

                    // MappingStatusForInsertion, MappingStatusForUpdate and MappingType are
                    // required integers with no database default; EF writes 0 for any that are
                    // left unset.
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

            // The central row on which bindings, mappings, statistics, group details and execution
            // results all depend, each through a cascading key. TargetMethodID is required and
            // itself cascades from SourceMethods, while SourceMethodID and ProjectMethodTypeID are
            // optional links.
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

                    b.Property<bool>("ControlCondition")
                        .HasColumnType("boolean");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    // DbPackageSize, SourcePackageSize and TargetPackageSize are required integers
                    // with no range rule; saved through EF without values, each stores 0.
                    b.Property<int>("DbPackageSize")
                        .HasColumnType("integer");

                    b.Property<string>("HookKey")
                        .HasColumnType("text");

                    // InfoMethodID is a nullable id with no relationship and no index, unlike
                    // SourceMethodID and TargetMethodID, so it is never checked against
                    // SourceMethods.
                    b.Property<int?>("InfoMethodID")
                        .HasColumnType("integer");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<DateTime?>("LastManuallyTriggeredDate")
                        .HasColumnType("timestamp without time zone");

                    // ProjectMethods also has a LicenceKey and a TargetPackageSize. The binding
                    // table declares columns with the same names, and the schema keeps the two
                    // sets fully independent.
                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    // The three manual-trigger counters are required integers, so rows created
                    // through EF start at 0. The database enforces no relation between the count,
                    // the daily limit and the interval in seconds.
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

                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("SourceMethodID");

                    b.Property<int>("SourcePackageSize")
                        .HasColumnType("integer");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    // A required single target. The binding table added by this migration stores
                    // (project method, target method) pairs in separate rows and leaves this
                    // column unchanged.
                    b.Property<int>("TargetMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("TargetMethodID");

                    b.Property<int>("TargetPackageSize")
                        .HasColumnType("integer");

                    b.Property<string>("UniqueScript")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodID");

                    b.HasIndex("ProjectMethodTypeID");

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_ProjectMethods_CreateUserId");

                    b.HasIndex("ProjectID")
                        .HasDatabaseName("IX_ProjectMethods_ProjectID");

                    b.HasIndex("SourceMethodID")
                        .HasDatabaseName("IX_ProjectMethods_SourceMethodID");

                    b.HasIndex("TargetMethodID")
                        .HasDatabaseName("IX_ProjectMethods_TargetMethodID");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_ProjectMethods_UpdateUserId");

                    b.ToTable("ProjectMethods");
                });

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

                    // A required timestamp; a group saved through EF without a run time stores
                    // DateTime.MinValue.
                    b.Property<DateTime>("LastRunTime")
                        .HasColumnType("timestamp without time zone");

                    // The column is named Order, a reserved SQL word. EF quotes identifiers for
                    // PostgreSQL, so EF queries work unchanged, but hand-written SQL must write it
                    // as "Order" in double quotes.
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

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_ProjectMethodGroup_CreateUserId");

                    b.HasIndex("ProjectID")
                        .HasDatabaseName("IX_ProjectMethodGroup_ProjectID");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_ProjectMethodGroup_UpdateUserId");

                    // The table name is singular, and the null schema argument puts the table in
                    // the connection's default schema, like the other tables here.
                    b.ToTable("ProjectMethodGroup", (string)null);
                });

            // Join rows between a group and a project method that also carry a ProjectID. All
            // three keys are required and cascade, so a row disappears when its project, its group
            // or its method is deleted. Nothing in the schema checks that ProjectID matches the
            // project of the group or of the method.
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

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_ProjectMethodGroupDetail_CreateUserId");

                    b.HasIndex("ProjectID")
                        .HasDatabaseName("IX_ProjectMethodGroupDetail_ProjectID");

                    b.HasIndex("ProjectMethodGroupID")
                        .HasDatabaseName("IX_ProjectMethodGroupDetail_ProjectMethodGroupID");

                    b.HasIndex("ProjectMethodID")
                        .HasDatabaseName("IX_ProjectMethodGroupDetail_ProjectMethodID");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_ProjectMethodGroupDetail_UpdateUserId");

                    b.ToTable("ProjectMethodGroupDetail", (string)null);
                });

            // Per-method counters and average response times. Each row cascades from its project
            // method, and the counts are plain int values, so each one tops out at 2,147,483,647.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodStatistic", b =>
                {
                    b.Property<int>("ProjectMethodStatisticID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodStatisticID"));

                    // The averages are stored as double precision, an 8-byte floating-point type,
                    // so they carry binary rounding: for example, 0.1 is held only approximately.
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

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_ProjectMethodStatistic_CreateUserId");

                    b.HasIndex("ProjectMethodID")
                        .HasDatabaseName("IX_ProjectMethodStatistic_ProjectMethodID");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_ProjectMethodStatistic_UpdateUserId");

                    b.ToTable("ProjectMethodStatistic", (string)null);
                });

            // The model side of the table that Up creates. Its column types, nullability, key and
            // index names match the CreateTable and CreateIndex calls above, so this model and the
            // database describe the same table.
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

                    // A required int with no uniqueness rule, so two bindings of one project
                    // method can share an order value. Any tie-breaking between them happens
                    // outside the schema.
                    b.Property<int>("ExecutionOrder")
                        .HasColumnType("integer");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean");

                    b.Property<string>("LicenceKey")
                        .HasColumnType("text");

                    // Stored as any int. A binding created through EF without setting it holds 0.
                    b.Property<int>("MaxDegreeOfParallelism")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    // The model records only integer storage for RunMode, so the database accepts
                    // any int value.
                    b.Property<int>("RunMode")
                        .HasColumnType("integer");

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

                    // The index names here are the same strings that Up passes to CreateIndex, so
                    // the model and the database name the same indexes.
                    b.HasIndex("ProjectMethodID")
                        .HasDatabaseName("IX_ProjectMethodTargetBindings_ProjectMethodID");

                    b.HasIndex("TargetMethodID")
                        .HasDatabaseName("IX_ProjectMethodTargetBindings_TargetMethodID");

                    b.ToTable("ProjectMethodTargetBindings");
                });

            // Types that ProjectMethods.ProjectMethodTypeID refers to. That link is optional, and
            // the inverse collection on this entity is named ProjectMethod.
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

            // Query definitions kept as text. GetChangedData is a nullable boolean next to a
            // nullable ChangingDataInterval, so either can be left unset.
            modelBuilder.Entity("EntityModel.Internal.QuerySetting", b =>
                {
                    b.Property<int>("QuerySettingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("QuerySettingID"));

                    // A nullable integer with no range rule; null and 0 are distinct stored
                    // values.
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

            // Sources sit at the root of the project chain. SourceMethods cascade from a source,
            // and Projects cascade from either of their two source links, so one source delete can
            // remove its methods, the projects built on it and everything under those. It can
            // still fail where a Restrict key from ExecutionResults or ProjectMethodTargetBindings
            // names one of its methods.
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

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_Sources_CreateUserId");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_Sources_UpdateUserId");

                    b.ToTable("Sources");
                });

            // A standalone table with no relationships. SourceName is free text, not a key into
            // Sources.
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

            // The methods of a source. Project methods, bindings, execution results, queues and
            // target cursors all point here, each with its own delete rule declared further down.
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

                    // EntityName is capped at 100 characters here but may be null, unlike the
                    // required EntityName columns on ExecutionResults, SourceQueues and
                    // TargetCursors.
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

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_SourceMethods_CreateUserId");

                    b.HasIndex("SourceID")
                        .HasDatabaseName("IX_SourceMethods_SourceID");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_SourceMethods_UpdateUserId");

                    b.ToTable("SourceMethods");
                });

            // Rows queued per source method. QueueID is an int identity, while
            // ExecutionResults.QueueID and TargetCursors.LastProcessedQueueId are bigint.
            // SourceMethodID is required and cascades, so a source method's queue rows are deleted
            // with it.
            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    b.Property<int>("QueueID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("QueueID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("QueueID"));

                    b.Property<string>("BusinessKey")
                        .HasColumnType("text");

                    b.Property<string>("BusinessKey2")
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

                    b.HasIndex("SourceMethodID")
                        .HasDatabaseName("IX_SourceQueues_SourceMethodID");

                    b.ToTable("SourceQueues");
                });

            // Setting rows with display fields (label, input type, placeholder, row number) and an
            // optional owning UserID. SectionID and SourceMethodID are nullable integers with no
            // relationship.
            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
                    // The property is SystemSettingID but the column is named SettingID. LINQ
                    // keeps using the property name, while hand-written SQL must join
                    // DataGridSettings.SystemSettingID to SystemSettings.SettingID.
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

                    b.Property<int?>("SourceMethodID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int?>("UserID")
                        .HasColumnType("integer");

                    b.HasKey("SystemSettingID");

                    // This index has no explicit name, so EF names it by convention,
                    // IX_SystemSettings_UserID, while the two indexes after it use fixed names.
                    b.HasIndex("UserID");

                    b.HasIndex("CreateUserID")
                        .HasDatabaseName("IX_SystemSettings_CreateUserId");

                    b.HasIndex("UpdateUserID")
                        .HasDatabaseName("IX_SystemSettings_UpdateUserId");

                    b.ToTable("SystemSettings");
                });

            // Groups can be tied to a Source through the optional SourceID. That relationship has
            // no OnDelete set, so deleting a source that a group still names fails in the database
            // unless EF has loaded the group and cleared SourceID first.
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

            // The options for one setting. SystemSettingID is required and cascades, so deleting a
            // setting deletes its options; Disabled is a required boolean, and RowNum may be null.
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

            // Standalone sections with licence fields. No relationships or indexes are declared;
            // LicenceStatus is required, while LicenceKey and LicenceError may be null.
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

            // Each row holds a source method, a target method, an entity name and a last processed
            // queue id. Both method links are required and cascade, unlike the Restrict link on
            // the binding table. No unique index stops two rows from naming the same pair of
            // methods.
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

                    // A required bigint with no relationship, so a row saved through EF without a
                    // value starts at 0 and the value is never checked against SourceQueues.
                    b.Property<long>("LastProcessedQueueId")
                        .HasColumnType("bigint");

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

                    b.HasIndex("SourceMethodID")
                        .HasDatabaseName("IX_TargetCursors_SourceMethodID");

                    b.HasIndex("TargetMethodID")
                        .HasDatabaseName("IX_TargetCursors_TargetMethodID");

                    b.ToTable("TargetCursors");
                });

            // Users carry the inverse collections registered at the end of this method. The
            // table's own CreateUserID and UpdateUserID are not linked back to Users, so they are
            // plain integers.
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

                    // A required integer with no relationship declared, so it is not checked
                    // against UserAuthorizationGroups, and a user saved through EF without one
                    // stores 0.
                    b.Property<int>("UserAuthorizationGroupID")
                        .HasColumnType("integer");

                    b.HasKey("UserID");

                    b.ToTable("Users");
                });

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

            // Each match row pairs a ControllerName with a UserAuthorizationGroupID. No
            // relationship is declared, so the group id is never checked, and deleting a group
            // leaves its match rows in place.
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

            // Relationships come in a second pass over the entities, so each block from here on
            // only adds foreign keys and navigations to an entity whose columns and keys were set
            // above.
            modelBuilder.Entity("EntityModel.Internal.DataGridCell", b =>
                {
                    // A cell has three required, cascading parents. Deleting a grid removes its
                    // cells directly and also through its rows and columns; PostgreSQL accepts
                    // these overlapping cascade paths, and a cell is removed by whichever path
                    // reaches it first.
                    b.HasOne("EntityModel.Internal.DataGridColumn", "Column")
                        .WithMany()
                        .HasForeignKey("ColumnID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Creator and updater links are optional and have no OnDelete set, so the
                    // database does not cascade or null them. Deleting a user that a cell still
                    // names fails unless EF has loaded those cells and cleared the ids first; the
                    // same holds for each unconfigured user link below.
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

                    b.Navigation("Column");

                    b.Navigation("CreateUser");

                    b.Navigation("DataGrid");

                    b.Navigation("Row");

                    b.Navigation("UpdateUser");
                });

            // Columns cascade from their grid. Cells and lookups in turn cascade from columns, so
            // one grid delete reaches them along more than one path.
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

            // Lookups cascade from both their column and their grid, so deleting either one
            // removes them.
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

            // Rows cascade from their grid, and cells cascade from rows.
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

            // SystemSettingID cascades, so deleting a SystemSettings row removes the grid it
            // configures and, through that grid, its rows, columns, cells and lookups.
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

            // Three separate User relationships share one principal type. Each has its own foreign
            // key and navigation name, which is how EF tells them apart.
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

            // Submissions cascade from their form; their three user links are optional and do not
            // cascade.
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

            // The same delete rules as the new binding table. Results go with their project
            // method, but a source method that any result names as its source or target cannot be
            // deleted while that result exists.
            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // SourceMethod and TargetMethod both point at SourceMethods, so this table has
                    // two distinct foreign keys into one table, and each needs its own navigation
                    // name.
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

            // The named WithMany calls give User the GeneralTableCreateUsers and
            // GeneralTableUpdateUsers collections, so EF can follow these links from either side.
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

            // Both source links are required and cascading, with separate inverse collections on
            // Source, so a source lists the projects it serves as first source apart from those it
            // serves as second.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("ProjectCreateUsers")
                        .HasForeignKey("CreateUserID");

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

            // A mapping links to its creator, its updater, its parent mapping and its project
            // method. Only the project method link is required, and only that one cascades.
            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    // The ParentMapping and ChildMappings pair lets EF fix up both sides when a
                    // child is attached to a parent that is already loaded.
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

            // Fields cascade from their mapping, which cascades from its project method, so
            // deleting a project method removes its mappings and their fields.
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

            // TargetMethod cascades here, while the binding table's link to the same SourceMethods
            // table is Restrict. The two tables therefore treat a source method delete
            // differently: project methods targeting it are deleted with it, while bindings
            // targeting it block the delete.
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

                    // An optional link with no OnDelete set, so deleting a type that project
                    // methods still use fails in the database unless EF has loaded them and
                    // cleared ProjectMethodTypeID.
                    b.HasOne("EntityModel.Internal.ProjectMethodType", "ProjectMethodType")
                        .WithMany("ProjectMethod")
                        .HasForeignKey("ProjectMethodTypeID");

                    // The optional source link has no cascade, unlike the required target link
                    // below it, so deleting a source method that some project method uses as its
                    // source fails unless EF clears those references first.
                    b.HasOne("EntityModel.Internal.SourceMethod", "SourceMethod")
                        .WithMany("ProjectMethodSourceMethods")
                        .HasForeignKey("SourceMethodID");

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

            // Groups cascade from their project and keep their own inverse collection on Project.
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

            // A group detail has three cascading parents, and its project method is itself
            // cascaded from the same project, so deleting a project reaches these rows along
            // several paths.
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

            // Statistics cascade from their project method and are listed in its
            // ProjectMethodStatistics collection.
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

            // These two calls match the two foreign keys in Up. WithMany takes no argument, so
            // neither ProjectMethod nor SourceMethod gets a collection of bindings; bindings are
            // read by querying them by ProjectMethodID or TargetMethodID, which the two indexes
            // serve.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodTargetBinding", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Restrict here matches the ReferentialAction.Restrict written in Up, so the
                    // model EF holds for this migration describes the same delete rule the
                    // database enforces.
                    b.HasOne("EntityModel.Internal.SourceMethod", "TargetMethod")
                        .WithMany()
                        .HasForeignKey("TargetMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectMethod");

                    b.Navigation("TargetMethod");
                });

            // Types link only to their creator and updater, and neither link cascades.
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

            // Query settings link only to their creator and updater, and neither link cascades.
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

            // Sources list the sources they created and updated on User through named inverse
            // collections.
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

            // Methods cascade from their source, which is the first step of the source delete
            // chain described on Sources.
            modelBuilder.Entity("EntityModel.Internal.SourceMethod", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("SourceMethodCreateUsers")
                        .HasForeignKey("CreateUserID");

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

            // Queue rows cascade from their source method, so no queue row outlives its method.
            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    b.HasOne("EntityModel.Internal.SourceMethod", "SourceMethod")
                        .WithMany()
                        .HasForeignKey("SourceMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("SourceMethod");
                });

            // A setting has three optional links to Users, and none of them cascades.
            modelBuilder.Entity("EntityModel.Internal.SystemSetting", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany("SystemSettingCreateUsers")
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany("SystemSettingUpdateUsers")
                        .HasForeignKey("UpdateUserID");

                    // Passing null as the navigation leaves SystemSetting with no reference
                    // property for UserID; only User's SystemSettingUsers collection exists. For
                    // that reason the Navigation calls below list only CreateUser and UpdateUser.
                    b.HasOne("EntityModel.Internal.User", null)
                        .WithMany("SystemSettingUsers")
                        .HasForeignKey("UserID");

                    b.Navigation("CreateUser");

                    b.Navigation("UpdateUser");
                });

            // Groups link optionally to a Source through SourceID; the relationship has no inverse
            // collection.
            modelBuilder.Entity("EntityModel.Internal.SystemSettingGroup", b =>
                {
                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany()
                        .HasForeignKey("SourceID");

                    b.Navigation("Source");
                });

            // Options cascade from their setting, so deleting a setting removes them.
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

            // Both links cascade, so deleting a source method removes every cursor that names it
            // as either the source or the target.
            modelBuilder.Entity("EntityModel.Internal.TargetCursor", b =>
                {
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

                    b.Navigation("SourceMethod");

                    b.Navigation("TargetMethod");
                });

            // This last pass registers, on the principal side, the collection navigations named in
            // the WithMany calls above. Each one is the reverse of a foreign key already declared,
            // not a new relationship.
            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodGroups");

                    b.Navigation("ProjectMethods");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.Navigation("ChildMappings");
                });

            // ProjectMethod exposes collections only for group details and statistics. Its
            // mappings, execution results and bindings were declared with an unnamed WithMany, so
            // no collection exists for them.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodStatistics");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");
                });

            // The collection is named ProjectMethod, singular, and it lists every project method
            // whose ProjectMethodTypeID points at this type.
            modelBuilder.Entity("EntityModel.Internal.ProjectMethodType", b =>
                {
                    b.Navigation("ProjectMethod");
                });

            modelBuilder.Entity("EntityModel.Internal.Source", b =>
                {
                    b.Navigation("ProjectFirstSources");

                    b.Navigation("ProjectSecondSources");

                    b.Navigation("SourceMethods");
                });

            // ProjectMethodSourceMethods and ProjectMethodTargetMethods split project methods by
            // which foreign key points at this source method. Bindings, execution results, queues
            // and cursors that name it have no collection here.
            modelBuilder.Entity("EntityModel.Internal.SourceMethod", b =>
                {
                    b.Navigation("ProjectMethodSourceMethods");

                    b.Navigation("ProjectMethodTargetMethods");
                });

            // User's collections cover only relationships declared with a named WithMany. For the
            // other tables that reference users, such as the data-grid tables, forms and
            // languages, the link can be followed only from the dependent side.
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
