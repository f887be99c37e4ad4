/*
 * Defines the Entity Framework context for the specification model: the DbSet properties expose
 * its entities, and OnModelCreating adjusts conventions, sets the schema and registers the two
 * entity configurations before the base class applies its own setup.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using VallaLio.Seed.NLayer.Data.EntityFramework;
using System.Collections.Generic;
using VallaLio.Seed.NLayer.Data;
using VallaLio.Business.Spec.Domain.SpecContext;
using VallaLio.Business.Spec.Data.Context.EntityTypeConfiguration;

namespace VallaLio.Business.Spec.Data.Context
{
    public class SpecContext : EfContextBase
    {
        public DbSet<SpecificationDomain> SpecDomain { get; set; }
        public DbSet<SpecificationTemplate> SpecTemplate { get; set; }
        public DbSet<SpecificationAttribute> SpecAttribute { get; set; }
        public DbSet<SpecificationInstance> SpecInstance { get; set; }
        public DbSet<SpecificationInstanceAttributeValue> SpecInstanceAttributeValue { get; set; }

        public DbSet<SpecificationSelector> Selector { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Removing these conventions keeps table names unpluralized and stops one-to-many
            // relationships from cascading deletes by default.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();

            // Tables without an explicit schema go to Spc, which is why the migrations address
            // names such as Spc.SpecInstance.
            modelBuilder.HasDefaultSchema("Spc");

            modelBuilder.Configurations.Add(new SpecDomainConfiguration());
            modelBuilder.Configurations.Add(new SpecInstanceConfiguration());

            base.OnModelCreating(modelBuilder);
        }

    }
}
