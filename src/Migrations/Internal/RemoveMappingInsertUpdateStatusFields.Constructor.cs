/*
 * Gives this EF Core migration class an explicit public constructor that takes no arguments and
 * does nothing.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

public partial class RemoveMappingInsertUpdateStatusFields : Migration
{
    /// <summary>
    /// The body is empty, so only the base Migration constructor runs.
    /// </summary>
    public RemoveMappingInsertUpdateStatusFields()
    {
    }
}
