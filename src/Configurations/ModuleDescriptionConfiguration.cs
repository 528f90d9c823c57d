/*
 * Maps the ModuleDescription entity for EF Core: table and key column names, a required
 * length-limited ModuleKey and Title, and a unique index on ModuleKey so each key is stored at
 * most once.
 */
using EntityModel.Internal;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace LorlaNor.Data.Configurations;

public sealed class ModuleDescriptionConfiguration : IEntityTypeConfiguration<ModuleDescription>
{
    public void Configure(EntityTypeBuilder<ModuleDescription> e)
    {
        e.ToTable("ModuleDescriptions");

        e.HasKey(x => x.ModuleDescriptionID);

        e.Property(x => x.ModuleDescriptionID)
            .HasColumnName("ModuleDescriptionID");


        e.Property(x => x.ModuleKey)
            .HasMaxLength(100)
            .IsRequired();

        e.Property(x => x.Title)
            .HasMaxLength(200)
            .IsRequired();

        // No length or requirement is set here, so the column takes the provider's default mapping
        // for the property type.
        e.Property(x => x.ContentMarkdown);

        // Inserting or updating a row to a ModuleKey already in the table fails in the database.
        e.HasIndex(x => x.ModuleKey)
            .IsUnique()
            .HasDatabaseName("IX_ModuleDescriptions_ModuleKey");
    }
}
