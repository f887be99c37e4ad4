namespace VallaLio.Business.Spec.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class AddAutoReferenceSpecInstance : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddAutoReferenceSpecInstance));
        
        string IMigrationMetadata.Id
        {
            get { return "201807121402424_AddAutoReferenceSpecInstance"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
