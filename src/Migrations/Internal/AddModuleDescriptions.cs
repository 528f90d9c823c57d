/*
 * Adds a PostgreSQL table of module descriptions to the schema tracked by InternalContextBase,
 * with one row per module key. Up creates the table and then a unique index on the key, and Down
 * removes both by dropping the table.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using LorlaNor.Data;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260804120647_AddModuleDescriptions")]
    public partial class AddModuleDescriptions : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity-by-default ID lets the database generate values while still accepting
            // explicit ones. The timestamp columns store no offset. The user ID columns have no
            // foreign keys here.
            migrationBuilder.CreateTable(
                name: "ModuleDescriptions",
                columns: table => new
                {
                    ModuleDescriptionID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ModuleKey = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    Title = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false),
                    ContentMarkdown = table.Column<string>(type: "text", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ModuleDescriptions", x => x.ModuleDescriptionID);
                });

            // Inserting a second row with an existing ModuleKey fails. With the default
            // deterministic collation, "Home" and "home" count as different keys.
            migrationBuilder.CreateIndex(
                name: "IX_ModuleDescriptions_ModuleKey",
                table: "ModuleDescriptions",
                column: "ModuleKey",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key and index, so no separate index drop is
            // needed. All stored descriptions are lost.
            migrationBuilder.DropTable(
                name: "ModuleDescriptions");
        }
    }
}
