using LorlaNor.Core.Entities;

namespace EntityModel.CheckList
{
    /// <summary>
    /// A record that was sent from a source to a target (table CheckLists); ChecklistConfiguration
    /// sets its key and the default of CreatedAt.
    /// </summary>
    public class CheckList : IEntity
    {
        public int ChecklistID { get; set; }
        public int ProjectID { get; set; }
        public int ProjectMethodID { get; set; }
        public int SourceID { get; set; }
        public int TargetID { get; set; }
        public int SourceProjectMethodBindingId { get; set; }
        public int TargetProjectMethodBindingId { get; set; }
        public string? UniqueID { get; set; }
        public string? CheckValue { get; set; }
        public string? ModelType { get; set; }
        public bool IsHook { get; set; }
        public bool OffSystemTransfer { get; set; }
        public bool ResendState { get; set; }
        public DateTime? ResendDate { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public int? CreateUserID { get; set; }
        public int? UpdateUserID { get; set; }
    }
}
