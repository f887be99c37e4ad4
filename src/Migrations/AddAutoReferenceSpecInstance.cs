namespace VallaLio.Business.Spec.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddAutoReferenceSpecInstance : DbMigration
    {
        public override void Up()
        {
            // Both operator columns point back into the same table, so an instance can reference
            // other instances on either side. The columns are added before they are indexed.
            AddColumn("Spc.SpecInstance", "LeftOperator", c => c.Int());
            AddColumn("Spc.SpecInstance", "RightOperator", c => c.Int());
            CreateIndex("Spc.SpecInstance", "LeftOperator");
            CreateIndex("Spc.SpecInstance", "RightOperator");
            AddForeignKey("Spc.SpecInstance", "LeftOperator", "Spc.SpecInstance", "Id");
            AddForeignKey("Spc.SpecInstance", "RightOperator", "Spc.SpecInstance", "Id");
        }
        
        public override void Down()
        {
            // Down undoes Up in reverse, dropping the foreign keys before the indexes that cover
            // their columns, and the columns last.
            DropForeignKey("Spc.SpecInstance", "RightOperator", "Spc.SpecInstance");
            DropForeignKey("Spc.SpecInstance", "LeftOperator", "Spc.SpecInstance");
            DropIndex("Spc.SpecInstance", new[] { "RightOperator" });
            DropIndex("Spc.SpecInstance", new[] { "LeftOperator" });
            DropColumn("Spc.SpecInstance", "RightOperator");
            DropColumn("Spc.SpecInstance", "LeftOperator");
        }
    }
}
