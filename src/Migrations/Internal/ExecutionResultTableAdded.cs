/*
 * Defines an EF Core migration for the context named in the DbContext attribute. Up creates the
 * ExecutionResults table with its primary key, three foreign keys and one index per key, and Down
 * removes the table again. EF orders migrations by the identifier in the Migration attribute.
 * Because the table references them, the ProjectMethods and SourceMethods tables must already
 * exist when Up runs.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using LorlaNor.Data;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260324151940_ExecutionResultTableAdded")]
    public partial class ExecutionResultTableAdded : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each row must point at one project method, one source method and one target method.
            // The byte-typed CallbackType and OperationType columns are stored as smallint.
            // ResultID is an identity column that generates a value when none is given but still
            // accepts an explicit one.
            migrationBuilder.CreateTable(
                name: "ExecutionResults",
                columns: table => new
                {
                    ResultID = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    ProjectMethodID = table.Column<int>(type: "integer", nullable: false),
                    SourceMethodID = table.Column<int>(type: "integer", nullable: false),
                    TargetMethodID = table.Column<int>(type: "integer", nullable: false),
                    BusinessKey = table.Column<string>(type: "text", nullable: true),
                    BusinessKey2 = table.Column<string>(type: "text", nullable: true),
                    CallbackType = table.Column<byte>(type: "smallint", nullable: false),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    EntityName = table.Column<string>(type: "varchar(100)", nullable: false),
                    ErrorCode = table.Column<string>(type: "varchar(100)", nullable: true),
                    ErrorMessage = table.Column<string>(type: "text", nullable: true),
                    IsSuccess = table.Column<bool>(type: "boolean", nullable: false),
                    OperationType = table.Column<byte>(type: "smallint", nullable: false),
                    QueueID = table.Column<long>(type: "bigint", nullable: true),
                    RequestJson = table.Column<string>(type: "text", nullable: true),
                    RequiresCallback = table.Column<bool>(type: "boolean", nullable: false),
                    ResponseJson = table.Column<string>(type: "text", nullable: true),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExecutionResults", x => x.ResultID);
                    // Cascade means that deleting a ProjectMethods row also deletes every
                    // execution result that refers to it.
                    table.ForeignKey(
                        name: "FK_ExecutionResults_ProjectMethods_ProjectMethodID",
                        column: x => x.ProjectMethodID,
                        principalTable: "ProjectMethods",
                        principalColumn: "ProjectMethodID",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict makes PostgreSQL reject deleting a SourceMethods row while any
                    // result still names it as its source method.
                    table.ForeignKey(
                        name: "FK_ExecutionResults_SourceMethods_SourceMethodID",
                        column: x => x.SourceMethodID,
                        principalTable: "SourceMethods",
                        principalColumn: "SourceMethodID",
                        onDelete: ReferentialAction.Restrict);
                    // The target column uses the same principal table and key as the source
                    // column, so one SourceMethods row can be blocked from deletion by either
                    // reference.
                    table.ForeignKey(
                        name: "FK_ExecutionResults_SourceMethods_TargetMethodID",
                        column: x => x.TargetMethodID,
                        principalTable: "SourceMethods",
                        principalColumn: "SourceMethodID",
                        onDelete: ReferentialAction.Restrict);
                });

            // Each foreign key gets its own single-column index. These indexes support lookups by
            // that column and the cascade and restrict checks that run when a principal row is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_ExecutionResults_ProjectMethodID",
                table: "ExecutionResults",
                column: "ProjectMethodID");

            migrationBuilder.CreateIndex(
                name: "IX_ExecutionResults_SourceMethodID",
                table: "ExecutionResults",
                column: "SourceMethodID");

            migrationBuilder.CreateIndex(
                name: "IX_ExecutionResults_TargetMethodID",
                table: "ExecutionResults",
                column: "TargetMethodID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also drops its indexes and foreign keys, and any stored results
            // are lost. The null argument is the schema, which leaves the table in the default
            // schema.
            migrationBuilder.DropTable(
                "ExecutionResults",
                null);
        }
    }
}
