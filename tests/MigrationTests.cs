using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Reflection;
using VallaLio.Business.Spec.Migrations;
using Xunit;

namespace VallaLio.Business.Spec.Tests
{
    public class MigrationTests
    {
        [Fact]
        public void ScriptTakesAnEmptyDatabaseToTheLatestMigration()
        {
            var script = new MigratorScriptingDecorator(new DbMigrator(new Configuration())).ScriptUpdate(null, null);

            foreach (var column in new[] { "LeftOperator", "RightOperator" })
            {
                // [\s\S]* spans line breaks, so each operand column only has to be added somewhere
                // before its index is created.
                Assert.Matches(@"ALTER TABLE \[Spc\]\.\[SpecInstance\] ADD \[" + column + @"\] \[int\][\s\S]*CREATE INDEX \[IX_" + column + @"\]", script);
            }
            foreach (var table in new[] { "Selector", "Domain", "Template", "Attribute", "Instance", "InstanceAttributeValue" })
            {
                // Each table must be renamed through sp_rename to its Specification-prefixed name.
                Assert.Contains("@newname = N'Specification" + table + "', @objtype = N'OBJECT'", script);
            }
            foreach (var id in new[] { "201807021801347_InitialCreate", "201807121402424_AddAutoReferenceSpecInstance",
                "201807121937467_AddSpecInstanceReferenceInSelector", "201807271958533_ChangeNameSelectorToSpecSelector",
                "201807272052485_ChangeNameSpecToSpecificationInAllSolution" })
            {
                // Each of the five migration ids must be written as a history row, keyed by the
                // Configuration type's full name.
                Assert.Contains("VALUES (N'" + id + "', N'VallaLio.Business.Spec.Migrations.Configuration'", script);
            }
            var cascades = script.Split('\n').Where(line => line.Contains("ON DELETE CASCADE")).ToList();
            // Only two lines may cascade deletes, and both must be constraints on the join table.
            // Any other foreign key that cascades fails this test.
            Assert.Equal(2, cascades.Count);
            Assert.All(cascades, line => Assert.StartsWith("ALTER TABLE [Spc].[SpecDomainTemplate] ADD CONSTRAINT", line));
        }

        // The scripting decorator writes no downgrade, so each Down is turned into T-SQL by EF's own
        // SQL Server generator, from the latest migration back to an empty schema.
        [Fact]
        public void DownTakesTheLatestSchemaBackToAnEmptyOne()
        {
            // Operations is non-public on DbMigration, so it is read by reflection once Down has
            // filled it.
            var operations = typeof(DbMigration).GetProperty("Operations", BindingFlags.Instance | BindingFlags.NonPublic);
            var down = new List<MigrationOperation>();
            // The migrations are listed newest first, so the combined operations undo them in the
            // reverse of the order they were applied.
            foreach (var migration in new DbMigration[] { new ChangeNameSpecToSpecificationInAllSolution(), new ChangeNameSelectorToSpecSelector(),
                new AddSpecInstanceReferenceInSelector(), new AddAutoReferenceSpecInstance(), new InitialCreate() })
            {
                migration.Down();
                down.AddRange((IEnumerable<MigrationOperation>)operations.GetValue(migration));
            }
            var script = string.Join("\n", new SqlServerMigrationSqlGenerator().Generate(down, "2012").Select(s => s.Sql));

            foreach (var column in new[] { "LeftOperator", "RightOperator" })
            {
                // For each operand column, the index must be dropped first, then the column, and
                // only after that the table.
                Assert.Matches(@"DROP INDEX \[IX_" + column + @"\][\s\S]*ALTER TABLE \[Spc\]\.\[SpecInstance\] DROP COLUMN \[" + column + @"\][\s\S]*DROP TABLE \[Spc\]\.\[SpecInstance\]", script);
            }
            foreach (var table in new[] { "Selector", "SpecDomain", "SpecTemplate", "SpecAttribute", "SpecInstance", "SpecInstanceAttributeValue", "SpecDomainTemplate" })
            {
                // The drops name the tables as they were before the renames, which shows that the
                // later Downs rename them back first.
                Assert.Contains("DROP TABLE [Spc].[" + table + "]", script);
            }
        }
    }
}
