/*
 * A titled Markdown text stored under a ModuleKey, with the IEntity audit stamps.
 */
using LorlaNor.Core.Entities;

namespace EntityModel.Internal
{
    /// <summary>
    /// The description of a module; mapped by ModuleDescriptionConfiguration (table
    /// ModuleDescriptions).
    /// </summary>
    public class ModuleDescription : IEntity
    {
        public int ModuleDescriptionID { get; set; }
        /// <summary>
        /// The null! initializer only silences the compiler, so a new instance holds null here
        /// until ModuleKey is set; the same holds for Title.
        /// </summary>
        public string ModuleKey { get; set; } = null!;
        public string Title { get; set; } = null!;
        public string? ContentMarkdown { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public int? CreateUserID { get; set; }
        public int? UpdateUserID { get; set; }
    }
}
