/*
 * DbContext base whose queries return untracked entities by default, so loaded objects are not
 * saved automatically.
 */
using Microsoft.EntityFrameworkCore;

namespace LorlaNor.Data.Contexts;

public class DynamicEntityContextBase : DbContext
{
    public DynamicEntityContextBase(DbContextOptions<DynamicEntityContextBase> options)
        : base(options)
    {
        ChangeTracker.QueryTrackingBehavior = QueryTrackingBehavior.NoTracking;
    }
}
