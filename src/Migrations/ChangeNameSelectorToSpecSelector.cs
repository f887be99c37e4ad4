/*
 * Renames Selector to SpecSelector in schema Spc, and back in Down.
 */
namespace VallaLio.Business.Spec.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ChangeNameSelectorToSpecSelector : DbMigration
    {
        public override void Up()
        {
            RenameTable("Spc.Selector", "SpecSelector");
        }
        
        public override void Down() 
        {
            // The new name is bare, so the table stays in Spc.
            RenameTable("Spc.SpecSelector", "Selector");
        }
    }
}
