/*
 * Adds a nullable uuid column named BindingId to both the QueueExecutionStatistic and
 * QueueExecution tables for the InternalContextBase model, and Down drops both columns again.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260413203353_BindingIdsOnQueueExecutionAndStatistic")]
    public partial class BindingIdsOnQueueExecutionAndStatistic : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable and has no default, rows already in the table get
            // null instead of needing a value.
            migrationBuilder.AddColumn<Guid>(
                name: "BindingId",
                table: "QueueExecutionStatistic",
                type: "uuid",
                nullable: true);

            // Same shape as the statistic column.
            migrationBuilder.AddColumn<Guid>(
                name: "BindingId",
                table: "QueueExecution",
                type: "uuid",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any BindingId values stored since Up ran.
            migrationBuilder.DropColumn(
                name: "BindingId",
                table: "QueueExecutionStatistic");

            migrationBuilder.DropColumn(
                name: "BindingId",
                table: "QueueExecution");
        }
    }
}
