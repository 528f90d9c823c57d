/*
 * Holds one logged operation on a checklist record. It repeats CheckList's identifying fields
 * (project, method, source, target, both bindings, UniqueID, CheckValue, ModelType) and adds the
 * operation kind, a Description, the source and target payloads as JSON text, a referral link,
 * IsCallback and a ResendCount. It also carries the audit stamps that IEntity declares.
 */
using LorlaNor.Core.Domain.Internal.Enums;
using LorlaNor.Core.Entities;

namespace EntityModel.CheckList
{
    /// <summary>
    /// One operation on a checklist record (table CheckListLogs).
    /// </summary>
    public class CheckListLog : IEntity
    {
        public int CheckListLogID { get; set; }
        public int ProjectID { get; set; }
        public int ProjectMethodID { get; set; }
        public int SourceID { get; set; }
        public int TargetID { get; set; }
        public int SourceProjectMethodBindingId { get; set; }
        public int TargetProjectMethodBindingId { get; set; }
        /// <summary>
        /// OperationType is a byte enum with Insert = 1, Update = 2 and Delete = 3, so the default
        /// value 0 matches none of its members.
        /// </summary>
        public OperationType OperationType { get; set; }
        public string? UniqueID { get; set; }
        public string? CheckValue { get; set; }
        public string? ModelType { get; set; }
        public string? Description { get; set; }
        public string? SourceJson { get; set; }
        public string? TargetJson { get; set; }
        public string? SourceReferralLink { get; set; }
        public bool IsHook { get; set; }
        public bool IsCallback { get; set; }
        public bool ResendState { get; set; }
        public int ResendCount { get; set; }
        public DateTime? ResendDate { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public int? CreateUserID { get; set; }
        public int? UpdateUserID { get; set; }
    }
}
