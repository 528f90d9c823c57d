/*
 * A page of results whose rows, lookups and counts are set once by the constructor; the properties
 * have no setters, and PageCount is stored as given, not derived from TotalCount.
 */
namespace LorlaNor.Core.Models
{
    public class PagedResult<T>
    {
        public PagedResult(List<T> data, List<FilterLookup> lookups, int totalCount, int pageCount)
        {
            Data = data;
            Lookups = lookups;
            TotalCount = totalCount;
            PageCount = pageCount;
        }

        public List<T> Data { get; }
        public List<FilterLookup> Lookups { get; }
        public int TotalCount { get; }
        public int PageCount { get; }
    }
}
