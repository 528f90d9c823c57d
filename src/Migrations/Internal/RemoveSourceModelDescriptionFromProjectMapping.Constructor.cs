/*
 * Declares an EF Core migration tied to InternalContextBase through its DbContext and Migration
 * attributes.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Migrations.Internal
{
    [DbContext(typeof(InternalContextBase))]
    [Migration("20260714151023_RemoveSourceModelDescriptionFromProjectMapping")]
    public partial class RemoveSourceModelDescriptionFromProjectMapping : Migration
    {
        /// <summary>
        /// Empty parameterless constructor, so EF Core can create the migration by reflection.
        /// </summary>
        public RemoveSourceModelDescriptionFromProjectMapping()
        {
        }
    }
}
