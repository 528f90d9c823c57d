using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using LorlaNor.Data;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260804120647_AddModuleDescriptions")]
    public partial class AddModuleDescriptions : Migration
    {
    }
}
