#pragma warning disable 0619

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using LorlaNor.Data.Models;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260717140926_AddUniqueIndexesForOrchestrationKeys")]
    partial class AddUniqueIndexesForOrchestrationKeys
    {
    }
}
#pragma warning restore 0619
