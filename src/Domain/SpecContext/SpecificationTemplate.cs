/*
 * Describes a template by the same strings as a domain, plus Specific. SpecDomains is the inverse
 * of SpecificationDomain.SpecTemplates, so a template put in a domain's collection lists that
 * domain here.
 */
using System;
using System.Collections.Generic;

namespace VallaLio.Business.Spec.Domain.SpecContext
{
    public class SpecificationTemplate
    {
        public int Id { get; set; }
        public string Domain { get; set; }
        public string Model { get; set; }
        public string Entity { get; set; }
        public string Record { get; set; }
        public string Specific { get; set; }
        public DateTimeOffset Modified { get; set; }
        public DateTimeOffset? Deleted { get; set; }
        public string Description { get; set; }

        public virtual ICollection<SpecificationDomain> SpecDomains { get; set; }
    }
}
