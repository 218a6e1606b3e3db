/*
 * Creates shared measurement reference rows on the test context: a province inserted by raw SQL,
 * then a laboratory in that province with its staff and a device, and a parameter with its MKPM
 * row. Each entity helper saves at once through Ekle, so its Id and Uid are ready for the next
 * row. The laboratory must exist first, because the staff and device rows copy its Id, Uid and
 * name.
 */
using System;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;

namespace Syvaza.Test.Jobs
{
    // Rows the measurement jobs read and other jobs write: a laboratory with staff and devices, an MKPM row with its
    // parameter, a province in LAB_YETERLIK."Il".
    public static class OlcumVerisi
    {
        public const int IlId = 34;
        public const string IlAdi = "İstanbul";

        /// <summary>
        /// The values are written into the SQL text. ON CONFLICT on Id keeps a second call with the
        /// same Id, such as the default 34, from failing.
        /// </summary>
        public static void Il(int id = IlId, string ad = IlAdi)
        {
            TestDatabase.Context.Database.ExecuteSqlCommand(
                $"INSERT INTO lab_yeterlik.\"Il\" (\"Id\", \"Ad\") VALUES ({id}, '{ad}') ON CONFLICT (\"Id\") DO NOTHING");
        }

        public static T Ekle<T>(T entity) where T : BaseEntity
        {
            // Unlike Kayit in NumuneServiceTests, this keeps a Uid the caller set and generates
            // one only when it is missing.
            entity.Uid = entity.Uid ?? Guid.NewGuid().ToNoDashString();
            TestDatabase.Context.Set<T>().Add(entity);
            TestDatabase.Context.SaveChanges();
            return entity;
        }

        public static Laboratuvar Laboratuvar()
        {
            // Uses the same province constants as Il(), so the laboratory's IlId and Il name match
            // that province row.
            return Ekle(new Laboratuvar { Ad = "Ölçüm Laboratuvarı", IlId = IlId, Il = IlAdi });
        }

        public static LaboratuvarPersoneli Personel(Laboratuvar laboratuvar)
        {
            return Ekle(new LaboratuvarPersoneli { Ad = "Ayşe", Soyad = "Yılmaz", LaboratuvarId = laboratuvar.Id, LaboratuvarUid = laboratuvar.Uid, Laboratuvar = laboratuvar.Ad, PersonelIseBaslangicTarihi = DateTime.Today.AddYears(-1) });
        }

        public static LaboratuvarCihazi Cihaz(Laboratuvar laboratuvar)
        {
            return Ekle(new LaboratuvarCihazi { Ad = "Baca gazı analizörü", Marka = "Testo", SeriNo = "350", LaboratuvarId = laboratuvar.Id, LaboratuvarUid = laboratuvar.Uid, Laboratuvar = laboratuvar.Ad, KullanimBaslangic = DateTime.Today.AddYears(-1) });
        }

        public static MKPM Mkpm(string parametreAdi = "Karbon monoksit")
        {
            // The parameter is saved first so the MKPM row can copy its name, Uid and Id.
            // OlcumSuresi is set to 2.
            var parametre = Ekle(new Parametre { Ad = parametreAdi, OlcumSuresi = 2 });
            var metotUid = Guid.NewGuid().ToNoDashString();
            // Legislation, scope and method get names, fixed Ids of 1 and fresh random Uids. None
            // of them is inserted as a row here.
            return Ekle(new MKPM
            {
                Ad = "Emisyon / " + parametreAdi,
                Mevzuat = "SKHKKY", MevzuatUid = Guid.NewGuid().ToNoDashString(), MevzuatId = 1,
                Kapsam = "Emisyon", KapsamUid = Guid.NewGuid().ToNoDashString(), KapsamId = 1,
                Parametre = parametre.Ad, ParametreUid = parametre.Uid, ParametreId = parametre.Id,
                Metot = "TS ISO 12039", MetotUid = metotUid, MetotId = 1
            });
        }

        // The fixed values (stack diameter, gas velocity...) every emission source gets with its first parameter.
        public static Parametre SabitEmisyonParametresi()
        {
            return Ekle(new Parametre { Ad = "Baca gazı sıcaklığı", LaboratuvarVarsayilanMetoduUid = "76DB6DF0BA8B45E99DF8C8D404B800EF", Aciklama = "Emisyon için" });
        }
    }
}
