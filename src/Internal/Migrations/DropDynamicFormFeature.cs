/*
 * An Entity Framework Core migration for InternalContextBase that deletes three dynamic-form
 * tables and cannot be rolled back.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Internal.Migrations
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260812120000_DropDynamicFormFeature")]
    public partial class DropDynamicFormFeature : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // DynamicForms is dropped last, so any reference these two tables hold to it is gone
            // first.
            migrationBuilder.DropTable(name: "DynamicFormSubmissions");
            migrationBuilder.DropTable(name: "DynamicFormItemLogs");
            migrationBuilder.DropTable(name: "DynamicForms");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back past this migration stops here, since the dropped tables and their data
            // are never recreated.
            throw new NotSupportedException("DropDynamicFormFeature geri alinamaz.");
        }
    }
}
