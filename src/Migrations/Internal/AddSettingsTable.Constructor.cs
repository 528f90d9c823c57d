/*
 * Marks AddSettingsTable as an EF Core migration for InternalContextBase, identified by its
 * migration id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260628101803_AddSettingsTable")]
    public partial class AddSettingsTable : Migration
    {
        /// <summary>
        /// EF Core creates migration instances through this public parameterless constructor.
        /// </summary>
        public AddSettingsTable()
        {
        }
    }
}
