/*
 * Runs in its own database, dropped and re-created once like the other fixture's, with
 * TestDatabase.Name pointed at it before each test. Each test builds a Parametre repository and an
 * MKPM repository on one context and checks which rows their interleaved queries and saves leave
 * in the database.
 */
using System;
using System.Data.Entity;
using System.Linq;
using NUnit.Framework;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Data.Test
{
    // Several repositories on one context, as the services use them: queries run inside loops over other queries'
    // results, and each repository saves in turn.
    [TestFixture]
    public class SharedContextTests
    {
        private const string DbName = "efprov_test_shared";

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            TestDatabase.Name = DbName;
            TestDatabase.Drop(DbName);
            Database.SetInitializer(new CreateDatabaseIfNotExists<SyvazaDbContext>());
            using (var context = new SyvazaDbContext())
            {
                context.Database.Initialize(true);
            }
        }

        [SetUp]
        public void UseDatabase()
        {
            TestDatabase.Name = DbName;
        }

        [Test]
        public void E1_QueryInsideALoopOverAnotherQuery_ReadsBoth()
        {
            using (var context = new SyvazaDbContext())
            {
                var parametreler = new Repository<Parametre>(context);
                var mkpmler = new Repository<MKPM>(context);
                foreach (var ad in new[] { "Toz", "CO", "NOx" })
                {
                    var parametre = parametreler.Insert(new Parametre { Uid = Guid.NewGuid().ToString(), Ad = ad, Aciklama = "döngü" }, 1);
                    mkpmler.Insert(new MKPM { Uid = Guid.NewGuid().ToString(), Parametre = ad, ParametreUid = parametre.Uid }, 1);
                }
                // Only parametreler is saved, yet the lookups below expect the three MKPMs added
                // alongside the Parametre rows to be stored too.
                Assert.IsTrue(parametreler.SaveChanges());

                var bulunan = 0;
                // Each pass queries, inserts and saves through mkpmler while the SelectAll results
                // are still being iterated.
                foreach (var parametre in parametreler.SelectAll(x => x.Aciklama == "döngü"))
                {
                    if (mkpmler.SelectFirst(x => x.ParametreUid == parametre.Uid) != null)
                        bulunan++;
                    mkpmler.Insert(new MKPM { Uid = Guid.NewGuid().ToString(), Parametre = parametre.Ad + " (2)" }, 1);
                    mkpmler.SaveChanges();
                }

                // Each seeded Parametre has one MKPM linked to it by ParametreUid, so all three
                // are found.
                Assert.AreEqual(3, bulunan);
                Assert.AreEqual(3, mkpmler.SelectAll(x => x.Parametre.EndsWith(" (2)")).Count());
            }
        }

        [Test]
        public void E1_SavesOfRepositoriesSharingTheContext_AllSucceedOnceWritten()
        {
            using (var context = new SyvazaDbContext())
            {
                var parametreler = new Repository<Parametre>(context);
                var mkpmler = new Repository<MKPM>(context);
                parametreler.Insert(new Parametre { Uid = Guid.NewGuid().ToString(), Ad = "SO2" }, 1);
                mkpmler.Insert(new MKPM { Uid = Guid.NewGuid().ToString(), Parametre = "SO2" }, 1);

                Assert.IsTrue(parametreler.SaveChanges());
                // This save follows the one through parametreler and must still return true; the
                // count then shows the MKPM row was stored once, not twice.
                Assert.IsTrue(mkpmler.SaveChanges());
                Assert.AreEqual(1, mkpmler.SelectAll(x => x.Parametre == "SO2").Count());
            }
        }
    }
}
