namespace LorlaNor.Core.Infrastructure.Mongo.Abstractions
{
    /// <summary>
    /// Maps a Mongo document onto the target's model.
    /// </summary>
    public interface IMongoToTargetMapper<TMongo, TTarget>
    {
        TTarget Map(TMongo mongo);
    }
}
