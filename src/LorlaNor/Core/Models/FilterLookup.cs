namespace LorlaNor.Core.Models
{
    /// <summary>
    /// The distinct values of one field over all filtered rows.
    /// </summary>
    public class FilterLookup
    {
        public string FieldName { get; set; } = null!;
        public List<object> Values { get; set; } = new();
    }
}
