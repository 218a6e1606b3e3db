/*
 * Creates the rows that laboratory tests need in the shared test context: users, a laboratory
 * registered through LaboratuvarService, MKPM records with their regulation, scope, parameter and
 * method, and document parameters copied from an MKPM. Save and Update commit each call at once,
 * so an entity's Id can be read as soon as Save returns. The staff and device helpers only build
 * requests and leave saving to the caller.
 */
using System;
using System.Linq;
using Syvaza.Business;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Test.Helpers;

namespace Syvaza.Test.Jobs
{
    // Rows the laboratory jobs start from: a user, a laboratory registered through the service, the MKPM catalogue
    // and the accredited scope a completed application leaves behind.
    public static class LaboratuvarData
    {
        /// <summary>
        /// Fixed scope Uids. Passing one to Mkpm makes every call reuse a single Kapsam row rather
        /// than create a new one.
        /// </summary>
        public const string EmisyonKapsami = "4411ADB871F648FE94E8BF56210794D8";
        public const string ImisyonKapsami = "2878D958EBCD4A13A82BE075163E3B41";
        public const string GurultuKapsami = "6410183066D6415E9D064E07D9CCECF9";

        public static string NewUid() => StringHelper.ToNoDashString(Guid.NewGuid());

        /// <summary>
        /// Gives the entity a new Uid only when it has none, then saves at once. Mkpm relies on
        /// this to read each row's Id right after saving it.
        /// </summary>
        public static T Save<T>(T entity) where T : BaseEntity
        {
            if (entity.Uid == null) entity.Uid = NewUid();
            TestDatabase.Context.Set<T>().Add(entity);
            TestDatabase.Context.SaveChanges();
            return entity;
        }

        // The context does not detect changes by itself: a changed row is marked, as the repositories' Update does.
        public static void Update(params BaseEntity[] entities)
        {
            foreach (var entity in entities) TestDatabase.Context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
            TestDatabase.Context.SaveChanges();
        }

        /// <summary>
        /// A new Uid as the user name keeps every created user unique.
        /// </summary>
        public static Kullanici Kullanici() => Save(new Kullanici { Ad = "Dosya", Soyad = "Sorumlusu", KullaniciAdi = NewUid() });

        public static LaboratuvarRequest Laboratuvar(LaboratuvarService service, int guncelleyen = 1)
        {
            var request = LaboratuvarHelper.GetLaboratuvarRequest(Kullanici().Uid);
            request.Guncelleyen = guncelleyen;
            request.AkreditasyonBelgeStatusuId = AkreditasyonBelgeStatusu.Aktif.Value;
            // Throws on failure, so a failed registration stops the test here instead of surfacing
            // later as a missing laboratory.
            if (!service.AddLaboratuvar(request).Status.IsSuccess) throw new InvalidOperationException("AddLaboratuvar");
            return request;
        }

        /// <summary>
        /// First throws when no laboratory has that Uid.
        /// </summary>
        public static Laboratuvar Entity(string laboratuvarUid) => TestDatabase.Context.Set<Laboratuvar>().First(x => x.Uid == laboratuvarUid);

        public static MKPM Mkpm(string kapsamUid = null, string kapsam = "Su")
        {
            var mevzuat = Save(new Mevzuat { Ad = "Mevzuat " + NewUid() });
            // Reuses an existing Kapsam with this Uid. Otherwise it saves a new one under that
            // Uid, or under a fresh Uid when none is given. The name kapsam only applies when a
            // new row is created.
            var kapsamEntity = TestDatabase.Context.Set<Kapsam>().FirstOrDefault(x => x.Uid == kapsamUid) ?? Save(new Kapsam { Uid = kapsamUid ?? NewUid(), Ad = kapsam });
            var parametre = Save(new Parametre { Ad = "Parametre " + NewUid() });
            var metot = Save(new Metot { Ad = "Metot " + NewUid(), Aciklama = "Açıklama" });
            return Save(new MKPM
            {
                Ad = "MKPM",
                MevzuatId = mevzuat.Id, MevzuatUid = mevzuat.Uid, Mevzuat = mevzuat.Ad,
                KapsamId = kapsamEntity.Id, KapsamUid = kapsamEntity.Uid, Kapsam = kapsamEntity.Ad,
                ParametreId = parametre.Id, ParametreUid = parametre.Uid, Parametre = parametre.Ad,
                MetotId = metot.Id, MetotUid = metot.Uid, Metot = metot.Ad, MetotAciklama = metot.Aciklama
            });
        }

        /// <summary>
        /// Copies every id, Uid and name from the MKPM, so the document parameter carries its own
        /// copy of the regulation, scope, parameter and method.
        /// </summary>
        public static LaboratuvarBelgeParametresi BelgeParametresi(string laboratuvarUid, MKPM mkpm)
        {
            return Save(new LaboratuvarBelgeParametresi
            {
                LaboratuvarUid = laboratuvarUid,
                MKPMId = mkpm.Id, MKPMUid = mkpm.Uid, MKPM = mkpm.Ad,
                MevzuatId = mkpm.MevzuatId, MevzuatUid = mkpm.MevzuatUid, Mevzuat = mkpm.Mevzuat,
                KapsamId = mkpm.KapsamId, KapsamUid = mkpm.KapsamUid, Kapsam = mkpm.Kapsam,
                ParametreId = mkpm.ParametreId, ParametreUid = mkpm.ParametreUid, Parametre = mkpm.Parametre,
                MetotId = mkpm.MetotId, MetotUid = mkpm.MetotUid, Metot = mkpm.Metot, MetotAciklama = mkpm.MetotAciklama
            });
        }

        public static LaboratuvarPersoneliRequest Personel(string laboratuvarUid, params string[] gorevler)
        {
            var request = LaboratuvarHelper.GetLaboratuvarPersoneliRequest(laboratuvarUid);
            request.Aktif = true;
            // While Ticks has 18 digits, skipping the first 7 leaves an 11-character number.
            request.TCNo = DateTime.Now.Ticks.ToString().Substring(7);
            request.PersonelIseBaslangicTarihi = DateTime.Today.AddYears(-1);
            // Uses the given task ids as they are, so a call with none gives an empty list.
            request.Gorevler = new System.Collections.Generic.List<string>(gorevler);
            request.Unvanlar = new System.Collections.Generic.List<string> { "1" };
            return request;
        }

        /// <summary>
        /// Builds an active device request with a unique serial number, usable from yesterday.
        /// Nothing is saved here.
        /// </summary>
        public static LaboratuvarCihaziRequest Cihaz(string laboratuvarUid)
        {
            var request = LaboratuvarHelper.GetLaboratuvarCihaziRequest(laboratuvarUid);
            request.Aktif = true;
            request.SeriNo = NewUid();
            request.KullanimBaslangic = DateTime.Today.AddDays(-1);
            return request;
        }
    }
}
