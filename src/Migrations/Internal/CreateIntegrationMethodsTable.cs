/*
 * Turns the SourceMethods table into IntegrationMethods, replacing the free-text MethodType with a
 * numeric OperationKind and removing rows that duplicate one another under the new uniqueness
 * rule. Up runs in a fixed order: it detaches every foreign key that points at the old table,
 * renames it, converts and drops columns, merges duplicates while repointing referencing rows,
 * renames the key column, sequence, indexes and constraints, and then rebuilds the indexes and
 * foreign keys against the new key. Raw SQL is used wherever a step has to loop, branch on what
 * exists or move data. Down refuses to run.
 */
using EFCore.BulkExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using LorlaNor.Data;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260411120035_CreateIntegrationMethodsTable")]
    public partial class CreateIntegrationMethodsTable : Migration
    {
        /// <summary>
        /// The order of the steps matters. OperationKind must be filled before MethodType is
        /// dropped, duplicates must be merged before the unique index is created, and incoming
        /// foreign keys must stay absent until the repointing and deletes are done.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Ara adımda IntegrationMethods adıyla oluşturulmuş kopya tabloyu kaldır (EF snapshot yok / eski sürüm kalıntısı).
            migrationBuilder.Sql(@"DROP TABLE IF EXISTS public.""IntegrationMethods"" CASCADE;");

            // Drops every foreign key, in any schema, whose referenced table is
            // public."SourceMethods", so referencing rows can be repointed and duplicate parents
            // deleted without constraint checks. They are added again further down under new
            // names. The regclass cast raises an error if SourceMethods does not exist, so the
            // migration requires that table. ONLY keeps the ALTER from recursing into inheritance
            // children.
            migrationBuilder.Sql(@"DO $$
DECLARE r RECORD;
BEGIN
  FOR r IN
    SELECT c.conname, n.nspname AS sch, cl.relname AS rel
    FROM pg_constraint c
    JOIN pg_class cl ON cl.oid = c.conrelid
    JOIN pg_namespace n ON n.oid = cl.relnamespace
    WHERE c.contype = 'f'
      AND c.confrelid = 'public.""SourceMethods""'::regclass
  LOOP
    EXECUTE format('ALTER TABLE ONLY %I.%I DROP CONSTRAINT %I', r.sch, r.rel, r.conname);
  END LOOP;
END $$;");

            migrationBuilder.RenameTable(
                name: "SourceMethods",
                newName: "IntegrationMethods");

            // The default of 0 only fills existing rows so the NOT NULL column can be added. The
            // UPDATE below overwrites it.
            migrationBuilder.AddColumn<int>(
                name: "OperationKind",
                table: "IntegrationMethods",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            // Maps the text type to a number after trimming and upper-casing. For example ' set '
            // becomes 'SET' and then 1, NULL becomes '' and falls to 0, and any unknown word such
            // as 'POST' also becomes 0. Collapsing values this way can create new duplicates,
            // which the merge step below removes.
            migrationBuilder.Sql(@"UPDATE public.""IntegrationMethods"" s
SET ""OperationKind"" = CASE upper(trim(coalesce(s.""MethodType"", '')))
    WHEN 'GET' THEN 0
    WHEN 'SET' THEN 1
    WHEN 'UPDATE' THEN 2
    WHEN 'DELETE' THEN 3
    ELSE 0
  END;");

            // Dropped only after the UPDATE above, which reads this column.
            migrationBuilder.DropColumn(
                name: "MethodType",
                table: "IntegrationMethods");

            migrationBuilder.DropColumn(
                name: "Active",
                table: "IntegrationMethods");

            migrationBuilder.DropColumn(
                name: "Description",
                table: "IntegrationMethods");

            migrationBuilder.DropColumn(
                name: "IsPrivate",
                table: "IntegrationMethods");

            // For each (SourceID, EntityType, OperationKind) group with more than one row, keeps
            // the lowest SourceMethodID and maps every other ID in the group to it. For example,
            // rows 5, 9 and 12 in one group give the map 9→5 and 12→5. Every listed referencing
            // column pointing at 9 or 12 is moved to 5, and only after that are rows 9 and 12
            // deleted. Rows with NULL in SourceID or EntityType never pass the equality join, so
            // they are neither remapped nor deleted. The temp table is dropped when the enclosing
            // transaction commits.
            migrationBuilder.Sql(@"CREATE TEMP TABLE _im_dedupe_map ON COMMIT DROP AS
WITH dups AS (
  SELECT ""SourceID"", ""EntityType"", ""OperationKind"",
         MIN(""SourceMethodID"") AS keep_id
  FROM public.""IntegrationMethods""
  GROUP BY ""SourceID"", ""EntityType"", ""OperationKind""
  HAVING COUNT(*) > 1
)
SELECT s.""SourceMethodID"" AS old_id, d.keep_id
FROM public.""IntegrationMethods"" s
JOIN dups d
  ON s.""SourceID"" = d.""SourceID""
 AND s.""EntityType"" = d.""EntityType""
 AND s.""OperationKind"" = d.""OperationKind""
WHERE s.""SourceMethodID"" <> d.keep_id;

UPDATE public.""ProjectMethods"" t SET ""SourceMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""SourceMethodID"" = m.old_id;
UPDATE public.""ProjectMethods"" t SET ""TargetMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""TargetMethodID"" = m.old_id;
UPDATE public.""SystemSettings"" t SET ""SourceMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""SourceMethodID"" = m.old_id;
UPDATE public.""DataGridColumns"" t SET ""SourceMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""SourceMethodID"" = m.old_id;
UPDATE public.""ErpConditionFieldTags"" t SET ""SourceMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""SourceMethodID"" = m.old_id;
UPDATE public.""SourceQueues"" t SET ""SourceMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""SourceMethodID"" = m.old_id;
UPDATE public.""TargetCursors"" t SET ""SourceMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""SourceMethodID"" = m.old_id;
UPDATE public.""TargetCursors"" t SET ""TargetMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""TargetMethodID"" = m.old_id;
UPDATE public.""ExecutionResults"" t SET ""SourceMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""SourceMethodID"" = m.old_id;
UPDATE public.""ExecutionResults"" t SET ""TargetMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""TargetMethodID"" = m.old_id;
UPDATE public.""ProjectMethodStatistic"" t SET ""TargetMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""TargetMethodID"" = m.old_id;
UPDATE public.""ProjectMethodTargetBindings"" t SET ""TargetMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""TargetMethodID"" = m.old_id;
UPDATE public.""ProjectMethodTargetBindingCallbacks"" t SET ""CallbackMethodID"" = m.keep_id FROM _im_dedupe_map m WHERE t.""CallbackMethodID"" = m.old_id;
DELETE FROM public.""IntegrationMethods"" s USING _im_dedupe_map m WHERE s.""SourceMethodID"" = m.old_id;");

            // Only the primary key column is renamed. The referencing columns in other tables keep
            // their names, such as SourceMethodID and TargetMethodID.
            migrationBuilder.RenameColumn(
                name: "SourceMethodID",
                table: "IntegrationMethods",
                newName: "IntegrationMethodID");

            // Renames the sequence only when it exists under the old serial name, so a differently
            // named sequence is left alone instead of raising an error. The column default refers
            // to the sequence by OID, so the rename does not break ID generation.
            migrationBuilder.Sql(@"DO $$
BEGIN
  IF EXISTS (
    SELECT 1 FROM pg_class c
    JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind = 'S' AND n.nspname = 'public'
      AND c.relname = 'SourceMethods_SourceMethodID_seq'
  ) THEN
    ALTER SEQUENCE public.""SourceMethods_SourceMethodID_seq"" RENAME TO ""IntegrationMethods_IntegrationMethodID_seq"";
  END IF;
END $$;");

            // Unlike the constraint renames below, these index renames are unconditional and
            // expect the indexes to exist under their old names.
            migrationBuilder.RenameIndex(
                name: "IX_SourceMethods_CreateUserId",
                table: "IntegrationMethods",
                newName: "IX_IntegrationMethods_CreateUserId");

            migrationBuilder.RenameIndex(
                name: "IX_SourceMethods_SourceID",
                table: "IntegrationMethods",
                newName: "IX_IntegrationMethods_SourceID");

            migrationBuilder.RenameIndex(
                name: "IX_SourceMethods_UpdateUserId",
                table: "IntegrationMethods",
                newName: "IX_IntegrationMethods_UpdateUserId");

            // Each rename is skipped when its old name is not found. The primary key may carry
            // either the EF-style name or PostgreSQL's default _pkey name, and whichever is
            // present becomes PK_IntegrationMethods. The outgoing keys to Sources and Users
            // survived the earlier loop, which removed only constraints pointing at this table, so
            // they are renamed here.
            migrationBuilder.Sql(@"DO $$
BEGIN
  IF EXISTS (
    SELECT 1 FROM pg_constraint c
    JOIN pg_class t ON t.oid = c.conrelid
    JOIN pg_namespace n ON n.oid = t.relnamespace
    WHERE n.nspname = 'public' AND t.relname = 'IntegrationMethods'
      AND c.conname = 'PK_SourceMethods'
  ) THEN
    ALTER TABLE public.""IntegrationMethods"" RENAME CONSTRAINT ""PK_SourceMethods"" TO ""PK_IntegrationMethods"";
  ELSIF EXISTS (
    SELECT 1 FROM pg_constraint c
    JOIN pg_class t ON t.oid = c.conrelid
    JOIN pg_namespace n ON n.oid = t.relnamespace
    WHERE n.nspname = 'public' AND t.relname = 'IntegrationMethods'
      AND c.conname = 'SourceMethods_pkey'
  ) THEN
    ALTER TABLE public.""IntegrationMethods"" RENAME CONSTRAINT ""SourceMethods_pkey"" TO ""PK_IntegrationMethods"";
  END IF;

  IF EXISTS (
    SELECT 1 FROM pg_constraint c
    JOIN pg_class t ON t.oid = c.conrelid
    JOIN pg_namespace n ON n.oid = t.relnamespace
    WHERE n.nspname = 'public' AND t.relname = 'IntegrationMethods'
      AND c.conname = 'FK_SourceMethods_Sources_SourceID'
  ) THEN
    ALTER TABLE public.""IntegrationMethods"" RENAME CONSTRAINT ""FK_SourceMethods_Sources_SourceID"" TO ""FK_IntegrationMethods_Sources_SourceID"";
  END IF;

  IF EXISTS (
    SELECT 1 FROM pg_constraint c
    JOIN pg_class t ON t.oid = c.conrelid
    JOIN pg_namespace n ON n.oid = t.relnamespace
    WHERE n.nspname = 'public' AND t.relname = 'IntegrationMethods'
      AND c.conname = 'FK_SourceMethods_Users_CreateUserID'
  ) THEN
    ALTER TABLE public.""IntegrationMethods"" RENAME CONSTRAINT ""FK_SourceMethods_Users_CreateUserID"" TO ""FK_IntegrationMethods_Users_CreateUserID"";
  END IF;

  IF EXISTS (
    SELECT 1 FROM pg_constraint c
    JOIN pg_class t ON t.oid = c.conrelid
    JOIN pg_namespace n ON n.oid = t.relnamespace
    WHERE n.nspname = 'public' AND t.relname = 'IntegrationMethods'
      AND c.conname = 'FK_SourceMethods_Users_UpdateUserID'
  ) THEN
    ALTER TABLE public.""IntegrationMethods"" RENAME CONSTRAINT ""FK_SourceMethods_Users_UpdateUserID"" TO ""FK_IntegrationMethods_Users_UpdateUserID"";
  END IF;
END $$;");

            // EntityType leads this index, so it serves filters on EntityType and OperationKind
            // that do not include SourceID.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_EntityType_OperationKind",
                table: "IntegrationMethods",
                columns: new[] { "EntityType", "OperationKind" });

            // This index can only be built because the merge step already removed duplicate
            // triples. PostgreSQL treats NULLs as distinct here, so rows with a NULL key part do
            // not conflict.
            migrationBuilder.CreateIndex(
                name: "IX_IntegrationMethods_SourceID_EntityType_OperationKind",
                table: "IntegrationMethods",
                columns: new[] { "SourceID", "EntityType", "OperationKind" },
                unique: true);

            // Re-creates the incoming foreign keys dropped at the start, now pointing at
            // IntegrationMethodID. With Restrict, a method that still has execution results,
            // statistics, bindings or callbacks cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_ExecutionResults_IntegrationMethods_SourceMethodID",
                table: "ExecutionResults",
                column: "SourceMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ExecutionResults_IntegrationMethods_TargetMethodID",
                table: "ExecutionResults",
                column: "TargetMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Restrict);

            // With Cascade, ProjectMethods, SourceQueues and TargetCursors rows are deleted
            // together with the method they reference.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethods_IntegrationMethods_SourceMethodID",
                table: "ProjectMethods",
                column: "SourceMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethods_IntegrationMethods_TargetMethodID",
                table: "ProjectMethods",
                column: "TargetMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethodStatistic_IntegrationMethods_TargetMethodID",
                table: "ProjectMethodStatistic",
                column: "TargetMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_PMTCallbacks_IntegrationMethods_CallbackMethodID",
                table: "ProjectMethodTargetBindingCallbacks",
                column: "CallbackMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethodTargetBindings_IntegrationMethods_TargetMethodID",
                table: "ProjectMethodTargetBindings",
                column: "TargetMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Restrict);

            migrationBuilder.AddForeignKey(
                name: "FK_SourceQueues_IntegrationMethods_SourceMethodID",
                table: "SourceQueues",
                column: "SourceMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_TargetCursors_IntegrationMethods_SourceMethodID",
                table: "TargetCursors",
                column: "SourceMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_TargetCursors_IntegrationMethods_TargetMethodID",
                table: "TargetCursors",
                column: "TargetMethodID",
                principalTable: "IntegrationMethods",
                principalColumn: "IntegrationMethodID",
                onDelete: ReferentialAction.Cascade);

            // Passing false as the third argument means the next nextval returns exactly the given
            // value. For example, if the largest ID is 42 after the merge, the next insert gets
            // 43. An empty table restarts the sequence at 1. pg_get_serial_sequence finds the
            // sequence through column ownership, so it works whether or not the rename above took
            // place.
            migrationBuilder.Sql(@"SELECT setval(
  pg_get_serial_sequence('public.""IntegrationMethods""', 'IntegrationMethodID'),
  COALESCE((SELECT MAX(""IntegrationMethodID"") FROM public.""IntegrationMethods""), 0) + 1,
  false
);");
        }

        /// <summary>
        /// Up discards MethodType, Active, Description, IsPrivate and the merged duplicate rows, so
        /// the data needed to rebuild SourceMethods no longer exists. Rolling back past this
        /// migration therefore always throws.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            throw new System.NotSupportedException(
                "SourceMethods -> IntegrationMethods şema geçişi geri alınmaya uygun değil. Gerekirse veritabanı yedeğinden dönün.");
        }
    }
}
