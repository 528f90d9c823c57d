/*
 * One field mapping within a project method: the source and target model, alias and type names, an
 * optional mode, condition and description, a GlobalID and the IEntity audit stamps.
 * ParentMappingID and ParentFieldName are nullable, so a mapping may stand without a parent.
 */
using LorlaNor.Core.Entities;

namespace EntityModel.Internal
{
    /// <summary>
    /// A mapping of a project method (table ProjectMappings); ProjectMappingConfiguration sets its
    /// keys.
    /// </summary>
    public class ProjectMapping : IEntity
    {
        public int ProjectMappingID { get; set; }
        public int ProjectID { get; set; }
        public int ProjectMethodID { get; set; }
        /// <summary>
        /// Navigation to the ProjectMethod whose key is ProjectMethodID; the property is not
        /// virtual, so it stays null unless the query loads it, for example with Include.
        /// </summary>
        public ProjectMethod? ProjectMethod { get; set; }
        public int? ParentMappingID { get; set; }
        public string? ParentFieldName { get; set; }
        public string? MappingKey { get; set; }
        public string? MappingMode { get; set; }
        public string? Condition { get; set; }
        public string? Description { get; set; }
        public string? SourceAlias { get; set; }
        public string? SourceFieldName { get; set; }
        public string? SourceModel { get; set; }
        public string? SourceType { get; set; }
        public string? TargetAlias { get; set; }
        public string? TargetModel { get; set; }
        public string? TargetType { get; set; }
        public Guid? GlobalID { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public int? CreateUserID { get; set; }
        public int? UpdateUserID { get; set; }
    }
}
