/*
 * Removes four name text columns from CheckLists and leaves the same-named columns on
 * CheckListLogs untouched. Down re-adds them as nullable text. BuildTargetModel records the model
 * after Up: CheckLists has neither the names nor SourceID and TargetID, while CheckListLogs still
 * has all four name columns. ChecklistSourceIdsAndRemoveLogNames has a later identifier, so EF
 * Core applies it after this migration, and its Up relies on those log columns still being
 * present.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace LorlaNor.Data.Migrations.CheckList
{
    [DbContext(typeof(CheckListContextBase))]
    [Migration("20260430152042_RemoveChecklistNameColumns")]
    public partial class RemoveChecklistNameColumns : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each drop deletes the stored text for every checklist row, and nothing copies it
            // elsewhere first, so a later Down cannot bring the text back.
            migrationBuilder.DropColumn(
                name: "ProjectMethodName",
                table: "CheckLists");

            migrationBuilder.DropColumn(
                name: "ProjectName",
                table: "CheckLists");

            migrationBuilder.DropColumn(
                name: "SourceMethodName",
                table: "CheckLists");

            migrationBuilder.DropColumn(
                name: "TargetMethodName",
                table: "CheckLists");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The columns come back as nullable text so they can be added to a table that already
            // has rows, and every existing row gets null in all four.
            migrationBuilder.AddColumn<string>(
                name: "ProjectMethodName",
                table: "CheckLists",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "ProjectName",
                table: "CheckLists",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SourceMethodName",
                table: "CheckLists",
                type: "text",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TargetMethodName",
                table: "CheckLists",
                type: "text",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Applies the same model-wide settings as the later snapshot: identifiers are limited
            // to PostgreSQL's 63, and integer keys use identity by default.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.6")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            // This is CheckLists as it stands after the four drops, with ProjectID,
            // ProjectMethodID and the two binding IDs as its remaining integer references.
            modelBuilder.Entity("EntityModel.CheckList.CheckList", b =>
                {
                    b.Property<int>("ChecklistID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("ChecklistID"));

                    b.Property<string>("CheckValue")
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    // When an added entity leaves CreatedAt at its default value, EF Core omits
                    // the column from the insert and the CURRENT_TIMESTAMP default supplies it.
                    b.Property<DateTime>("CreatedAt")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("CURRENT_TIMESTAMP");

                    b.Property<bool>("IsHook")
                        .HasColumnType("boolean");

                    b.Property<string>("ModelType")
                        .HasColumnType("text");

                    b.Property<bool>("OffSystemTransfer")
                        .HasColumnType("boolean");

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("ResendDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<bool>("ResendState")
                        .HasColumnType("boolean");

                    // Only the binding IDs appear here, because SourceID and TargetID are added to
                    // both tables later by ChecklistSourceIdsAndRemoveLogNames.
                    b.Property<int>("SourceProjectMethodBindingId")
                        .HasColumnType("integer");

                    b.Property<int>("TargetProjectMethodBindingId")
                        .HasColumnType("integer");

                    b.Property<string>("UniqueID")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // The explicit key name PrimaryKey_ChecklistId is recorded in the model, so
                    // later migrations compare against it and not against EF Core's conventional
                    // name.
                    b.HasKey("ChecklistID")
                        .HasName("PrimaryKey_ChecklistId");

                    b.ToTable("CheckLists", (string)null);
                });

            // The log table's shape matches its state before this migration, since Up does not
            // touch CheckListLogs.
            modelBuilder.Entity("EntityModel.CheckList.CheckListLog", b =>
                {
                    b.Property<int>("CheckListLogID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("CheckListLogID"));

                    b.Property<string>("CheckValue")
                        .HasColumnType("text");

                    b.Property<int?>("CreateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Description")
                        .HasColumnType("text");

                    b.Property<bool>("IsCallback")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsHook")
                        .HasColumnType("boolean");

                    b.Property<string>("ModelType")
                        .HasColumnType("text");

                    b.Property<byte>("OperationType")
                        .HasColumnType("smallint");

                    b.Property<int>("ProjectID")
                        .HasColumnType("integer");

                    b.Property<int>("ProjectMethodID")
                        .HasColumnType("integer");

                    // These four name columns are the ones the later migration drops, and they
                    // remain here because this migration removes them from CheckLists only.
                    b.Property<string>("ProjectMethodName")
                        .HasColumnType("text");

                    b.Property<string>("ProjectName")
                        .HasColumnType("text");

                    b.Property<int>("ResendCount")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("ResendDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<bool>("ResendState")
                        .HasColumnType("boolean");

                    b.Property<string>("SourceJson")
                        .HasColumnType("text");

                    b.Property<string>("SourceMethodName")
                        .HasColumnType("text");

                    b.Property<int>("SourceProjectMethodBindingId")
                        .HasColumnType("integer");

                    b.Property<string>("SourceReferralLink")
                        .HasColumnType("text");

                    b.Property<string>("TargetJson")
                        .HasColumnType("text");

                    b.Property<string>("TargetMethodName")
                        .HasColumnType("text");

                    b.Property<int>("TargetProjectMethodBindingId")
                        .HasColumnType("integer");

                    b.Property<string>("UniqueID")
                        .HasColumnType("text");

                    b.Property<int?>("UpdateUserID")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("UpdatedAt")
                        .HasColumnType("timestamp without time zone");

                    // The log key takes EF Core's conventional constraint name, and the table is
                    // mapped without the explicit null schema argument used for CheckLists.
                    b.HasKey("CheckListLogID");

                    b.ToTable("CheckListLogs");
                });
#pragma warning restore 612, 618
        }
    }
}
