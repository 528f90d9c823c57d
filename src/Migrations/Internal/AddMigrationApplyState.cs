/*
 * Creates a one-row PostgreSQL table that records the last applied migration version, when it ran,
 * and whether it succeeded or failed with what error. Up builds the table with its constraints and
 * then seeds that row, while Down drops the table.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal;
#nullable disable

/// <inheritdoc />
[DbContext(typeof(InternalContextBase))]
[Migration("20260625142910_AddMigrationApplyState")]
public partial class AddMigrationApplyState : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "MigrationApplyState",
            columns: table => new
            {
                Id = table.Column<short>(type: "smallint", nullable: false),
                LastAppliedMigrationVersion = table.Column<long>(type: "bigint", nullable: false),
                LastAppliedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                LastApplyStatus = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                LastApplyError = table.Column<string>(type: "character varying(2000)", maxLength: 2000, nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MigrationApplyState", x => x.Id);
                // Together with the primary key, this keeps the table to at most one row: any row
                // with an Id other than 1 is rejected, so the seeded row with Id 1 is the only one
                // possible.
                table.CheckConstraint("MigrationApplyState_SingleRow_check", "\"Id\" = 1");
                // The seeded row's null status passes this check, because SQL treats a CHECK on a
                // NULL value as unknown, not false.
                table.CheckConstraint("MigrationApplyState_Status_check", "\"LastApplyStatus\" IN ('Success', 'Failed')");
            });

        // Seed the single tracking row.
        migrationBuilder.InsertData(
            table: "MigrationApplyState",
            columns: new[] { "Id", "LastAppliedAt", "LastAppliedMigrationVersion", "LastApplyError", "LastApplyStatus" },
            values: new object[] { (short)1, null, 0L, null, null });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also removes the seeded row and both check constraints.
        migrationBuilder.DropTable(
            name: "MigrationApplyState");
    }
}
