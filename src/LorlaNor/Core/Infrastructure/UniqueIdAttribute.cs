namespace LorlaNor.Core.Infrastructure
{
    /// <summary>
    /// Puts a unique constraint on the column of a dynamic table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UniqueIdAttribute : Attribute
    {
    }
}
