namespace LorlaNor.Data.Migrations.Internal;

using Microsoft.EntityFrameworkCore.Migrations;

/// <summary>
/// Re-applies the notify_on_data_change() function and its triggers.
/// </summary>
/// <seealso cref="Microsoft.EntityFrameworkCore.Migrations.Migration" />
[Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(InternalContextBase))]
[Microsoft.EntityFrameworkCore.Migrations.Migration("20260706031140_RestoreNotifyOnDataChangeFunction")]
public partial class RestoreNotifyOnDataChangeFunction : Migration
{
}
