/*
 * Stores one key-and-value pair for a specification instance, which it reaches through the
 * required SpecInstanceId foreign key.
 */
namespace VallaLio.Business.Spec.Domain.SpecContext
{
    public class SpecificationInstanceAttributeValue
    {
        public int Id { get; set; }
        public string AttributeKey { get; set; }
        public string Value { get; set; }
        public int SpecInstanceId { get; set; }
        public virtual SpecificationInstance SpecInstance { get; set; }
    }
}
