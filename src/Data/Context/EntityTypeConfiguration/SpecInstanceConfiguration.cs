/*
 * Maps two optional self-references on specification instances, so an instance can point at
 * another instance through LeftOperator and RightOperator.
 */
using VallaLio.Business.Spec.Domain.SpecContext;
using System.Data.Entity.ModelConfiguration;

namespace VallaLio.Business.Spec.Data.Context.EntityTypeConfiguration
{
    public class SpecInstanceConfiguration : EntityTypeConfiguration<SpecificationInstance>
    {
        public SpecInstanceConfiguration()
        {
            Property(c => c.LeftOperator).IsOptional();
            // A referenced instance gathers every instance pointing at it through LeftOperator in
            // SpecInstancesLeft; a null LeftOperator means no reference.
            HasMany(c => c.SpecInstancesLeft).WithOptional(c => c.SpecInstanceLeft).HasForeignKey(c => c.LeftOperator);

            Property(c => c.RightOperator).IsOptional();
            HasMany(c => c.SpecInstancesRight).WithOptional(c => c.SpecInstanceRight).HasForeignKey(c => c.RightOperator);

        }
    }
}
