using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace LorlaNor.Data.Migrations.Internal
{
    public partial class InternInitial : Migration
    {
    }
}
