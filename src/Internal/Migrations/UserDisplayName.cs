/*
 * Declares an Entity Framework Core migration class with only an empty constructor.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace LorlaNor.Data.Internal.Migrations {
    public partial class UserDisplayName : Migration {
        /// <summary>
        /// Takes no arguments and adds no setup beyond the base Migration constructor.
        /// </summary>
        public UserDisplayName() { }
    }
}
