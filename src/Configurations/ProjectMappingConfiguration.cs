/*
 * Configures ProjectMapping with at most one row per pair of ProjectMethodID and MappingKey, and a
 * foreign key to ProjectMethod whose deletion is blocked while mappings refer to it.
 */
using EntityModel.Internal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace LorlaNor.Data.Configurations;

public sealed class ProjectMappingConfiguration : IEntityTypeConfiguration<ProjectMapping>
{
    public void Configure(EntityTypeBuilder<ProjectMapping> e)
    {
        // The same MappingKey may repeat under different ProjectMethodID values, just not within
        // one.
        e.HasIndex(x => new { x.ProjectMethodID, x.MappingKey })
         .IsUnique()
         .HasDatabaseName("IX_ProjectMappings_ProjectMethodID_MappingKey");
        e.HasOne(x => x.ProjectMethod)
            .WithMany()
            .HasForeignKey(x => x.ProjectMethodID)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
