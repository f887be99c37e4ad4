// Stand-in for the outside NLayer framework's context base, which this repository does not hold:
// SpecContext derives from it and calls only DbContext's own members.
using System.Data.Entity;

namespace VallaLio.Seed.NLayer.Data.EntityFramework
{
    public abstract class EfContextBase : DbContext
    {
    }
}
