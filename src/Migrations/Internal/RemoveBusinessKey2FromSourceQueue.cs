/*
 * Moves the schema forward by removing the BusinessKey2 column from SourceQueues and adding a
 * ProjectTargets table that links a project to a target source, with a foreign key and an index on
 * each link. Down undoes both steps in reverse order, dropping the new table before restoring the
 * column.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class RemoveBusinessKey2FromSourceQueue : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so rolling back with Down restores
            // the column but not its data.
            migrationBuilder.DropColumn(
                name: "BusinessKey2",
                table: "SourceQueues");

            // IdentityByDefaultColumn makes PostgreSQL generate ProjectTargetID when an insert
            // omits it, while still accepting explicitly supplied values.
            migrationBuilder.CreateTable(
                name: "ProjectTargets",
                columns: table => new
                {
                    ProjectTargetID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ProjectID = table.Column<int>(type: "integer", nullable: false),
                    TargetSourceID = table.Column<int>(type: "integer", nullable: false),
                    Status = table.Column<bool>(type: "boolean", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProjectTargets", x => x.ProjectTargetID);
                    // With Cascade, deleting a project also deletes every ProjectTargets row that
                    // refers to it.
                    table.ForeignKey(
                        name: "FK_ProjectTargets_Projects_ProjectID",
                        column: x => x.ProjectID,
                        principalTable: "Projects",
                        principalColumn: "ProjectID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a source likewise removes the ProjectTargets rows that point to it
                    // through TargetSourceID.
                    table.ForeignKey(
                        name: "FK_ProjectTargets_Sources_TargetSourceID",
                        column: x => x.TargetSourceID,
                        principalTable: "Sources",
                        principalColumn: "SourceID",
                        onDelete: ReferentialAction.Cascade);
                });

            // PostgreSQL does not index foreign key columns on its own, so these indexes serve
            // lookups and cascading deletes by project or by source.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectTargets_ProjectID",
                table: "ProjectTargets",
                column: "ProjectID");

            migrationBuilder.CreateIndex(
                name: "IX_ProjectTargets_TargetSourceID",
                table: "ProjectTargets",
                column: "TargetSourceID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "ProjectTargets");

            // The column is nullable so existing SourceQueues rows can take it without a default;
            // each of those rows gets null.
            migrationBuilder.AddColumn<string>(
                name: "BusinessKey2",
                table: "SourceQueues",
                type: "text",
                nullable: true);
        }
    }
}
