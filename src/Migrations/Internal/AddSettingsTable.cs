/*
 * Adds a Settings table of grouped key/value rows: Up creates the table with an identity key and a
 * unique index, and Down drops it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class AddSettingsTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // GroupKey falls back to "General" when an insert leaves it out. Both GroupKey and Key
            // are required and capped at 100 characters, which keeps the composite index entries
            // bounded.
            migrationBuilder.CreateTable(
                name: "Settings",
                columns: table => new
                {
                    SettingID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    GroupKey = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false, defaultValue: "General"),
                    Key = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Value = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Settings", x => x.SettingID);
                });

            // The index is unique on the pair, so one Key may appear in several groups. A second
            // row with the same GroupKey and Key, such as ("General", "Timeout"), is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_Settings_GroupKey_Key",
                table: "Settings",
                columns: new[] { "GroupKey", "Key" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its primary key and index, so no separate DropIndex
            // is needed. Any stored settings are lost.
            migrationBuilder.DropTable(
                name: "Settings");
        }
    }
}
