/*
 * Moves the link between selectors and specification instances from SpecInstance.SelectorId to a
 * new nullable Selector.SpecInstanceId, reversing the foreign key's direction.
 */
namespace VallaLio.Business.Spec.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddSpecInstanceReferenceInSelector : DbMigration
    {
        public override void Up()
        {
            // The old foreign key and index are removed before SelectorId itself, which is dropped
            // only at the end.
            DropForeignKey("Spc.SpecInstance", "SelectorId", "Spc.Selector");
            DropIndex("Spc.SpecInstance", new[] { "SelectorId" });
            AddColumn("Spc.Selector", "SpecInstanceId", c => c.Int());
            CreateIndex("Spc.Selector", "SpecInstanceId");
            AddForeignKey("Spc.Selector", "SpecInstanceId", "Spc.SpecInstance", "Id");
            DropColumn("Spc.SpecInstance", "SelectorId");
        }
        
        public override void Down()
        {
            // Down re-adds SelectorId first and restores its index and key only after the new
            // column is removed.
            AddColumn("Spc.SpecInstance", "SelectorId", c => c.Int());
            DropForeignKey("Spc.Selector", "SpecInstanceId", "Spc.SpecInstance");
            DropIndex("Spc.Selector", new[] { "SpecInstanceId" });
            DropColumn("Spc.Selector", "SpecInstanceId");
            CreateIndex("Spc.SpecInstance", "SelectorId");
            AddForeignKey("Spc.SpecInstance", "SelectorId", "Spc.Selector", "Id");
        }
    }
}
