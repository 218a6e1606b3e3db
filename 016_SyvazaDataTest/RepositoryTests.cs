/*
 * Exercises Repository<T> against a real PostgreSQL database that the fixture drops and re-creates
 * once through SyvazaDbContext's initializer. Before each test the static TestDatabase.Name is
 * pointed back at this fixture's database. The CRUD test uses three separate contexts, so each
 * step reads what the previous one wrote to the database rather than what a context still tracks.
 * The other tests seed rows, run paging, ordering, aggregate and search queries on them, and check
 * what the database returns.
 */
using System;
using System.Data.Entity;
using System.Linq;
using NUnit.Framework;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Data.Test
{
    // Repository<T> on a PostgreSQL database made by the context's own initializer, through the EF provider stand-in.
    [TestFixture]
    public class RepositoryTests
    {
        /// <summary>
        /// Each fixture has its own database name, so dropping and re-creating it here leaves the
        /// other fixtures' data alone.
        /// </summary>
        private const string DbName = "efprov_test_repo";

        [OneTimeSetUp]
        public void CreateDatabase()
        {
            // Set before the context below is made, because the connection factory reads this
            // static name when a context opens its connection.
            TestDatabase.Name = DbName;
            // Dropping first makes every run start empty; CreateDatabaseIfNotExists would
            // otherwise keep rows from an earlier run, and counts such as the single matches in
            // the search test would no longer hold.
            TestDatabase.Drop(DbName);
            Database.SetInitializer(new CreateDatabaseIfNotExists<SyvazaDbContext>());
            using (var context = new SyvazaDbContext())
            {
                // Initialize(true) runs the initializer now, creating the database and its tables
                // before any test rather than on the first query.
                context.Database.Initialize(true);
            }
        }

        [SetUp]
        public void UseDatabase()
        {
            // The name is static and shared by all fixtures, so it is reset before each test in
            // case another fixture's setup changed it.
            TestDatabase.Name = DbName;
        }

        /// <summary>
        /// Builds an unsaved MKPM with a fresh Guid Uid and fixed Parametre, Metot and
        /// MetotAciklama texts; the third search in the search test relies on Parametre "Toz".
        /// </summary>
        private static MKPM Mkpm(string mevzuat, string kapsam, DateTime olusturma, bool aktif = true)
        {
            return new MKPM
            {
                Uid = Guid.NewGuid().ToString(), Mevzuat = mevzuat, Kapsam = kapsam, Parametre = "Toz", Metot = "TS EN 13284",
                MetotAciklama = "Gravimetrik", OlusturmaTarihi = olusturma, Aktif = aktif
            };
        }

        [Test]
        public void Repository_InsertSelectFirstUpdateDelete_RoundTripsThroughTheDatabase()
        {
            int id;
            using (var context = new SyvazaDbContext())
            {
                var repository = new Repository<Parametre>(context);
                // The second argument is the user id; it comes back as Olusturan, asserted as 3
                // below, and Update's one comes back as Guncelleyen.
                var entity = repository.Insert(new Parametre { Uid = "crud", Ad = "Kurşun (Pb)", LaboratuvarRDegeri = 12.5m, OlcumSuresi = null }, 3);
                Assert.IsTrue(repository.SaveChanges());
                // The Id is assigned by the database during SaveChanges, so a value above 0 shows
                // the generated key reached the entity.
                Assert.Greater(entity.Id, 0);
                id = entity.Id;
            }
            // A new context tracks nothing, so SelectFirst must read the row from the database,
            // checking that the decimal 12.5 and the null OlcumSuresi round-trip.
            using (var context = new SyvazaDbContext())
            {
                var repository = new Repository<Parametre>(context);
                var entity = repository.SelectFirst(id);
                Assert.AreEqual("Kurşun (Pb)", entity.Ad);
                Assert.AreEqual(12.5m, entity.LaboratuvarRDegeri);
                Assert.IsNull(entity.OlcumSuresi);
                Assert.AreEqual(3, entity.Olusturan);

                entity.Aciklama = "güncel";
                entity.OlcumSuresi = 30;
                repository.Update(entity, 4);
                Assert.IsTrue(repository.SaveChanges());
            }
            using (var context = new SyvazaDbContext())
            {
                var repository = new Repository<Parametre>(context);
                var entity = repository.SelectFirst(x => x.Uid == "crud", true);
                Assert.AreEqual(id, entity.Id);
                Assert.AreEqual("güncel", entity.Aciklama);
                Assert.AreEqual(30, entity.OlcumSuresi);
                Assert.AreEqual(4, entity.Guncelleyen);

                repository.Delete(id);
                Assert.IsTrue(repository.SaveChanges());
                Assert.IsNull(repository.SelectFirst(id));
            }
        }

        [Test]
        public void Repository_SelectPageAndSelectAllOrdered_PageAndOrderInTheDatabase()
        {
            var start = new DateTime(2020, 1, 1);
            using (var context = new SyvazaDbContext())
            {
                var repository = new Repository<MKPM>(context);
                for (var i = 0; i < 5; i++)
                {
                    // For i = 0..4, Kapsam runs K4 down to K0 while OlusturmaTarihi runs from
                    // start to start+4, so date order and Kapsam order are opposite and neither
                    // matches insertion order by accident.
                    repository.Insert(Mkpm("Sayfa", "K" + (4 - i), start.AddDays(i)), 1);
                }
                repository.SaveChanges();

                // SelectPage: newest first, page 1 of size 2 is the third and fourth newest.
                var page = repository.SelectPage(2, 1, x => x.Mevzuat == "Sayfa").ToList();
                CollectionAssert.AreEqual(new[] { start.AddDays(2), start.AddDays(1) }, page.Select(x => x.OlusturmaTarihi));

                var ascending = repository.SelectAllOrdered(x => x.Mevzuat == "Sayfa", x => x.Kapsam).Select(x => x.Kapsam).ToList();
                CollectionAssert.AreEqual(new[] { "K0", "K1", "K2", "K3", "K4" }, ascending);
                // Descending by Kapsam, page 0 of size 3: K4, K3, K2.
                var descending = repository.SelectPageOrdered(3, 0, x => x.Mevzuat == "Sayfa", x => x.Kapsam, false).Select(x => x.Kapsam).ToList();
                CollectionAssert.AreEqual(new[] { "K4", "K3", "K2" }, descending);

                // Removes the five seeded rows so later tests in this fixture do not see them;
                // Count confirms the delete reached the database.
                repository.Delete(x => x.Mevzuat == "Sayfa");
                repository.SaveChanges();
                Assert.AreEqual(0, repository.Count(x => x.Mevzuat == "Sayfa"));
            }
        }

        [Test]
        public void Repository_AnyCountMaxSum_AggregateInTheDatabase_AndEmptySetsGiveZero()
        {
            using (var context = new SyvazaDbContext())
            {
                var repository = new Repository<Nobet>(context);
                Assert.IsFalse(repository.Any(x => x.Aciklama == "agg"));
                // With no matching rows, Max and Sum give 0 instead of failing.
                Assert.AreEqual(0, repository.Max(x => x.Olusturan, x => x.Aciklama == "agg"));
                Assert.AreEqual(0, repository.Sum(x => x.Olusturan, x => x.Aciklama == "agg"));

                foreach (var olusturan in new[] { 5, 9, 2 })
                {
                    repository.Insert(new Nobet { Aciklama = "agg" }, olusturan);
                }
                // A row outside the predicate with Olusturan 100; had the predicate been ignored,
                // Max would be 100 and Sum 116 instead of 9 and 16.
                repository.Insert(new Nobet { Aciklama = "other" }, 100);
                repository.SaveChanges();

                Assert.IsTrue(repository.Any(x => x.Aciklama == "agg"));
                Assert.AreEqual(3, repository.Count(x => x.Aciklama == "agg"));
                Assert.AreEqual(9, repository.Max(x => x.Olusturan, x => x.Aciklama == "agg"));
                Assert.AreEqual(2, repository.Min(x => x.Olusturan, x => x.Aciklama == "agg"));
                Assert.AreEqual(16, repository.Sum(x => x.Olusturan, x => x.Aciklama == "agg"));
            }
        }

        // MKPMService.GetMkpmlerForBasvuru's search: Count and SelectPage with lower-cased Contains over several columns.
        [Test]
        public void M2_MkpmSearch_CountsAndPagesMatches_TakingWildcardCharactersLiterally()
        {
            using (var context = new SyvazaDbContext())
            {
                var repository = new Repository<MKPM>(context);
                repository.Insert(Mkpm("Hava Kalitesi Yönetmeliği", "Emisyon", new DateTime(2021, 1, 1)), 1);
                repository.Insert(Mkpm("Su Kirliliği", "Atık_Su", new DateTime(2021, 1, 2)), 1);
                repository.Insert(Mkpm("Su Kirliliği", "AtıkXSu", new DateTime(2021, 1, 3)), 1);
                repository.Insert(Mkpm("Su Kirliliği", "Atık_Su", new DateTime(2021, 1, 4), false), 1);
                repository.SaveChanges();

                // Each search must match one active row: the first matches the Hava Kalitesi row
                // by Mevzuat; the second the active Atık_Su row, where AtıkXSu must not match, so
                // '_' is taken literally; the third that same row through the joined " - " text.
                // The fourth row is inactive.
                foreach (var search in new[] { "kalitesi yönetmeliği", "atık_su", "liği - atık_su - toz" })
                {
                    var query = search;
                    System.Linq.Expressions.Expression<Func<MKPM, bool>> expression = x => x.Aktif && (x.Mevzuat.ToLower().Contains(query) || x.Kapsam.ToLower().Contains(query) || x.Parametre.ToLower().Contains(query) || x.Metot.ToLower().Contains(query) || x.MetotAciklama.ToLower().Contains(query) || (x.Mevzuat.ToLower() + " - " + x.Kapsam.ToLower() + " - " + x.Parametre.ToLower() + " - " + x.Metot.ToLower() + " - " + x.MetotAciklama.ToLower()).Contains(query));

                    Assert.AreEqual(1, repository.Count(expression), search);
                    var page = repository.SelectPage(10, 0, expression).ToList();
                    Assert.AreEqual(1, page.Count, search);
                }
                // Single throws if the inactive row or the AtıkXSu row also came back.
                Assert.AreEqual("Atık_Su", repository.SelectPage(10, 0, x => x.Aktif && x.Kapsam.ToLower().Contains("atık_su")).Single().Kapsam);
            }
        }

        // The services' own LINQ shapes: Select(...).Distinct().Count() and a list's Contains (GetDistinctIsbirligi).
        [Test]
        public void L7_GetDistinctIsbirligi_KeepsTheNewestRowOfEachLab_AndDistinctCountsMethods()
        {
            using (var context = new SyvazaDbContext())
            {
                var repository = new IsbirligiBelgeParametresiRepository(context);
                foreach (var row in new[] { "lab1:M1", "lab2:M1", "lab1:M2", "lab3:M3" })
                {
                    // Uid is "lab:metot", so the result names which row of each lab was kept; the
                    // assertion expects lab1's later row, lab1:M2.
                    repository.Insert(new IsbirligiBelgeParametresi { ReferansUid = "ref", LaboratuvarUid = row.Split(':')[0], Metot = row.Split(':')[1], Uid = row }, 1);
                }
                repository.SaveChanges();

                var result = repository.GetDistinctIsbirligi("ref");

                CollectionAssert.AreEquivalent(new[] { "lab1:M2", "lab2:M1", "lab3:M3" }, result.Select(x => x.Uid));
                // The four rows hold three distinct methods: M1, M2 and M3.
                Assert.AreEqual(3, repository.SelectAll(x => x.ReferansUid == "ref").Select(x => x.Metot).Distinct().Count());
            }
        }
    }
}
