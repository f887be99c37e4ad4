/*
 * Checks the SpecContext mapping without a database. LINQ queries are turned into SQL with
 * ToString, and the SQL is matched against the expected tables and key columns. A second test
 * checks that change tracking fills in the inverse navigations.
 */
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;
using SqlServer;
using VallaLio.Business.Spec.Data.Context;
using VallaLio.Business.Spec.Domain.SpecContext;
using Xunit;

namespace VallaLio.Business.Spec.Tests
{
    public class SpecContextTests
    {
        // Set once before any context is used: the stand-in answers for SQL Server, and no
        // initializer runs, since none can reach a database here.
        [ModuleInitializer]
        internal static void UseSqlServerStandIn()
        {
            DbConfiguration.SetConfiguration(new SqlServerStandInConfiguration());
            Database.SetInitializer<SpecContext>(null);
        }

        [Fact]
        public void QueriesReadTheMappedTablesAndColumns()
        {
            using (var context = new SpecContext())
            {
                // Walking from domains to templates must join through the join table, whose
                // SpecTemplate_Id and SpecDomain_Id columns pair the two sides.
                var templates = context.SpecDomain.Where(d => d.Domain == "Sales").SelectMany(d => d.SpecTemplates).ToString();
                Assert.Contains("[Spc].[SpecDomainTemplate]", templates);
                // The \1 backreference makes the ON clause use the same alias the template table
                // was given.
                Assert.Matches(@"JOIN \[Spc\]\.\[SpecificationTemplate\] AS \[(\w+)\] ON \[\1\]\.\[Id\] = \[\w+\]\.\[SpecTemplate_Id\]", templates);
                // Extent1 is the first alias that EF assigns, here the domain table filtered on
                // Sales.
                Assert.Matches(@"ON \[Extent1\]\.\[Id\] = \[\w+\]\.\[SpecDomain_Id\]", templates);

                // Filtering on an operand's IsActive forces a join, which shows which column backs
                // each navigation.
                var left = context.SpecInstance.Where(i => i.SpecInstanceLeft.IsActive).ToString();
                Assert.Matches(@"JOIN \[Spc\]\.\[SpecificationInstance\] AS \[\w+\] ON \[\w+\]\.\[LeftOperator\] = \[\w+\]\.\[Id\]", left);
                var right = context.SpecInstance.Where(i => i.SpecInstanceRight.IsActive).ToString();
                Assert.Matches(@"JOIN \[Spc\]\.\[SpecificationInstance\] AS \[\w+\] ON \[\w+\]\.\[RightOperator\] = \[\w+\]\.\[Id\]", right);

                // The Selector set reads the Specification-prefixed table.
                Assert.Contains("FROM [Spc].[SpecificationSelector]", context.Selector.ToString());
            }
        }

        [Fact]
        public void ChangeTrackingPairsTheNavigations()
        {
            using (var context = new SpecContext())
            {
                var operand = new SpecificationInstance();
                // Only the left navigation is set, so DetectChanges has to fill the operand's
                // inverse collection.
                var instance = new SpecificationInstance { SpecInstanceLeft = operand };
                context.SpecInstance.Add(instance);
                context.ChangeTracker.DetectChanges();
                Assert.Contains(instance, operand.SpecInstancesLeft);
                // SpecInstancesRight may still be null when nothing was added to it, so an empty
                // array takes its place.
                Assert.DoesNotContain(instance, operand.SpecInstancesRight ?? new SpecificationInstance[0]);

                var domain = new SpecificationDomain();
                var template = new SpecificationTemplate();
                context.SpecDomain.Add(domain);
                // The collection is assigned after Add, so only DetectChanges can notice the
                // template and set its SpecDomains.
                domain.SpecTemplates = new[] { template }.ToList();
                context.ChangeTracker.DetectChanges();
                Assert.Contains(domain, template.SpecDomains);
            }
        }
    }
}
