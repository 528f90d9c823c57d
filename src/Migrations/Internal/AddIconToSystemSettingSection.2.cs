using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal;

public partial class AddIconToSystemSettingSection : Migration
{
    /// <summary>
    /// EF Core creates migrations by reflection, so keep this parameterless.
    /// </summary>
    public AddIconToSystemSettingSection()
    {
    }
}
