/*
 * Up creates the Translations table, its primary key and three indexes, and Down drops that table
 * again. The column types, lengths and index names match the Translation entity in the
 * BuildTargetModel snapshot, so the two files must stay in step when either changes.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260422123151_AddTranslationsTable")]
    public partial class AddTranslationsTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EntityName is an integer column, not text. FieldName is capped at 128 characters and
            // LanguageCode at 10, and Value is required, so inserting null into any of these
            // fails.
            migrationBuilder.CreateTable(
                name: "Translations",
                columns: table => new
                {
                    TranslationID = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    CreateUserID = table.Column<int>(type: "integer", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    EntityID = table.Column<int>(type: "integer", nullable: false),
                    EntityName = table.Column<int>(type: "integer", nullable: false),
                    FieldName = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: false),
                    LanguageCode = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                    UpdateUserID = table.Column<int>(type: "integer", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Value = table.Column<string>(type: "text", nullable: false)
                },
                constraints: table =>
                {
                    // TranslationID is filled by an identity column generated by default, so the
                    // database supplies it unless an insert gives one explicitly.
                    table.PrimaryKey("PK_Translations", x => x.TranslationID);
                });

            // Non-unique index for fetching every translation of one record by EntityName and
            // EntityID.
            migrationBuilder.CreateIndex(
                name: "IX_Translations_Entity_Record",
                table: "Translations",
                columns: new[] { "EntityName", "EntityID" });

            migrationBuilder.CreateIndex(
                name: "IX_Translations_LanguageCode",
                table: "Translations",
                column: "LanguageCode");

            // Allows at most one Value per record, field and language; a second row with the same
            // four values is rejected.
            migrationBuilder.CreateIndex(
                name: "UX_Translations_Entity_Field_Language",
                table: "Translations",
                columns: new[] { "EntityName", "EntityID", "FieldName", "LanguageCode" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its key and indexes, so no separate DropIndex calls
            // are needed.
            migrationBuilder.DropTable(
                name: "Translations");
        }
    }
}
