/*
 * Settings of one project method: its name and type, integer codes for entity, flow and sync type,
 * two grouping flags, manual-trigger counters and limits, and the parallelism and run mode of the
 * source and target sides, plus the IEntity audit stamps.
 */
using LorlaNor.Core.Entities;

namespace EntityModel.Internal
{
    /// <summary>
    /// A method of a project (table ProjectMethods).
    /// </summary>
    public class ProjectMethod : IEntity
    {
        public int ProjectMethodID { get; set; }
        public int ProjectID { get; set; }
        public string? ProjectMethodName { get; set; }
        public int? ProjectMethodTypeID { get; set; }
        /// <summary>
        /// EntityType and FlowType are non-nullable ints that default to 0, while
        /// ProjectMethodTypeID and SyncType may be null.
        /// </summary>
        public int EntityType { get; set; }
        public int FlowType { get; set; }
        public int? SyncType { get; set; }
        public string? HookKey { get; set; }
        public bool CanBeAddedToTheGroupOnce { get; set; }
        public bool CanBelongToOnlyOneMethodGroup { get; set; }
        public bool ControlCondition { get; set; }
        /// <summary>
        /// These manual-trigger values are only stored here; nothing in this class compares the
        /// count with the limits.
        /// </summary>
        public DateTime? LastManuallyTriggeredDate { get; set; }
        public int ManuallyMaxTriggerDailyLimit { get; set; }
        public int ManuallyTriggerLimitSecond { get; set; }
        public int ManuallyTriggeredCount { get; set; }
        public int SourceMaxDegreeOfParallelism { get; set; }
        public int SourceRunMode { get; set; }
        public int TargetMaxDegreeOfParallelism { get; set; }
        public int TargetRunMode { get; set; }
        public Guid? GlobalID { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public int? CreateUserID { get; set; }
        public int? UpdateUserID { get; set; }
    }
}
