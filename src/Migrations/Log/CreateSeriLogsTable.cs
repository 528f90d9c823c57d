/*
 * Creates the SeriLogs table for the log context, drops it again on rollback, and records the
 * model shape this migration targets. Up builds four columns with an identity key, Down removes
 * the whole table, and BuildTargetModel describes the same columns for the EntityModel.Log.SeriLog
 * entity.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Log
{
    /// <summary>
    /// The DbContext attribute binds this migration to LogContextBase, and the timestamp prefix of
    /// the Migration id sets its place in that context's order.
    /// </summary>
    [DbContext(typeof(LogContextBase))]
    [Migration("20261218120000_CreateSeriLogsTable")]
    public class CreateSeriLogsTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SeriLogID is an identity-by-default column, so PostgreSQL fills it when an insert
            // omits it but still accepts an explicit value; Level and Message may be null, while
            // TimeStamp may not and keeps no time zone.
            migrationBuilder.CreateTable(
                name: "SeriLogs",
                columns: table => new
                {
                    SeriLogID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Level = table.Column<string>(type: "text", nullable: true),
                    Message = table.Column<string>(type: "text", nullable: true),
                    TimeStamp = table.Column<DateTime>(type: "timestamp without time zone", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SeriLogs", x => x.SeriLogID);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every stored log row goes with the table.
            migrationBuilder.DropTable(
                name: "SeriLogs");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.15")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // This default and the per-property call on SeriLogID mirror the identity annotation
            // in Up, so the recorded model matches the created table.
            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            modelBuilder.Entity("EntityModel.Log.SeriLog", b =>
                {
                    b.Property<int>("SeriLogID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("SeriLogID"));

                    b.Property<string>("Level")
                        .HasColumnType("text");

                    b.Property<string>("Message")
                        .HasColumnType("text");

                    b.Property<DateTime>("TimeStamp")
                        .HasColumnType("timestamp without time zone");

                    b.HasKey("SeriLogID");

                    b.ToTable("SeriLogs");
                });
#pragma warning restore 612, 618
        }
    }
}
