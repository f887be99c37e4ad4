using System;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using SqlServer;
using VallaLio.Business.Spec.Migrations;

namespace VallaLio.Business.Spec.Example
{
    public static class Program
    {
        // Prints the T-SQL that takes an empty database to the latest migration. The stand-in
        // answers for SQL Server here; on a real server the same script applies.
        public static void Main()
        {
            DbConfiguration.SetConfiguration(new SqlServerStandInConfiguration());
            var migrator = new MigratorScriptingDecorator(new DbMigrator(new Configuration()));
            Console.WriteLine(migrator.ScriptUpdate(null, null));
        }
    }
}
