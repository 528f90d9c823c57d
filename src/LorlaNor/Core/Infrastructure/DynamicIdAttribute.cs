namespace LorlaNor.Core.Infrastructure
{
    /// <summary>
    /// Makes the column of a dynamic table its serial primary key, left out of inserts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DynamicIdAttribute : Attribute
    {
    }
}
