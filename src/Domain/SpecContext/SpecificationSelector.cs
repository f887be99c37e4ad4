/*
 * Links a required specification domain, through SpecDomainId, to an optional instance, through
 * the nullable SpecInstanceId. Its rows live in [Spc].[SpecificationSelector].
 */
using System;

namespace VallaLio.Business.Spec.Domain.SpecContext
{
    public class SpecificationSelector
    {
        public int Id { get; set; }
        public DateTimeOffset Modified { get; set; }
        public int SpecDomainId { get; set; }
        public virtual SpecificationDomain SpecDomain { get; set; }
        public int? SpecInstanceId { get; set; }
        public virtual SpecificationInstance SpecInstance { get; set; }
    }
}
