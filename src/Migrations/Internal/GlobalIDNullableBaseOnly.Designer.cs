using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorlaNor.Data.Contexts;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260703094550_GlobalIDNullableBaseOnly")]
    public partial class GlobalIDNullableBaseOnly : Migration
    {
    }
}
