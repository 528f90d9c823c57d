using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    /// <inheritdoc />
    public partial class AddUniqueIndexesForOrchestrationKeys : Migration
    {
    }
}
