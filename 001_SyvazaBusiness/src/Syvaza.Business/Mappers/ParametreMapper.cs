/*
 * Converts parameter records between the Parametre entity and ParametreDto, and applies a
 * ParametreRequest onto a new or existing entity. The two Map overloads copy the same eleven
 * fields in each direction; LaboratuvarVarsayilanMetoduId is not among them. MapRequest also takes
 * the resolved default Metot and copies that method's fields onto the entity. A null item or
 * request throws a NullReferenceException.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class ParametreMapper
    {
        public static ParametreDto Map(Parametre item)
        {
            return new ParametreDto()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                OlcumSuresi = item.OlcumSuresi,
                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu,
                LaboratuvarRDegeri = item.LaboratuvarRDegeri,
                MetotAciklama = item.MetotAciklama
            };
        }

        public static Parametre Map(ParametreDto item)
        {
            return new Parametre()
            {
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                Aktif = item.Aktif,
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                OlcumSuresi = item.OlcumSuresi,
                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu,
                LaboratuvarRDegeri = item.LaboratuvarRDegeri,
                MetotAciklama = item.MetotAciklama
            };
        }

        /// <summary>
        /// Creates a new entity when none is passed, otherwise updates the given one in place and
        /// returns the same instance. Guncelleyen and GuncellemeTarihi are never written here.
        /// </summary>
        public static Parametre MapRequest(ParametreRequest request, Parametre entity = null, Metot laboratuvarVarsayilanMetodu = null)
        {
            // The request's Uid is used only when a new entity is created; an existing entity
            // keeps its own Uid.
            if (entity == null)
                entity = new Parametre { Uid = request.Uid };

            entity.Aktif = request.Aktif;
            entity.Ad = request.Ad;
            entity.Aciklama = request.Aciklama;
            entity.OlcumSuresi = request.OlcumSuresi;
            entity.LaboratuvarRDegeri = request.LaboratuvarRDegeri;
            // With no method given, the four method fields keep whatever values the entity already
            // holds. A new entity leaves them at their defaults. When a method is given, its Id,
            // Uid, Ad and Aciklama are copied into them.
            if (laboratuvarVarsayilanMetodu != null)
            {
                entity.LaboratuvarVarsayilanMetoduId = laboratuvarVarsayilanMetodu.Id;
                entity.LaboratuvarVarsayilanMetoduUid = laboratuvarVarsayilanMetodu.Uid;
                entity.LaboratuvarVarsayilanMetodu = laboratuvarVarsayilanMetodu.Ad;
                entity.MetotAciklama = laboratuvarVarsayilanMetodu.Aciklama;
            }


            return entity;
        }
    }
}
