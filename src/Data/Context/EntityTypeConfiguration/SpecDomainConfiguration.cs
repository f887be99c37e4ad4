/*
 * Maps the many-to-many link between specification domains and templates to a join table in place
 * of default names.
 */
using VallaLio.Business.Spec.Domain.SpecContext;
using System.Data.Entity.ModelConfiguration;

namespace VallaLio.Business.Spec.Data.Context.EntityTypeConfiguration
{
    public class SpecDomainConfiguration : EntityTypeConfiguration<SpecificationDomain>
    {
        public SpecDomainConfiguration()
        {
            HasMany(s => s.SpecTemplates)
                .WithMany(c => c.SpecDomains)
                .Map(cs =>
                {
                    // The left key holds the domain's id and the right key the template's.
                    cs.MapLeftKey("SpecDomain_Id");
                    cs.MapRightKey("SpecTemplate_Id");
                    cs.ToTable("SpecDomainTemplate");
                });
        }
    }
}
