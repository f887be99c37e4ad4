/*
 * Holds one named attribute value of a specification template. SpecTemplateId is the foreign key
 * behind the SpecTemplate navigation, and Deleted is an optional timestamp next to the required
 * Date.
 */
using System;

namespace VallaLio.Business.Spec.Domain.SpecContext
{
    public class SpecificationAttribute
    {
        public int Id { get; set; }
        public DateTimeOffset Date { get; set; }
        public int SpecTemplateId { get; set; }
        public virtual SpecificationTemplate SpecTemplate { get; set; }
        public DateTimeOffset? Deleted { get; set; }
        public string Attribute { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }
}
