/*
 * Up creates a join table linking rows of ProjectMethodGroupDetail to rows of
 * ProjectMethodBindings, with audit columns pointing to Users, and Down drops it again. The
 * referenced tables must already exist when Up runs, because the foreign keys are created together
 * with the table. The indexes are added only after the table exists.
 */
using System;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260608163330_ProjectMethodGroupDetailBinding")]
    public partial class ProjectMethodGroupDetailBinding : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The ID uses identity by default, so PostgreSQL generates it when an insert omits it
            // but still accepts an explicit value. CreatedAt is required while both update columns
            // are nullable. The timestamps are stored without a time zone offset.
            migrationBuilder.CreateTable(
                name: "ProjectMethodGroupDetailBinding",
                columns: table => new
                {
                    ProjectMethodGroupDetailBindingID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ProjectMethodGroupDetailID = table.Column<int>(type: "integer", nullable: false),
                    ProjectMethodBindingID = table.Column<int>(type: "integer", nullable: false),
                    Status = table.Column<bool>(type: "boolean", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true)
                },
                constraints: table =>
                {
                    // The surrogate key lets a link row be addressed on its own, while the pair
                    // rule is enforced separately by the unique index further down.
                    table.PrimaryKey("PK_ProjectMethodGroupDetailBinding", x => x.ProjectMethodGroupDetailBindingID);
                    // Restrict makes deleting a ProjectMethodBindings row fail while any link row
                    // still references it. This name is 63 characters long, which is PostgreSQL's
                    // identifier limit.
                    table.ForeignKey(
                        name: "FK_ProjectMethodGroupDetailBinding_ProjectMethodBindings_Proje~",
                        column: x => x.ProjectMethodBindingID,
                        principalTable: "ProjectMethodBindings",
                        principalColumn: "ProjectMethodBindingID",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade means deleting a group detail removes all of its link rows with it.
                    table.ForeignKey(
                        name: "FK_ProjectMethodGroupDetailBinding_ProjectMethodGroupDetail_Pr~",
                        column: x => x.ProjectMethodGroupDetailID,
                        principalTable: "ProjectMethodGroupDetail",
                        principalColumn: "ProjectMethodGroupDetailID",
                        onDelete: ReferentialAction.Cascade);
                    // NoAction makes deleting a user fail while link rows still name them as
                    // creator. A null CreateUserID is allowed and is not checked.
                    table.ForeignKey(
                        name: "FK_ProjectMethodGroupDetailBinding_Users_CreateUserID",
                        column: x => x.CreateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID",
                        onDelete: ReferentialAction.NoAction);
                    // Same rule as the creator key: a referenced user cannot be deleted, and a
                    // null UpdateUserID passes.
                    table.ForeignKey(
                        name: "FK_ProjectMethodGroupDetailBinding_Users_UpdateUserID",
                        column: x => x.UpdateUserID,
                        principalTable: "Users",
                        principalColumn: "UserID",
                        onDelete: ReferentialAction.NoAction);
                });

            // Indexes the binding column used by the Restrict foreign key lookups.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodGroupDetailBinding_BindingID",
                table: "ProjectMethodGroupDetailBinding",
                column: "ProjectMethodBindingID");

            // Speeds up finding link rows by their creator.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodGroupDetailBinding_CreateUserId",
                table: "ProjectMethodGroupDetailBinding",
                column: "CreateUserID");

            // Each detail and binding pair may occur only once. For example, inserting detail 5
            // with binding 9 a second time fails with a unique violation.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodGroupDetailBinding_Detail_Binding",
                table: "ProjectMethodGroupDetailBinding",
                columns: new[] { "ProjectMethodGroupDetailID", "ProjectMethodBindingID" },
                unique: true);

            // Single-column index on the detail ID, whose values also lead the composite index
            // above.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodGroupDetailBinding_DetailID",
                table: "ProjectMethodGroupDetailBinding",
                column: "ProjectMethodGroupDetailID");

            // Speeds up finding link rows by their last updater.
            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodGroupDetailBinding_UpdateUserId",
                table: "ProjectMethodGroupDetailBinding",
                column: "UpdateUserID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and its own foreign keys, while the
            // referenced tables stay unchanged.
            migrationBuilder.DropTable(
                name: "ProjectMethodGroupDetailBinding");
        }
    }
}
