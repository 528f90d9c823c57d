using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

/// <inheritdoc />
[DbContext(typeof(InternalContextBase))]
[Migration("20260716154817_AddRowNumberToSystemSettingGroup")]
public partial class AddRowNumberToSystemSettingGroup : Migration {
}
