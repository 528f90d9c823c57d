using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using LorlaNor.Data.Internal;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260707111205_AddSectionKeyToSystemSettingSection")]
    /// <inheritdoc />
    public partial class AddSectionKeyToSystemSettingSection : Migration
    {
    }
}
