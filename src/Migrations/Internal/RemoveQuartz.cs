namespace LorlaNor.Data.Migrations.Internal;

using Microsoft.EntityFrameworkCore.Migrations;

public partial class RemoveQuartz : Migration { }
