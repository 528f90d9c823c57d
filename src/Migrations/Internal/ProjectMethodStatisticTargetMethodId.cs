/*
 * Links each statistic row to a target method in SourceMethods. Up runs its steps in order: clear
 * the table, add the column, add two indexes, then add the foreign key. Down undoes them in
 * reverse order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    /// <summary>
    /// ProjectMethodStatistic tablosuna TargetMethodID kolonu eklenir.
    /// Eski tüm istatistik satırları temizlenir.
    /// </summary>
    public partial class ProjectMethodStatisticTargetMethodId : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This must run before the column is added. Any surviving row would get the default 0
            // and would then have to satisfy the foreign key added below.
            migrationBuilder.Sql("DELETE FROM \"ProjectMethodStatistic\";");

            migrationBuilder.AddColumn<int>(
                name: "TargetMethodID",
                table: "ProjectMethodStatistic",
                type: "integer",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodStatistic_ProjectMethod_TargetMethod",
                table: "ProjectMethodStatistic",
                columns: new[] { "ProjectMethodID", "TargetMethodID" });

            migrationBuilder.CreateIndex(
                name: "IX_ProjectMethodStatistic_TargetMethodID",
                table: "ProjectMethodStatistic",
                column: "TargetMethodID");

            // Restrict means a SourceMethods row cannot be deleted while statistic rows still
            // point at it.
            migrationBuilder.AddForeignKey(
                name: "FK_ProjectMethodStatistic_SourceMethods_TargetMethodID",
                table: "ProjectMethodStatistic",
                column: "TargetMethodID",
                principalTable: "SourceMethods",
                principalColumn: "SourceMethodID",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key goes first and the column last, since both the key and the indexes depend on
            // the column. The rows deleted in Up are not restored.
            migrationBuilder.DropForeignKey(
                name: "FK_ProjectMethodStatistic_SourceMethods_TargetMethodID",
                table: "ProjectMethodStatistic");

            migrationBuilder.DropIndex(
                name: "IX_ProjectMethodStatistic_ProjectMethod_TargetMethod",
                table: "ProjectMethodStatistic");

            migrationBuilder.DropIndex(
                name: "IX_ProjectMethodStatistic_TargetMethodID",
                table: "ProjectMethodStatistic");

            migrationBuilder.DropColumn(
                name: "TargetMethodID",
                table: "ProjectMethodStatistic");
        }
    }
}
