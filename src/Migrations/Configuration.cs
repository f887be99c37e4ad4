/*
 * Migrations settings for SpecContext: only explicit migration classes change the schema, commands
 * may run up to 300 seconds, and Seed delegates to SpecContextCoreInitializer.
 */
using VallaLio.Business.Spec.Data.Context;
using System.Data.Entity.Migrations;
using System.Data.Entity;
using VallaLio.Seed.NLayer.Data;

namespace VallaLio.Business.Spec.Migrations
{

    public sealed class Configuration : DbMigrationsConfiguration<SpecContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
            CommandTimeout = 300;
        }

        protected override void Seed(SpecContext context)
        {
            base.Seed(context);
            SpecContextCoreInitializer.Seed(context);
        }
    }
}
