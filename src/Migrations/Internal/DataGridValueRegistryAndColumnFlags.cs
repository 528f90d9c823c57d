using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    public partial class DataGridValueRegistryAndColumnFlags : Migration
    {
    }
}
