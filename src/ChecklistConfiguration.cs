/*
 * Entity Framework Core mapping for CheckList, applied from CheckListContextBase.OnModelCreating:
 * it sets a named primary key on ChecklistID, a database-side default for CreatedAt and the
 * CheckLists table name.
 */
using EntityModel.CheckList;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace LorlaNor.Data
{
    public class ChecklistConfiguration : IEntityTypeConfiguration<CheckList>
    {
        public void Configure(EntityTypeBuilder<CheckList> builder)
        {
            builder.HasKey(x => x.ChecklistID).HasName("PrimaryKey_ChecklistId");
            builder.Property(x => x.CreatedAt).HasDefaultValueSql("CURRENT_TIMESTAMP");

            builder.ToTable("CheckLists");
        }
    }
}
