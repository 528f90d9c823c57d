namespace LorlaNor.Core.Infrastructure.Mongo.Abstractions
{
    /// <summary>
    /// Maps a source record onto its Mongo document; existing is the stored document, if any.
    /// </summary>
    public interface ISourceToMongoMapper<TSource, TMongo>
    {
        TMongo Map(TSource source, TMongo existing);
    }
}
