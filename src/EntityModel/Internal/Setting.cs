/*
 * A string Value kept under a GroupKey and Key pair, with the IEntity audit stamps; Value may be
 * null, while both keys are declared non-null.
 */
using LorlaNor.Core.Entities;

namespace EntityModel.Internal
{
    /// <summary>
    /// One setting; mapped by SettingConfiguration (table Settings).
    /// </summary>
    public class Setting : IEntity
    {
        public int SettingID { get; set; }
        public string GroupKey { get; set; } = null!;
        public string Key { get; set; } = null!;
        public string? Value { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public int? CreateUserID { get; set; }
        public int? UpdateUserID { get; set; }
    }
}
