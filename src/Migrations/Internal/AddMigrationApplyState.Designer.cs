using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    public partial class AddMigrationApplyState : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .UseCollation("en_US.utf8")
                .HasAnnotation("ProductVersion", "8.0.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            modelBuilder.Entity("EntityModel.Internal.CronJob", b =>
                {
                    b.Property<int>("CronJobID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("CronJobID");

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

                    b.ToTable((string)null);

                    b.ToView((string)null, (string)null);
                });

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

                    b.HasKey("CellID");

                    b.HasIndex("ColumnID");

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("RowID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridCells");
                });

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

                    b.HasIndex("CreateUserID");

                    b.HasIndex("DataGridID");

                    b.HasIndex("UpdateUserID");

                    b.ToTable("DataGridColumns");
                });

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

                    b.Property<bool?>("Editable")
                        .HasColumnType("boolean");

                    b.Property<bool>("Horizontal")
                        .HasColumnType("boolean");

                    b.Property<bool>("Increasable")
                        .HasColumnType("boolean");

                    b.Property<bool>("InstantTransmission")
                        .HasColumnType("boolean");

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

                    b.HasIndex(new[] { "DataGridID", "ColumnID" }, "IX_DataGridValueRegistries_DataGridID_ColumnID");

                    b.HasIndex(new[] { "ScopeKey", "StoredValue" }, "IX_DataGridValueRegistries_ScopeKey_StoredValue")
                        .IsUnique();

                    b.ToTable("DataGridValueRegistries");
                });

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

                    b.Property<int?>("ProjectID")
                        .HasColumnType("integer");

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

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ErpConditions_ProjectMethodID");

                    b.ToTable("ErpConditions");
                });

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

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<int>("SourceID")
                        .HasColumnType("integer");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ErpConditionFieldTagID");

                    b.HasIndex(new[] { "FieldKey", "ProjectMethodID" }, "IX_ErpConditionFieldTags_FieldKey_ProjectMethodID")
                        .IsUnique();

                    b.HasIndex(new[] { "LookupMethodID" }, "IX_ErpConditionFieldTags_LookupMethodID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ErpConditionFieldTags_ProjectMethodID");

                    b.HasIndex(new[] { "SourceID" }, "IX_ErpConditionFieldTags_SourceID");

                    b.ToTable("ErpConditionFieldTags");
                });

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

            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    b.Property<long>("ResultID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("ResultID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("ResultID"));

                    b.Property<string>("BusinessKey")
                        .HasColumnType("varchar(100)");

                    b.Property<byte>("ContextType")
                        .HasColumnType("smallint");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("EntityName")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<string>("ErrorCode")
                        .HasColumnType("varchar(100)");

                    b.Property<string>("ErrorMessage")
                        .HasColumnType("text");

                    b.Property<bool>("IsSuccess")
                        .HasColumnType("boolean");

                    b.Property<int?>("JobAndObjectMappingID")
                        .HasColumnType("integer");

                    b.Property<bool>("OffSystemTransfer")
                        .HasColumnType("boolean");

                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    b.Property<int?>("ProjectMethodBindingCallbackID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodID");

                    b.Property<long?>("QueueID")
                        .HasColumnType("bigint");

                    b.Property<string>("RefferalLink")
                        .HasColumnType("text");

                    b.Property<string>("RequestJson")
                        .HasColumnType("text");

                    b.Property<string>("ResponseJson")
                        .HasColumnType("text");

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

                    b.HasKey("ResultID");

                    b.HasIndex("ProjectMethodBindingCallbackID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ExecutionResults_ProjectMethodID");

                    b.HasIndex(new[] { "SourceProjectMethodBindingId" }, "IX_ExecutionResults_SourceProjectMethodBindingId");

                    b.HasIndex(new[] { "TargetProjectMethodBindingId" }, "IX_ExecutionResults_TargetProjectMethodBindingId");

                    b.ToTable("ExecutionResults");
                });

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

                    b.HasIndex(new[] { "CreateUserID" }, "IX_GeneralTables_CreateUserId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_GeneralTables_UpdateUserId");

                    b.ToTable("GeneralTables");
                });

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

                    b.HasIndex(new[] { "SourceID", "ContextType", "OperationKind", "MethodName" }, "IX_IM_Src_Ctx_Op_Name_LU")
                        .IsUnique()
                        .HasFilter("\"ContextType\" = 1");

                    b.HasIndex(new[] { "SourceID", "EntityType", "SubEntityType", "OperationKind", "ContextType" }, "IX_IM_Src_Ent_Sub_Op_Ctx_NL")
                        .IsUnique()
                        .HasFilter("\"ContextType\" <> 1");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_IntegrationMethods_CreateUserId");

                    b.HasIndex(new[] { "EntityType", "SubEntityType", "OperationKind" }, "IX_IntegrationMethods_EntityType_SubEntityType_OpKind");

                    b.HasIndex(new[] { "SourceID" }, "IX_IntegrationMethods_SourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_IntegrationMethods_UpdateUserId");

                    b.ToTable("IntegrationMethods", (string)null);
                });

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

                    b.Property<int?>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

                    b.Property<string>("RunContextJson")
                        .HasColumnType("text")
                        .HasColumnName("RunContextJson");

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

            modelBuilder.Entity("EntityModel.Internal.License", b =>
                {
                    b.Property<int>("LicenseID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("LicenseID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("LicenseID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("LastError")
                        .HasColumnType("text");

                    b.Property<DateTime?>("LastSyncedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("LicenseCodeCatalogID")
                        .HasColumnType("integer")
                        .HasColumnName("LicenseCodeCatalogID");

                    b.Property<int>("OwnerID")
                        .HasColumnType("integer")
                        .HasColumnName("OwnerID");

                    b.Property<int>("OwnerType")
                        .HasColumnType("integer");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("LicenseID");

                    b.HasIndex("OwnerType", "OwnerID")
                        .IsUnique()
                        .HasDatabaseName("IX_Licenses_OwnerType_OwnerID");

                    b.HasIndex(new[] { "LicenseCodeCatalogID" }, "IX_Licenses_LicenseCodeCatalogID");

                    b.ToTable("Licenses");
                });

            modelBuilder.Entity("EntityModel.Internal.LicenseCodeCatalog", b =>
                {
                    b.Property<int>("LicenseCodeCatalogID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("LicenseCodeCatalogID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("LicenseCodeCatalogID"));

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    b.Property<string>("DisplayName")
                        .HasColumnType("text");

                    b.Property<string>("Icon")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("LicenseCodeCatalogID");

                    b.HasIndex("Code")
                        .IsUnique()
                        .HasDatabaseName("IX_LicenseCodeCatalogs_Code");

                    b.ToTable("LicenseCodeCatalogs");
                });

            modelBuilder.Entity("EntityModel.Internal.LicenseSyncAudit", b =>
                {
                    b.Property<int>("LicenseSyncAuditID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("LicenseSyncAuditID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("LicenseSyncAuditID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("ErrorMessage")
                        .HasColumnType("text");

                    b.Property<string>("NotFoundCodes")
                        .HasColumnType("text");

                    b.Property<DateTime>("ReceivedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("RequestPayload")
                        .HasColumnType("text");

                    b.Property<string>("ResponseSummary")
                        .HasColumnType("text");

                    b.Property<string>("Result")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("UpdatedLicenseCount")
                        .HasColumnType("integer");

                    b.HasKey("LicenseSyncAuditID");

                    b.ToTable("LicenseSyncAudits");
                });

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

            modelBuilder.Entity("EntityModel.Internal.MigrationApplyState", b =>
                {
                    b.Property<short>("Id")
                        .HasColumnType("smallint")
                        .HasColumnName("Id");

                    b.Property<DateTime?>("LastAppliedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("LastAppliedAt");

                    b.Property<long>("LastAppliedMigrationVersion")
                        .HasColumnType("bigint")
                        .HasColumnName("LastAppliedMigrationVersion");

                    b.Property<string>("LastApplyError")
                        .HasMaxLength(2000)
                        .HasColumnType("character varying(2000)")
                        .HasColumnName("LastApplyError");

                    b.Property<string>("LastApplyStatus")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("LastApplyStatus");

                    b.HasKey("Id");

                    b.ToTable("MigrationApplyState", (string)null, t =>
                        {
                            t.HasCheckConstraint("MigrationApplyState_SingleRow_check", "\"Id\" = 1");

                            t.HasCheckConstraint("MigrationApplyState_Status_check", "\"LastApplyStatus\" IN ('Success', 'Failed')");
                        });

                    b.HasData(
                        new { Id = (short)1, LastAppliedMigrationVersion = 0L });
                });

            modelBuilder.Entity("EntityModel.Internal.MigrationCapture", b =>
                {
                    b.Property<long>("MigrationCaptureID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasColumnName("MigrationCaptureID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<long>("MigrationCaptureID"));

                    b.Property<DateTime>("CapturedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("CapturedAt");

                    b.Property<string>("KeyColumn")
                        .HasColumnType("text")
                        .HasColumnName("KeyColumn");

                    b.Property<Guid>("MigrationOperationID")
                        .HasColumnType("uuid")
                        .HasColumnName("MigrationOperationID");

                    b.Property<string>("NewValues")
                        .HasColumnType("jsonb")
                        .HasColumnName("NewValues");

                    b.Property<string>("OldValues")
                        .HasColumnType("jsonb")
                        .HasColumnName("OldValues");

                    b.Property<string>("OperationType")
                        .HasColumnType("text")
                        .HasColumnName("OperationType");

                    b.Property<string>("TableName")
                        .HasColumnType("text")
                        .HasColumnName("TableName");

                    b.HasKey("MigrationCaptureID");

                    b.ToTable("MigrationCaptures", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

            modelBuilder.Entity("EntityModel.Internal.MigrationOperation", b =>
                {
                    b.Property<Guid>("MigrationOperationID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid")
                        .HasColumnName("MigrationOperationID");

                    b.Property<string>("AppVersion")
                        .HasColumnType("text")
                        .HasColumnName("AppVersion");

                    b.Property<int[]>("AppVersionParts")
                        .HasColumnType("integer[]")
                        .HasColumnName("AppVersionParts");

                    b.Property<string>("CreatedBy")
                        .HasColumnType("text")
                        .HasColumnName("CreatedBy");

                    b.Property<string>("Description")
                        .HasColumnType("text")
                        .HasColumnName("Description");

                    b.Property<DateTime?>("EndedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("EndedAt");

                    b.Property<long?>("MigrationVersion")
                        .HasColumnType("bigint")
                        .HasColumnName("MigrationVersion");

                    b.Property<DateTime>("StartedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("StartedAt");

                    b.Property<string>("Status")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("Status");

                    b.HasKey("MigrationOperationID");

                    b.ToTable("MigrationOperations", (string)null, t =>
                        {
                            t.ExcludeFromMigrations();
                        });
                });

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

                    b.Property<string>("ProjectDescription")
                        .HasColumnType("text");

                    b.Property<string>("ProjectName")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_Projects_CreateUserId");

                    b.HasIndex(new[] { "ErpSourceID" }, "IX_Projects_ErpSourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Projects_UpdateUserId");

                    b.ToTable("Projects");
                });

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

                    b.Property<int?>("ParentMappingID")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectID")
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

                    b.HasIndex("ProjectID", "ProjectMethodName")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethods_ProjectID_ProjectMethodName");

                    b.HasIndex("ProjectID", "SyncType")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethods_ProjectID_SyncType")
                        .HasFilter("\"SyncType\" IS NOT NULL");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethods_CreateUserId");

                    b.HasIndex(new[] { "ProjectID" }, "IX_ProjectMethods_ProjectID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethods_UpdateUserId");

                    b.ToTable("ProjectMethods");
                });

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

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodBindingID");

                    b.HasIndex("ProjectMethodID", "IntegrationMethodID", "Role")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodBindings_ProjectMethod_IntegrationMethod_Role");

                    b.HasIndex(new[] { "IntegrationMethodID" }, "IX_ProjectMethodBindings_IntegrationMethodID");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodBindings_ProjectMethodID");

                    b.ToTable("ProjectMethodBindings", (string)null);
                });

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

                    b.Property<string>("Condition")
                        .HasColumnType("text")
                        .HasColumnName("Condition");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("ExecutionOrder")
                        .HasColumnType("integer")
                        .HasColumnName("ExecutionOrder");

                    b.Property<int>("ProjectMethodBindingID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingID");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean")
                        .HasColumnName("Status");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodBindingCallbackID");

                    b.HasIndex("ProjectMethodBindingID", "CallbackMethodID")
                        .IsUnique()
                        .HasDatabaseName("IX_ProjectMethodBindingCallbacks_Binding_CallbackMethod");

                    b.HasIndex(new[] { "CallbackMethodID" }, "IX_ProjectMethodBindingCallbacks_CallbackMethodID");

                    b.HasIndex(new[] { "ProjectMethodBindingID" }, "IX_ProjectMethodBindingCallbacks_ProjectMethodBindingID");

                    b.ToTable("ProjectMethodBindingCallbacks", (string)null);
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

                    b.Property<DateTime>("LastRunTime")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("Order")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectID");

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

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroupDetailBinding", b =>
                {
                    b.Property<int>("ProjectMethodGroupDetailBindingID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ProjectMethodGroupDetailBindingID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("ProjectMethodBindingID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingID");

                    b.Property<int>("ProjectMethodGroupDetailID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodGroupDetailID");

                    b.Property<bool>("Status")
                        .HasColumnType("boolean");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("ProjectMethodGroupDetailBindingID");

                    b.HasIndex(new[] { "ProjectMethodBindingID" }, "IX_ProjectMethodGroupDetailBinding_BindingID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethodGroupDetailBinding_CreateUserId");

                    b.HasIndex(new[] { "ProjectMethodGroupDetailID" }, "IX_ProjectMethodGroupDetailBinding_DetailID");

                    b.HasIndex(new[] { "ProjectMethodGroupDetailID", "ProjectMethodBindingID" }, "IX_ProjectMethodGroupDetailBinding_Detail_Binding")
                        .IsUnique();

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethodGroupDetailBinding_UpdateUserId");

                    b.ToTable("ProjectMethodGroupDetailBinding", (string)null);
                });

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

                    b.HasIndex(new[] { "SourceProjectMethodBindingId" });

                    b.HasIndex(new[] { "CreateUserID" }, "IX_ProjectMethodStatistic_CreateUserId");

                    b.HasIndex(new[] { "ProjectMethodID", "TargetProjectMethodBindingId", "SourceProjectMethodBindingId" }, "IX_ProjectMethodStatistic_PM_Target_Source_Bindings");

                    b.HasIndex(new[] { "ProjectMethodID" }, "IX_ProjectMethodStatistic_ProjectMethodID");

                    b.HasIndex(new[] { "ProjectMethodID", "TargetProjectMethodBindingId" }, "IX_ProjectMethodStatistic_ProjectMethod_TargetBinding");

                    b.HasIndex(new[] { "TargetProjectMethodBindingId" }, "IX_ProjectMethodStatistic_TargetProjectMethodBindingId");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_ProjectMethodStatistic_UpdateUserId");

                    b.ToTable("ProjectMethodStatistic", (string)null);
                });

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

                    b.Property<string>("SourceType")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SourceID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_Sources_CreateUserId");

                    b.HasIndex(new[] { "SourceName" }, "IX_Sources_SourceName")
                        .IsUnique();

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_Sources_UpdateUserId");

                    b.ToTable("Sources");
                });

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

                    b.Property<int?>("ProjectMethodBindingCallbackID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

                    b.Property<int>("SourceProjectMethodBindingId")
                        .HasColumnType("integer")
                        .HasColumnName("SourceProjectMethodBindingId");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("QueueID");

                    b.HasIndex("ProjectMethodBindingCallbackID");

                    b.HasIndex(new[] { "SourceProjectMethodBindingId" }, "IX_SourceQueues_SourceProjectMethodBindingId");

                    b.ToTable("SourceQueues");
                });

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

                    b.HasIndex("UserID");

                    b.HasIndex(new[] { "CreateUserID" }, "IX_SystemSettings_CreateUserId");

                    b.HasIndex(new[] { "SourceID" }, "IX_SystemSettings_SourceID");

                    b.HasIndex(new[] { "UpdateUserID" }, "IX_SystemSettings_UpdateUserId");

                    b.ToTable("SystemSettings");
                });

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

                    b.Property<long>("LastProcessedQueueId")
                        .HasColumnType("bigint");

                    b.Property<int?>("ProjectMethodBindingCallbackID")
                        .HasColumnType("integer")
                        .HasColumnName("ProjectMethodBindingCallbackID");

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

                    b.HasIndex("ProjectMethodBindingCallbackID");

                    b.HasIndex("ProjectMethodID");

                    b.HasIndex(new[] { "SourceProjectMethodBindingId" }, "IX_TargetCursors_SourceProjectMethodBindingId");

                    b.HasIndex(new[] { "TargetProjectMethodBindingId" }, "IX_TargetCursors_TargetProjectMethodBindingId");

                    b.ToTable("TargetCursors");
                });

            modelBuilder.Entity("EntityModel.Internal.Translation", b =>
                {
                    b.Property<int>("TranslationID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("TranslationID");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("TranslationID"));

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<int>("EntityID")
                        .HasColumnType("integer");

                    b.Property<int>("EntityName")
                        .HasColumnType("integer");

                    b.Property<string>("FieldName")
                        .IsRequired()
                        .HasMaxLength(128)
                        .HasColumnType("character varying(128)");

                    b.Property<string>("LanguageCode")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasColumnType("text");

                    b.HasKey("TranslationID");

                    b.HasIndex("LanguageCode")
                        .HasDatabaseName("IX_Translations_LanguageCode");

                    b.HasIndex("EntityName", "EntityID")
                        .HasDatabaseName("IX_Translations_Entity_Record");

                    b.HasIndex("EntityName", "EntityID", "FieldName", "LanguageCode")
                        .IsUnique()
                        .HasDatabaseName("UX_Translations_Entity_Field_Language");

                    b.ToTable("Translations");
                });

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

            modelBuilder.Entity("EntityModel.Internal.DataGridCell", b =>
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

            modelBuilder.Entity("EntityModel.Internal.ErpCondition", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ErpConditions")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.Navigation("ProjectMethod");
                });

            modelBuilder.Entity("EntityModel.Internal.ErpConditionFieldTag", b =>
                {
                    b.HasOne("EntityModel.Internal.IntegrationMethod", "LookupMethod")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("LookupMethodID")
                        .OnDelete(DeleteBehavior.Restrict);

                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.Source", "Source")
                        .WithMany("ErpConditionFieldTags")
                        .HasForeignKey("SourceID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LookupMethod");

                    b.Navigation("ProjectMethod");

                    b.Navigation("Source");
                });

            modelBuilder.Entity("EntityModel.Internal.ExecutionResult", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethodBindingCallback", "ProjectMethodBindingCallback")
                        .WithMany()
                        .HasForeignKey("ProjectMethodBindingCallbackID")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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

            modelBuilder.Entity("EntityModel.Internal.License", b =>
                {
                    b.HasOne("EntityModel.Internal.LicenseCodeCatalog", "LicenseCodeCatalog")
                        .WithMany("Licenses")
                        .HasForeignKey("LicenseCodeCatalogID")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("LicenseCodeCatalog");
                });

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

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroupDetailBinding", b =>
                {
                    b.HasOne("EntityModel.Internal.User", "CreateUser")
                        .WithMany()
                        .HasForeignKey("CreateUserID");

                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "ProjectMethodBinding")
                        .WithMany("ProjectMethodGroupDetailBindings")
                        .HasForeignKey("ProjectMethodBindingID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.ProjectMethodGroupDetail", "ProjectMethodGroupDetail")
                        .WithMany("ProjectMethodGroupDetailBindings")
                        .HasForeignKey("ProjectMethodGroupDetailID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("EntityModel.Internal.User", "UpdateUser")
                        .WithMany()
                        .HasForeignKey("UpdateUserID");

                    b.Navigation("CreateUser");

                    b.Navigation("ProjectMethodBinding");

                    b.Navigation("ProjectMethodGroupDetail");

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

            modelBuilder.Entity("EntityModel.Internal.SourceQueue", b =>
                {
                    b.HasOne("EntityModel.Internal.ProjectMethodBindingCallback", "ProjectMethodBindingCallback")
                        .WithMany()
                        .HasForeignKey("ProjectMethodBindingCallbackID")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("EntityModel.Internal.ProjectMethodBinding", "ProjectMethodBinding")
                        .WithMany()
                        .HasForeignKey("SourceProjectMethodBindingId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.Navigation("ProjectMethodBinding");

                    b.Navigation("ProjectMethodBindingCallback");
                });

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

                    b.HasOne("EntityModel.Internal.User", null)
                        .WithMany("SystemSettingUsers")
                        .HasForeignKey("UserID");

                    b.Navigation("CreateUser");

                    b.Navigation("Source");

                    b.Navigation("UpdateUser");
                });

            modelBuilder.Entity("EntityModel.Internal.SystemSettingGroup", b =>
                {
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
                    b.HasOne("EntityModel.Internal.ProjectMethodBindingCallback", "ProjectMethodBindingCallback")
                        .WithMany()
                        .HasForeignKey("ProjectMethodBindingCallbackID")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.HasOne("EntityModel.Internal.ProjectMethod", "ProjectMethod")
                        .WithMany()
                        .HasForeignKey("ProjectMethodID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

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

            modelBuilder.Entity("EntityModel.Internal.IntegrationMethod", b =>
                {
                    b.Navigation("ErpConditionFieldTags");
                });

            modelBuilder.Entity("EntityModel.Internal.LicenseCodeCatalog", b =>
                {
                    b.Navigation("Licenses");
                });

            modelBuilder.Entity("EntityModel.Internal.Project", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodGroups");

                    b.Navigation("ProjectMethods");

                    b.Navigation("ProjectTargets");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMapping", b =>
                {
                    b.Navigation("ChildMappings");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethod", b =>
                {
                    b.Navigation("ErpConditionFieldTags");

                    b.Navigation("ErpConditions");

                    b.Navigation("ProjectMethodGroupDetails");

                    b.Navigation("ProjectMethodStatistics");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodBinding", b =>
                {
                    b.Navigation("ProjectMethodBindingCallbacks");

                    b.Navigation("ProjectMethodGroupDetailBindings");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroup", b =>
                {
                    b.Navigation("ProjectMethodGroupDetails");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodGroupDetail", b =>
                {
                    b.Navigation("ProjectMethodGroupDetailBindings");
                });

            modelBuilder.Entity("EntityModel.Internal.ProjectMethodType", b =>
                {
                    b.Navigation("ProjectMethod");
                });

            modelBuilder.Entity("EntityModel.Internal.Source", b =>
                {
                    b.Navigation("ErpConditionFieldTags");

                    b.Navigation("IntegrationMethods");

                    b.Navigation("ProjectErpSources");

                    b.Navigation("ProjectTargets");

                    b.Navigation("SystemSettings");
                });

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

                    b.Navigation("SystemSettingUsers");
                });
#pragma warning restore 612, 618
        }
    }
}
