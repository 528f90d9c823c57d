/*
 * Adds repeat tracking to notifications and collapses existing duplicates so that one row per
 * distinct content remains. Rows count as duplicates when UserID matches and Path, Subject and
 * Message match, with nulls treated as empty strings. Up adds the two columns, folds each
 * duplicate group's dates into its newest row, deletes the other rows, then enforces uniqueness
 * with an index on UserID plus an md5 of the three joined fields. Down drops the index and the
 * columns but cannot restore deleted rows.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260804150000_AddNotificationRepeatTracking")]
    public partial class AddNotificationRepeatTracking : Migration
    {
        /// <summary>
        /// The steps depend on their order. The UPDATE writes to the new columns, and the DELETE
        /// must come after it because it removes the rows whose dates the UPDATE reads. The unique
        /// index would fail to build while duplicates remain. Both SQL statements pick keep_id with
        /// the same ordering, so they agree on which row survives.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 1 gives every existing row a count of one, and the consolidation
            // raises it to the group size on the kept rows.
            migrationBuilder.AddColumn<int>(
                name: "RepeatCount",
                schema: null,
                table: "Notifications",
                type: "integer",
                nullable: false,
                defaultValue: 1);

            // Each group's aggregated date list ends with the kept row's own CreatedAt, so the
            // slice drops the last element. For example, with three rows dated d1<d2<d3, dates is
            // [d1,d2,d3], and the d3 row is kept with PreviousDates [d1,d2] and RepeatCount 3.
            migrationBuilder.AddColumn<System.Collections.Generic.List<System.DateTime>>(
                name: "PreviousDates",
                schema: null,
                table: "Notifications",
                type: "timestamp without time zone[]",
                nullable: false,
                defaultValueSql: "'{}'::timestamp without time zone[]");

            // 1) Agrupa notifs repetidas e consolida em uma única linha: a mais recente (CreatedAt DESC, NotificationID DESC)
            //    é mantida; as datas anteriores (CreatedAt ASC) vão para PreviousDates; RepeatCount = n.
            //    PreviousDates mantém no máximo 50 entradas: se houver mais de 50 anteriores, ficam a
            //    primeira e as 49 mais recentes.
            //    Grupo = UserID + coalesce(Path,'') + coalesce(Subject,'') + coalesce(Message,'').
            migrationBuilder.Sql(@"WITH grp AS (
    SELECT
        (array_agg(""NotificationID"" ORDER BY ""CreatedAt"" DESC, ""NotificationID"" DESC))[1] AS keep_id,
        array_agg(""CreatedAt"" ORDER BY ""CreatedAt"" ASC, ""NotificationID"" ASC) AS dates,
        count(*) AS cnt
    FROM public.""Notifications""
    GROUP BY ""UserID"", coalesce(""Path"", ''), coalesce(""Subject"", ''), coalesce(""Message"", '')
    HAVING count(*) > 1
)
UPDATE public.""Notifications"" n
SET ""PreviousDates"" = CASE
        WHEN cardinality(g.dates) - 1 <= 50 THEN (g.dates)[1:cardinality(g.dates) - 1]
        ELSE (g.dates)[1:1] || (g.dates)[cardinality(g.dates) - 49 : cardinality(g.dates) - 1]
    END,
    ""RepeatCount""   = g.cnt
FROM grp g
WHERE n.""NotificationID"" = g.keep_id;", suppressTransaction: false);

            // 2) Delete the duplicates (keep only the most recent)
            migrationBuilder.Sql(@"DELETE FROM public.""Notifications"" n
USING (
    SELECT
        (array_agg(""NotificationID"" ORDER BY ""CreatedAt"" DESC, ""NotificationID"" DESC))[1] AS keep_id,
        ""UserID"" AS user_id,
        coalesce(""Path"", '') AS path,
        coalesce(""Subject"", '') AS subject,
        coalesce(""Message"", '') AS message
    FROM public.""Notifications""
    GROUP BY ""UserID"", coalesce(""Path"", ''), coalesce(""Subject"", ''), coalesce(""Message"", '')
    HAVING count(*) > 1
) g
WHERE n.""UserID"" = g.user_id
  AND coalesce(n.""Path"", '') = g.path
  AND coalesce(n.""Subject"", '') = g.subject
  AND coalesce(n.""Message"", '') = g.message
  AND n.""NotificationID"" <> g.keep_id;", suppressTransaction: false);

            // 3) Unique index to prevent future duplicates (user + path + subject + message)
            migrationBuilder.Sql(@"CREATE UNIQUE INDEX ""IX_Notifications_User_Path_Subject_Message""
ON public.""Notifications"" (""UserID"", md5(coalesce(""Path"", '') || '|' || coalesce(""Subject"", '') || '|' || coalesce(""Message"", '')));", suppressTransaction: false);
        }

        /// <summary>
        /// Reverting does not bring back the rows deleted by Up; the surviving rows lose their
        /// counts and date history.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"DROP INDEX IF EXISTS ""IX_Notifications_User_Path_Subject_Message"";", suppressTransaction: false);
            migrationBuilder.DropColumn(name: "PreviousDates", schema: null, table: "Notifications");
            migrationBuilder.DropColumn(name: "RepeatCount", schema: null, table: "Notifications");
        }
    }
}
