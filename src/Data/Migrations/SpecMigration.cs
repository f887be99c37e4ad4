/*
 * Declares no members; it only closes the generic base over SpecContext and the Configuration
 * class whose migrations and Seed apply.
 */
using VallaLio.Business.Spec.Data.Context;
using VallaLio.Business.Spec.Migrations;
using VallaLio.Seed.NLayer.Data.EntityFramework;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;

namespace VallaLio.Business.Spec.Data.Migrations
{
    public class SpecMigration : EfMigrateDatabaseToLatestVersion<SpecContext, Configuration>
    {
    }

}
