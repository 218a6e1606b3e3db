/*
 * Builds CezaBasvurusuRequest and CezaBasvurusuPuaniDto objects for NUnit tests and checks
 * responses and entities against the request that produced them. GetCezaBasvurusuRequest fills in
 * fixed text and flags and takes the related uids from its arguments. Any uid for which
 * StringHelper.IsNotUid returns true is swapped for a fresh dash-less GUID string. The request
 * also carries one puan entry from the single-argument GetCezaIslemPuaniList. The Assert methods
 * compare response items or CezaBasvurusu entities with that request field by field, and
 * UpdateCezaBasvurusuRequest sets the fields that the update check compares.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using NUnit.Framework;
using System.Collections.Generic;

namespace Syvaza.Test.Helpers
{
    public class CezaBasvurusuHelper
    {
        /// <summary>
        /// Each optional uid argument is first copied into the request and then checked below. The
        /// request Uid comes from a new GUID, so each call gets its own identity, and Guncelleyen
        /// is fixed at 1.
        /// </summary>
        public static CezaBasvurusuRequest GetCezaBasvurusuRequest(
            string laboratuvarUid = "",
            string kullaniciUid = "",
            string sikayetEdenIlMudurluguUid = "",
            string sikayetEdenLaboratuvarUid = "",
            string denetimNumarasiUid = ""
            )
        {
            var request = new CezaBasvurusuRequest
            {
                Uid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                Guncelleyen = 1,
                Aktif = true,
                Aciklama = "Test Açıklama",
                DenetimNumarasiUid = denetimNumarasiUid,
                KullaniciUid = kullaniciUid,
                LaboratuvarUid = laboratuvarUid,
                SikayetiBildirenIlMudurluguUid = sikayetEdenIlMudurluguUid,
                SikayetiBildirenLaboratuvarUid = sikayetEdenLaboratuvarUid,
                CezaPuanlari = new List<CezaBasvurusuPuaniDto>()
                {
                    GetCezaIslemPuaniList("")
                }
            };

            // These checks run after the initializer, so a replacement overwrites the argument
            // copied above. Arguments for which IsNotUid returns false are kept as given.
            if (StringHelper.IsNotUid(laboratuvarUid))
            {
                request.LaboratuvarUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }
            if (StringHelper.IsNotUid(kullaniciUid))
            {
                request.KullaniciUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }
            if (StringHelper.IsNotUid(sikayetEdenIlMudurluguUid))
            {
                request.SikayetiBildirenIlMudurluguUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }
            if (StringHelper.IsNotUid(sikayetEdenLaboratuvarUid))
            {
                request.SikayetiBildirenLaboratuvarUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }
            if (StringHelper.IsNotUid(denetimNumarasiUid))
            {
                request.DenetimNumarasiUid = StringHelper.ToNoDashString(System.Guid.NewGuid());
            }

            return request;
        }

        /// <summary>
        /// Carries only Guncelleyen = 1. Uid and every other property keep their defaults.
        /// </summary>
        public static CezaBasvurusuRequest GetCezaBasvurulariRequest()
        {
            var request = new CezaBasvurusuRequest()
            {
                Guncelleyen = 1,
            };

            return request;
        }
        /// <summary>
        /// Gives CezaKonusuUid, CezaPuaniUid and CezaBasvurusuUid each their own new dash-less GUID
        /// string and sets CezaSonucuTuruId from CezaTurleri.BelgeAski.
        /// </summary>
        public static CezaBasvurusuPuaniDto GetCezaIslemPuaniList(string basvuruUid, string puanUid)
        {
            var model = new CezaBasvurusuPuaniDto
            {
                Aciklama = "test",
                Puan = 1,
                CezaKonusuUid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                CezaPuaniUid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                CezaBasvurusuUid = StringHelper.ToNoDashString(System.Guid.NewGuid()),
                CezaSonucuTuruId = CezaTurleri.BelgeAski.Value
            };

            return model;
        }

        /// <summary>
        /// Unlike the two-argument overload, this one leaves CezaKonusuUid and CezaPuaniUid unset,
        /// uses the literal 1 for CezaSonucuTuruId and takes CezaBasvurusuUid from the caller.
        /// </summary>
        public static CezaBasvurusuPuaniDto GetCezaIslemPuaniList(string cezaBasvurusuUid = "")
        {
            var model = new CezaBasvurusuPuaniDto
            {
                Puan = 1,
                Aciklama = "test",
                CezaSonucuTuruId = 1,
                CezaBasvurusuUid = cezaBasvurusuUid,
            };

            return model;
        }

        /// <summary>
        /// Runs the shared field checks first, then requires the response item to carry the
        /// request's Uid.
        /// </summary>
        public static void AssertCezaBasvurusuDto(CezaBasvurusuResponse response, CezaBasvurusuRequest request)
        {
            AssertCezaBasvurusuDtoForUpdate(response, request);

            Assert.AreEqual(request.Uid, response.Item.Uid);
        }

        /// <summary>
        /// Checks only that the item exists, is a CezaBasvurusuDto, and matches Aktif and Aciklama.
        /// No Uid or related uid is compared, so this check also holds after an update.
        /// </summary>
        public static void AssertCezaBasvurusuDtoForUpdate(CezaBasvurusuResponse response, CezaBasvurusuRequest request)
        {
            Assert.IsNotNull(response.Item);
            Assert.IsInstanceOf<CezaBasvurusuDto>(response.Item);
            Assert.AreEqual(request.Aktif, response.Item.Aktif);
            Assert.AreEqual(request.Aciklama, response.Item.Aciklama);
        }

        /// <summary>
        /// Compares the stored entity with the request, including each related uid. A uid replaced
        /// by GetCezaBasvurusuRequest must therefore reach the entity unchanged.
        /// </summary>
        public static void AssertCezaBasvurusu(CezaBasvurusu entity, CezaBasvurusuRequest request)
        {
            Assert.IsNotNull(entity);
            Assert.AreEqual(request.Uid, entity.Uid);
            Assert.AreEqual(request.Aktif, entity.Aktif);
            Assert.AreEqual(request.Aciklama, entity.Aciklama);
            Assert.AreEqual(request.DenetimNumarasiUid, entity.DenetimNumarasiUid);
            Assert.AreEqual(request.KullaniciUid, entity.KullaniciUid);
            Assert.AreEqual(request.LaboratuvarUid, entity.LaboratuvarUid);
            Assert.AreEqual(request.SikayetiBildirenIlMudurluguUid, entity.SikayetiBildirenIlMudurluguUid);
            Assert.AreEqual(request.SikayetiBildirenLaboratuvarUid, entity.SikayetiBildirenLaboratuvarUid);
        }

        /// <summary>
        /// Sets Aciklama and Aktif, the two fields that AssertCezaBasvurusuDtoForUpdate compares,
        /// to the same values GetCezaBasvurusuRequest assigns.
        /// </summary>
        public static void UpdateCezaBasvurusuRequest(CezaBasvurusuRequest request)
        {
            request.Aciklama = "Test Açıklama";
            request.Aktif = true;
        }
    }
}
