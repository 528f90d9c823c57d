namespace LorlaNor.Core.Infrastructure
{
    /// <summary>
    /// Indexes the column of a dynamic table; the name defaults to IX_{table}_{column}.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IndexAttribute : Attribute
    {
        public bool IsUnique { get; set; }
        public string? Name { get; set; }
    }
}
