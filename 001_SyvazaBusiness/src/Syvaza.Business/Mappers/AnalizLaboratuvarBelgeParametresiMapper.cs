/*
 * Converts analysis-lab document parameter records between the data entity, its DTO and the
 * incoming request. The two Map overloads copy the same set of fields in opposite directions; the
 * first is written as an extension method on the entity. MapRequest either fills a fresh entity or
 * updates one passed in. It then overlays values from the optional lab-table parameter, parameter
 * and user records in that order, so later sources override earlier ones where they share fields.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class AnalizLaboratuvarBelgeParametresiMapper
    {
        /// <summary>
        /// Called as item.Map() on an entity. It copies field by field with no null check, so a
        /// null entity fails on the first property read. Linked records travel as their Uid next to
        /// the stored name text, for example ParametreUid with Parametre.
        /// </summary>
        public static AnalizLaboratuvarBelgeParametresiDto Map(this AnalizLaboratuvarBelgeParametresi item)
        {
            AnalizLaboratuvarBelgeParametresiDto newItem = new AnalizLaboratuvarBelgeParametresiDto()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,

                AnalizLaboratuvarUid = item.AnalizLaboratuvarUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                Deger = item.Deger,
                Orjinal = item.Orjinal,
                HavadaKuru = item.HavadaKuru,
                Kuru = item.Kuru,

                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusu = item.DosyaSorumlusu,

                AnalizTarihi = item.AnalizTarihi,
                LimitBirimiId=item.LimitBirimiId,

                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu,
                AnaliziYapanUid = item.AnaliziYapanUid,
                AnaliziYapan = item.AnaliziYapan,
                MetotAciklama = item.MetotAciklama,
                Bilgi2 = item.Bilgi2,
                Bilgi3 = item.Bilgi3,
            };

            return newItem;
        }
        /// <summary>
        /// This is the reverse of the method above, and it sets only the Uid side of each link
        /// together with its name. Numeric Id columns such as ParametreId, AnaliziYapanId or
        /// DosyaSorumlusuId therefore stay at their defaults on the new entity.
        /// </summary>
        public static AnalizLaboratuvarBelgeParametresi Map(AnalizLaboratuvarBelgeParametresiDto item)
        {
            AnalizLaboratuvarBelgeParametresi newItem = new AnalizLaboratuvarBelgeParametresi()
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,

                AnalizLaboratuvarUid = item.AnalizLaboratuvarUid,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                DosyaSorumlusuUid = item.DosyaSorumlusuUid,
                DosyaSorumlusu = item.DosyaSorumlusu,

                Deger = item.Deger,
                Orjinal = item.Orjinal,
                HavadaKuru = item.HavadaKuru,
                Kuru = item.Kuru,
                AnalizTarihi = item.AnalizTarihi,
                LimitBirimiId = item.LimitBirimiId,

                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu,
                AnaliziYapanUid = item.AnaliziYapanUid,
                AnaliziYapan = item.AnaliziYapan,
                MetotAciklama = item.MetotAciklama,
                Bilgi2 = item.Bilgi2,
                Bilgi3 = item.Bilgi3,
            };

            return newItem;
        }

        /// <summary>
        /// When an entity is given, it is changed in place and that same instance is returned.
        /// Otherwise a new one is built whose only identity is request.Uid. An existing entity's
        /// Uid is never overwritten from the request.
        /// </summary>
        public static AnalizLaboratuvarBelgeParametresi MapRequest(AnalizLaboratuvarBelgeParametresiRequest request, AnalizLaboratuvarBelgeParametresi entity = null, LabTabloParametresi labTabloParametresi = null, Parametre parametre = null, Kullanici kullanici = null)
        {

            if (entity == null)
                entity = new AnalizLaboratuvarBelgeParametresi
                {
                    Uid = request.Uid,
                };

            // These measurement fields always come from the request, whether the entity is new or
            // existing. Whatever the request holds replaces the stored value, including empty
            // values.
            entity.AnalizLaboratuvarUid = request.AnalizLaboratuvarUid;
            entity.Deger = request.Deger;
            entity.Orjinal = request.Orjinal;
            entity.HavadaKuru = request.HavadaKuru;
            entity.Kuru = request.Kuru;
            entity.AnalizTarihi = request.AnalizTarihi;
            entity.AnaliziYapanUid = request.AnaliziYapanUid;
            entity.AnaliziYapanId = request.AnaliziYapanId;
            entity.AnaliziYapan = request.AnaliziYapan;

            // Lab-table defaults supply the parameter, limit unit and default method. The text
            // slots are offset: the table's Bilgi1 goes to Bilgi2, and its Bilgi2 goes to Bilgi3.
            if (labTabloParametresi != null)
            {
                entity.ParametreId = labTabloParametresi.ParametreId;
                entity.ParametreUid = labTabloParametresi.ParametreUid;
                entity.Parametre = labTabloParametresi.Parametre;
                entity.LimitBirimiId = labTabloParametresi.LimitBirimiId;
                entity.LimitBirimi = labTabloParametresi.LimitBirimi;
                entity.LaboratuvarVarsayilanMetoduId = labTabloParametresi.LaboratuvarVarsayilanMetoduId;
                entity.LaboratuvarVarsayilanMetoduUid = labTabloParametresi.LaboratuvarVarsayilanMetoduUid;
                entity.LaboratuvarVarsayilanMetodu = labTabloParametresi.LaboratuvarVarsayilanMetodu;
                entity.Bilgi2 = labTabloParametresi.Bilgi1;
                entity.Bilgi3 = labTabloParametresi.Bilgi2;

            }
            // This runs after the lab-table block, so when both are passed the parameter's Id, Uid
            // and Ad win over the lab-table values. The limit unit and method still come from the
            // lab table.
            if (parametre != null)
            {
                entity.ParametreId = parametre.Id;
                entity.ParametreUid = parametre.Uid;
                entity.Parametre = parametre.Ad;

            }

            // Fills the DosyaSorumlusu fields from the user. When kullanici is null they keep
            // whatever the entity already held, which for a new entity is the default.
            if (kullanici != null)
            {
                entity.DosyaSorumlusuId = kullanici.Id;
                entity.DosyaSorumlusuUid = kullanici.Uid;
                entity.DosyaSorumlusu = kullanici.Ad;
            }


            return entity;
        }

    }
}
