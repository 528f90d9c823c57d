/*
 * Adds a nullable uuid GlobalID column to the Licenses table, plus a unique index that covers only
 * non-null values; Down removes both again.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260720174759_AddGlobalIdToLicenses")]
    public partial class AddGlobalIdToLicenses : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<Guid>(
                name: "GlobalID",
                table: "Licenses",
                type: "uuid",
                nullable: true);

            // The filter applies uniqueness only to rows that have a GlobalID, so existing rows
            // that stay null after the column is added never clash with each other.
            migrationBuilder.CreateIndex(
                name: "UX_License_GlobalID",
                table: "Licenses",
                column: "GlobalID",
                unique: true,
                filter: "\"GlobalID\" IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops the index before the column, reversing Up's order.
            migrationBuilder.DropIndex(
                name: "UX_License_GlobalID",
                table: "Licenses");

            migrationBuilder.DropColumn(
                name: "GlobalID",
                table: "Licenses");
        }
    }
}
