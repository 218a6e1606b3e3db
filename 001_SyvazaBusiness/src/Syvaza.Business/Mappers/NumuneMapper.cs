/*
 * Converts Numune sample records to and from NumuneDto, and applies a NumuneRequest to a new or
 * loaded Numune, either in full or as a status-only change. Several fields are stored as an id
 * from the request together with the display name of the matching enumeration value, which is
 * looked up through Enumeration.FromValue. The laboratory staff member comes in as a loaded
 * Kullanici whose Id, Uid and Ad are copied over. Both request methods return the entity they were
 * given, or a new one that carries only the request's Uid before the other fields are set.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public static class NumuneMapper
    {
        /// <summary>
        /// The DTO gets the enumeration ids but not their display names. Tesis and IlMudurlugu are
        /// copied as text alongside their ids.
        /// </summary>
        public static NumuneDto Map(Numune item)
        {
            var k = new NumuneDto
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid,
                AnalizLaboratuvarUid = item.AnalizLaboratuvarUid,
                NumuneninAlindigiYer = item.NumuneninAlindigiYer,
                GtipNumarasi = item.GtipNumarasi,
                NumuneAlinisTarihi = item.NumuneAlinisTarihi,
                LaboratuvaraUlasmaTarihi = item.LaboratuvaraUlasmaTarihi,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                NumuneyiAlanKurumId = item.NumuneyiAlanKurumId,
                NumuneCinsiId = item.NumuneCinsiId,
                NumuneNumarasi = item.NumuneNumarasi,
                TesisId = item.TesisId,
                Tesis = item.Tesis,
                TesisAdresi = item.TesisAdresi,
                Ucret = item.Ucret,
                Diger = item.Diger,
                UlasmaSekli = item.UlasmaSekli,
                TeslimAlmaTarihi = item.TeslimAlmaTarihi,
                MobilArac = item.MobilArac,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                NumuneStatusuId = item.NumuneStatusuId,
                NumuneninAlinisAmaciId = item.NumuneninAlinisAmaciId,
                FbsdeYok = item.FbsdeYok,
                TesisYeri = item.TesisYeri
            };

            return k;
        }

        /// <summary>
        /// Display names for the enumeration ids are not filled here, and LaboratuvarPersoneliId is
        /// not set; only the staff member's Uid and name come from the DTO.
        /// </summary>
        public static Numune Map(NumuneDto item)
        {
            var k = new Numune
            {
                Aciklama = item.Aciklama,
                Ad = item.Ad,
                Aktif = item.Aktif,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Guncelleyen = item.Guncelleyen,
                Uid = item.Uid,
                AnalizLaboratuvarUid = item.AnalizLaboratuvarUid,
                NumuneninAlindigiYer = item.NumuneninAlindigiYer,
                GtipNumarasi = item.GtipNumarasi,
                NumuneAlinisTarihi = item.NumuneAlinisTarihi,
                LaboratuvaraUlasmaTarihi = item.LaboratuvaraUlasmaTarihi,
                LaboratuvarPersoneliUid = item.LaboratuvarPersoneliUid,
                LaboratuvarPersoneli = item.LaboratuvarPersoneli,
                NumuneyiAlanKurumId = item.NumuneyiAlanKurumId,
                NumuneNumarasi = item.NumuneNumarasi,
                TesisId = item.TesisId,
                TesisAdresi = item.TesisAdresi,
                Ucret = item.Ucret,
                Diger = item.Diger,
                UlasmaSekli = item.UlasmaSekli,
                TeslimAlmaTarihi = item.TeslimAlmaTarihi,
                MobilArac = item.MobilArac,
                IlMudurluguId = item.IlMudurluguId,
                IlMudurlugu = item.IlMudurlugu,
                NumuneCinsiId = item.NumuneCinsiId,
                NumuneStatusuId = item.NumuneStatusuId,
                NumuneninAlinisAmaciId = item.NumuneninAlinisAmaciId,
                FbsdeYok = item.FbsdeYok,
                TesisYeri = item.TesisYeri
            };

            return k;
        }

        /// <summary>
        /// Every assigned field is overwritten with whatever the request holds, including nulls and
        /// zeros. The Uid of a passed entity is kept.
        /// </summary>
        public static Numune MapRequest(NumuneRequest request, Numune entity = null, Kullanici laboratuvarPersoneli = null)
        {
            if (entity == null)
                entity = new Numune
                {
                    Uid = request.Uid
                };

            entity.Aktif = request.Aktif;
            entity.Aciklama = request.Aciklama;
            entity.NumuneninAlindigiYer = request.NumuneninAlindigiYer;
            entity.GtipNumarasi = request.GtipNumarasi;
            entity.NumuneAlinisTarihi = request.NumuneAlinisTarihi;
            entity.LaboratuvaraUlasmaTarihi = request.LaboratuvaraUlasmaTarihi;
            entity.TeslimAlmaTarihi = request.TeslimAlmaTarihi;
            entity.UlasmaSekli = request.UlasmaSekli;
            entity.NumuneyiAlanKurumId = request.NumuneyiAlanKurumId;
            // The id and the DisplayName of its enumeration value are stored as a pair. The same
            // pattern repeats for NumuneCinsi, NumuneStatusu and NumuneninAlinisAmaci, so the
            // stored text always follows the id sent in the request.
            entity.NumuneyiAlanKurum = Enumeration.FromValue<NumuneyiAlanKurum>(request.NumuneyiAlanKurumId).DisplayName;
            entity.NumuneCinsiId = request.NumuneCinsiId;
            entity.NumuneCinsi = Enumeration.FromValue<NumuneCinsi>(request.NumuneCinsiId).DisplayName;
            entity.NumuneNumarasi = request.NumuneNumarasi;
            entity.TesisId = request.TesisId;
            entity.Tesis = request.Tesis;
            entity.TesisAdresi = request.TesisAdresi;
            entity.Ucret = request.Ucret;
            entity.Diger = request.Diger;
            entity.TeslimAlmaTarihi = request.TeslimAlmaTarihi;
            entity.MobilArac = request.MobilArac;
            entity.NumuneStatusuId = request.NumuneStatusuId;
            entity.NumuneStatusu = Enumeration.FromValue<NumuneStatusu>(request.NumuneStatusuId).DisplayName;
            entity.NumuneninAlinisAmaciId = request.NumuneninAlinisAmaciId;
            entity.NumuneninAlinisAmaci = Enumeration.FromValue<NumuneninAlinisAmaci>(request.NumuneninAlinisAmaciId).DisplayName;
            entity.FbsdeYok = request.FbsdeYok;
            entity.TesisYeri = request.TesisYeri;

            // Without a Kullanici, the laboratory staff fields keep their current values; with
            // one, Id, Uid and Ad replace them as a group.
            if (laboratuvarPersoneli != null)
            {
                entity.LaboratuvarPersoneliId = laboratuvarPersoneli.Id;
                entity.LaboratuvarPersoneliUid = laboratuvarPersoneli.Uid;
                entity.LaboratuvarPersoneli = laboratuvarPersoneli.Ad;
            }

            return entity;
        }

        /// <summary>
        /// Changes only NumuneStatusuId, its display name and NumuneNumarasi, and keeps every other
        /// field of a passed entity. With no entity, the result holds just the Uid and these three
        /// values. For example, NumuneStatusuId 2 yields the status text for 2, with all other
        /// fields at their defaults.
        /// </summary>
        public static Numune MapRequestStatuGuncelleme(NumuneRequest request, Numune entity = null)
        {
            if (entity == null)
                entity = new Numune
                {
                    Uid = request.Uid
                };

            entity.NumuneStatusuId = request.NumuneStatusuId;
            entity.NumuneStatusu = Enumeration.FromValue<NumuneStatusu>(request.NumuneStatusuId).DisplayName;

            entity.NumuneNumarasi = request.NumuneNumarasi;

            return entity;
        }
    }
}
