/*
 * Renames six Spc tables from the Spec prefix to the Specification prefix in one migration; Down
 * restores the old names.
 */
namespace VallaLio.Business.Spec.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ChangeNameSpecToSpecificationInAllSolution : DbMigration
    {
        public override void Up()
        {
            // SpecSelector is the name set by the earlier rename migration, so this step needs it
            // to have run first.
            RenameTable("Spc.SpecSelector", "SpecificationSelector");
            RenameTable("Spc.SpecDomain", "SpecificationDomain");
            RenameTable("Spc.SpecTemplate", "SpecificationTemplate");
            RenameTable("Spc.SpecAttribute", "SpecificationAttribute");
            RenameTable("Spc.SpecInstance", "SpecificationInstance");
            RenameTable("Spc.SpecInstanceAttributeValue", "SpecificationInstanceAttributeValue");
        }
        
        public override void Down()
        {
            // Down runs in the reverse order of Up, mapping each name back, for example
            // SpecificationInstance to SpecInstance.
            RenameTable("Spc.SpecificationInstanceAttributeValue", "SpecInstanceAttributeValue");
            RenameTable("Spc.SpecificationInstance", "SpecInstance");
            RenameTable("Spc.SpecificationAttribute", "SpecAttribute");
            RenameTable("Spc.SpecificationTemplate", "SpecTemplate");
            RenameTable("Spc.SpecificationDomain", "SpecDomain");
            RenameTable("Spc.SpecificationSelector", "SpecSelector");
        }
    }
}
