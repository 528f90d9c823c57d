/*
 * Schema migration for NotificationHistories: Up adds a required UUID Id column and a three-column
 * index, and Down removes both in reverse order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal;

[DbContext(typeof(InternalContextBase))]
[Migration("20260804150000_AddNotificationRepeatTracking")]
public partial class AddNotificationRepeatTracking : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The database-side default gen_random_uuid() gives existing rows a value, which a
        // non-nullable column needs when it is added to a populated table.
        migrationBuilder.AddColumn<Guid>(
            name: "Id",
            table: "NotificationHistories",
            type: "uuid",
            nullable: false,
            defaultValueSql: "gen_random_uuid()");

        // Because of the column order, the index can serve filters on SubjectId alone, SubjectId
        // with NotificationType, or all three columns.
        migrationBuilder.CreateIndex(
            name: "IX_NotifHist_SubjectType_Dead",
            table: "NotificationHistories",
            columns: [ "SubjectId", "NotificationType", "IsDead" ]);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.DropIndex(
            name: "IX_NotifHist_SubjectType_Dead",
            table: "NotificationHistories");

        migrationBuilder.DropColumn(
            name: "Id",
            table: "NotificationHistories");
    }
}
