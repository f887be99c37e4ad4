// Stand-in for the outside NLayer framework's migrating initializer, which this repository does not
// hold: SpecMigration derives from it, and EF's MigrateDatabaseToLatestVersion does the work.
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace VallaLio.Seed.NLayer.Data.EntityFramework
{
    public class EfMigrateDatabaseToLatestVersion<TContext, TMigrationsConfiguration>
        : MigrateDatabaseToLatestVersion<TContext, TMigrationsConfiguration>
        where TContext : DbContext
        where TMigrationsConfiguration : DbMigrationsConfiguration<TContext>, new()
    {
    }
}
