namespace LorlaNor.Core.Entities
{
    /// <summary>
    /// An entity with audit stamps, which the repositories fill on Add and Update.
    /// </summary>
    public interface IEntity
    {
        DateTime CreatedAt { get; set; }
        DateTime? UpdatedAt { get; set; }
        int? CreateUserID { get; set; }
        int? UpdateUserID { get; set; }
    }
}
