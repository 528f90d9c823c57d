/*
 * Maps the Setting entity to the Settings table for Entity Framework Core, fixing its key, column
 * names, length limits, GroupKey default and a unique index over group and key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using EntityModel.Internal;

namespace LorlaNor.Data.Configurations;

/// <summary>
/// مدل بهینهٔ جدول تنظیمات.
/// ایندکس یکتا: (GroupKey, Key). برای تنظیمات بدون گروه از GroupKey = "General" استفاده شود.
/// </summary>
public sealed class SettingConfiguration : IEntityTypeConfiguration<Setting>
{
    /// <summary>
    /// EF Core calls this while building the model, so any change here alters the schema and needs
    /// a new migration.
    /// </summary>
    public void Configure(EntityTypeBuilder<Setting> e)
    {
        e.ToTable("Settings");

        e.HasKey(x => x.SettingID);

        e.Property(x => x.SettingID)
            .HasColumnName("SettingID");

        e.Property(x => x.GroupKey)
            .HasColumnName("GroupKey")
            .HasMaxLength(100)
            .IsRequired()
            .HasDefaultValue("General");

        e.Property(x => x.Key)
            .HasColumnName("Key")
            .HasMaxLength(100)
            .IsRequired();

        // No length limit is set, so the provider's unbounded text type is used.
        e.Property(x => x.Value)
            .HasColumnName("Value");

        // Saving a second row with the same Key in the same group fails with a database error.
        e.HasIndex(x => new { x.GroupKey, x.Key })
            .IsUnique()
            .HasDatabaseName("IX_Settings_GroupKey_Key");
    }
}
