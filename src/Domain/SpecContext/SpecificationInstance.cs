/*
 * A specification instance that may come from a template and may carry a tenant and a company id.
 * It can also point to two other instances as operands, which lets instances nest into a tree.
 */
using System;
using System.Collections.Generic;

namespace VallaLio.Business.Spec.Domain.SpecContext
{
    public class SpecificationInstance
    {
        public int Id { get; set; }
        public DateTimeOffset Modified { get; set; }
        public bool? Symbolic { get; set; }
        public string Specific { get; set; }
        public int? SpecTemplateId { get; set; }
        public virtual SpecificationTemplate SpecTemplate { get; set; }
        public int? TenantID { get; set; }
        public int? CompanyID { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Each nullable operand key backs its own navigation and its own inverse collection.
        /// Change tracking adds an instance to its left operand's SpecInstancesLeft and never to
        /// SpecInstancesRight.
        /// </summary>
        public int? LeftOperator { get; set; }
        public virtual SpecificationInstance SpecInstanceLeft { get; set; }
        public virtual ICollection<SpecificationInstance> SpecInstancesLeft { get; set; }

        public int? RightOperator { get; set; }
        public virtual SpecificationInstance SpecInstanceRight { get; set; }
        public virtual ICollection<SpecificationInstance> SpecInstancesRight { get; set; }
    }
}
