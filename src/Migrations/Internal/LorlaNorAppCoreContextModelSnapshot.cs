using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using global::LorlaNor.Data;
using LorlaNor.Data.Base;
using global::LorlaNor.Data.Migrations.Internal;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    partial class LorlaNorAppCoreContextModelSnapshot : ModelSnapshot
    {
    }
}
