/*
 * Builds a Mongo document by passing a source value and an existing document, untouched, to the
 * mapper given at construction, which decides how they combine.
 */
using LorlaNor.Core.Infrastructure.Mongo.Abstractions;

namespace LorlaNor.Data.Mongo.Pipelines
{
    public sealed class SourceToMongoPipeline<TSource, TMongo>
    {
        private readonly ISourceToMongoMapper<TSource, TMongo> _mapper;

        public SourceToMongoPipeline(ISourceToMongoMapper<TSource, TMongo> mapper)
        {
            _mapper = mapper;
        }
        public TMongo Execute(TSource source, TMongo existing) =>
            _mapper.Map(source, existing);
    }
}
