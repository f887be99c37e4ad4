/*
 * Seeding hook called from the migrations configuration's Seed; its body adds no data.
 */
using VallaLio.Business.Spec.Data.Context;
using System.Data.Entity;

namespace VallaLio.Business.Spec.Data.Context
{
    public static class SpecContextCoreInitializer
    {
        public static void Seed(SpecContext context)
        {
        }
    }
}
