/*
 * Turns a Mongo document into a target value by passing it unchanged to the mapper given at
 * construction, which holds no other state.
 */
using LorlaNor.Core.Infrastructure.Mongo.Abstractions;

namespace LorlaNor.Data.Mongo.Pipelines
{
    public sealed class MongoToTargetPipeline<TMongo, TTarget>
    {
        private readonly IMongoToTargetMapper<TMongo, TTarget> _mapper;

        public MongoToTargetPipeline(IMongoToTargetMapper<TMongo, TTarget> mapper)
        {
            _mapper = mapper;
        }

        public TTarget Execute(TMongo mongo) =>
            _mapper.Map(mongo);
    }
}
