/*
 * An EF Core context over four entity sets: settings, module descriptions, project mappings and
 * project methods. OnModelCreating applies three configuration classes, and ProjectMethod gets no
 * configuration of its own here.
 */
using EntityModel.Internal;
using LorlaNor.Data.Configurations;
using Microsoft.EntityFrameworkCore;

namespace LorlaNor.Data
{
    public class InternalContextBase : DbContext
    {
        public DbSet<Setting> Settings { get; set; }
        public DbSet<ModuleDescription> ModuleDescriptions { get; set; }
        public DbSet<ProjectMapping> ProjectMappings { get; set; }
        public DbSet<ProjectMethod> ProjectMethods { get; set; }

        public InternalContextBase(DbContextOptions<InternalContextBase> options) : base(options)
        {

        }

        /// <summary>
        /// EF builds and caches the model once per context type, so these configurations do not run
        /// again for each context instance.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new ModuleDescriptionConfiguration());
            modelBuilder.ApplyConfiguration(new ProjectMappingConfiguration());
            modelBuilder.ApplyConfiguration(new SettingConfiguration());
        }
    }
}
