using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    public partial class DataGrid : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "DataGridCells");

            migrationBuilder.DropTable(
                name: "DataGridLookups");

            migrationBuilder.DropTable(
                name: "DataGridRows");

            migrationBuilder.DropTable(
                name: "DataGridColumns");

            migrationBuilder.DropTable(
                name: "DataGridSettings");
        }
    }
}
