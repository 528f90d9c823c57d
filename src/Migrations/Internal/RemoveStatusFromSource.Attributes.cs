using LorlaNor.Data.Internal;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

/// <inheritdoc />
[DbContext(typeof(InternalContextBase))]
[Migration("20260610130000_RemoveStatusFromSource")]
public partial class RemoveStatusFromSource : Migration
{
}
