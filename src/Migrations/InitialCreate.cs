/*
 * Builds the "Spc" schema for domains, templates, attributes, selectors and instances, and tears
 * it down again. Up creates seven tables, each with an identity Id except the link table, and then
 * adds foreign keys and an index on each foreign-key column. Down undoes Up in three passes: first
 * foreign keys, then indexes, then tables. Any table or relation added to Up needs a matching drop
 * in Down, or rolling back this migration leaves schema behind.
 */
namespace VallaLio.Business.Spec.Migrations {
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate : DbMigration {
        public override void Up() {
            // Each selector must point at exactly one SpecDomain through the required
            // SpecDomainId, which is indexed for lookups by domain.
            CreateTable(
                "Spc.Selector",
                c => new {
                    Id = c.Int(nullable: false, identity: true),
                    Modified = c.DateTimeOffset(nullable: false, precision: 7),
                    SpecDomainId = c.Int(nullable: false),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Spc.SpecDomain", t => t.SpecDomainId)
                .Index(t => t.SpecDomainId);
            
            // Only Id and Modified are required; Deleted is a nullable timestamp, and the text
            // columns accept null.
            CreateTable(
                "Spc.SpecDomain",
                c => new {
                    Id = c.Int(nullable: false, identity: true),
                    Domain = c.String(),
                    Model = c.String(),
                    Entity = c.String(),
                    Record = c.String(),
                    Modified = c.DateTimeOffset(nullable: false, precision: 7),
                    Deleted = c.DateTimeOffset(precision: 7),
                    Description = c.String(),
                })
                .PrimaryKey(t => t.Id);
            
            // Same column set as SpecDomain plus the Specific text column.
            CreateTable(
                "Spc.SpecTemplate",
                c => new {
                    Id = c.Int(nullable: false, identity: true),
                    Domain = c.String(),
                    Model = c.String(),
                    Entity = c.String(),
                    Record = c.String(),
                    Specific = c.String(),
                    Modified = c.DateTimeOffset(nullable: false, precision: 7),
                    Deleted = c.DateTimeOffset(precision: 7),
                    Description = c.String(),
                })
                .PrimaryKey(t => t.Id);
            
            // SpecTemplateId is required, and since cascadeDelete is left at its default of false,
            // deleting a template that still has attribute rows is refused by the database.
            CreateTable(
                "Spc.SpecAttribute",
                c => new {
                    Id = c.Int(nullable: false, identity: true),
                    Date = c.DateTimeOffset(nullable: false, precision: 7),
                    SpecTemplateId = c.Int(nullable: false),
                    Deleted = c.DateTimeOffset(precision: 7),
                    Attribute = c.String(),
                    Value = c.String(),
                    Description = c.String(),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Spc.SpecTemplate", t => t.SpecTemplateId)
                .Index(t => t.SpecTemplateId);
            
            // SpecTemplateId and SelectorId are nullable, so an instance can exist with neither
            // link. TenantID and CompanyID are plain nullable integers with no foreign key or
            // index. IsActive must be set, while Symbolic may be null.
            CreateTable(
                "Spc.SpecInstance",
                c => new {
                    Id = c.Int(nullable: false, identity: true),
                    Modified = c.DateTimeOffset(nullable: false, precision: 7),
                    Symbolic = c.Boolean(),
                    Specific = c.String(),
                    SpecTemplateId = c.Int(),
                    TenantID = c.Int(),
                    CompanyID = c.Int(),
                    SelectorId = c.Int(),
                    IsActive = c.Boolean(nullable: false),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Spc.Selector", t => t.SelectorId)
                .ForeignKey("Spc.SpecTemplate", t => t.SpecTemplateId)
                .Index(t => t.SpecTemplateId)
                .Index(t => t.SelectorId);
            
            // Values are keyed by the free-text AttributeKey rather than by a foreign key to
            // SpecAttribute; only the owning instance is enforced.
            CreateTable(
                "Spc.SpecInstanceAttributeValue",
                c => new {
                    Id = c.Int(nullable: false, identity: true),
                    AttributeKey = c.String(),
                    Value = c.String(),
                    SpecInstanceId = c.Int(nullable: false),
                })
                .PrimaryKey(t => t.Id)
                .ForeignKey("Spc.SpecInstance", t => t.SpecInstanceId)
                .Index(t => t.SpecInstanceId);
            
            // Many-to-many link whose composite key allows each domain/template pair once, e.g.
            // (1, 2) cannot be inserted twice. Both keys cascade, so deleting domain 1 also
            // removes every link row naming it, without touching the templates.
            CreateTable(
                "Spc.SpecDomainTemplate",
                c => new {
                    SpecDomain_Id = c.Int(nullable: false),
                    SpecTemplate_Id = c.Int(nullable: false),
                })
                .PrimaryKey(t => new { t.SpecDomain_Id, t.SpecTemplate_Id })
                .ForeignKey("Spc.SpecDomain", t => t.SpecDomain_Id, cascadeDelete: true)
                .ForeignKey("Spc.SpecTemplate", t => t.SpecTemplate_Id, cascadeDelete: true)
                .Index(t => t.SpecDomain_Id)
                .Index(t => t.SpecTemplate_Id);
            
        }
        
        /// <summary>
        /// The drops here name the same tables and columns that Up created, so renaming anything in
        /// Up means renaming it here too.
        /// </summary>
        public override void Down() {
            // All foreign keys go first because SQL Server refuses to drop a table that a
            // remaining constraint still references.
            DropForeignKey("Spc.SpecDomainTemplate", "SpecTemplate_Id", "Spc.SpecTemplate");
            DropForeignKey("Spc.SpecDomainTemplate", "SpecDomain_Id", "Spc.SpecDomain");
            DropForeignKey("Spc.SpecInstance", "SpecTemplateId", "Spc.SpecTemplate");
            DropForeignKey("Spc.SpecInstanceAttributeValue", "SpecInstanceId", "Spc.SpecInstance");
            DropForeignKey("Spc.SpecInstance", "SelectorId", "Spc.Selector");
            DropForeignKey("Spc.SpecAttribute", "SpecTemplateId", "Spc.SpecTemplate");
            DropForeignKey("Spc.Selector", "SpecDomainId", "Spc.SpecDomain");
            DropIndex("Spc.SpecDomainTemplate", new[] { "SpecTemplate_Id" });
            DropIndex("Spc.SpecDomainTemplate", new[] { "SpecDomain_Id" });
            DropIndex("Spc.SpecInstanceAttributeValue", new[] { "SpecInstanceId" });
            DropIndex("Spc.SpecInstance", new[] { "SelectorId" });
            DropIndex("Spc.SpecInstance", new[] { "SpecTemplateId" });
            DropIndex("Spc.SpecAttribute", new[] { "SpecTemplateId" });
            DropIndex("Spc.Selector", new[] { "SpecDomainId" });
            // Tables go in the reverse of their creation order in Up; with every constraint
            // already dropped, no reference blocks any of these drops.
            DropTable("Spc.SpecDomainTemplate");
            DropTable("Spc.SpecInstanceAttributeValue");
            DropTable("Spc.SpecInstance");
            DropTable("Spc.SpecAttribute");
            DropTable("Spc.SpecTemplate");
            DropTable("Spc.SpecDomain");
            DropTable("Spc.Selector");
        }
    }
}
