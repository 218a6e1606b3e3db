/*
 * Copies NumuneBilgisi records between the entity, its DTO and the incoming request. The two
 * entity-to-DTO methods fill the same fields. Map can also attach a list of on-site parameter DTOs
 * the caller has built, while Maps leaves that property at the DTO's default. The DTO-to-entity
 * Map builds a new entity. MapRequest updates a supplied entity or creates one, resolves
 * enumeration display names, and copies denormalised fields from optional Mevzuat,
 * TabloParametresi and LabTabloParametresi records loaded by the caller.
 */
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using System.Collections.Generic;

namespace Syvaza.Business.Mappers
{
    public class NumuneBilgisiMapper
    {
        /// <summary>
        /// Builds the DTO field by field. TabloLimitBirimi and Id keys such as MevzuatId are not
        /// carried over; only their Uid, text or TabloLimitBirimiId counterparts are.
        /// </summary>
        public static NumuneBilgisiDto Map(NumuneBilgisi item, List<NumuneYerindeBakilanParametreDto> parametreler)
        {
            NumuneBilgisiDto nb = new NumuneBilgisiDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                NumuneUid = item.NumuneUid,
                AnalizLaboratuvarUid = item.AnalizLaboratuvarUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                DigerParametreUid = item.DigerParametreUid,
                DigerParametre = item.DigerParametre,
                TabloUid = item.TabloUid,
                Tablo = item.Tablo,
                AlindigiYer = item.AlindigiYer,
                AlindigiNokta = item.AlindigiNokta,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                NumuneAlinmaSekliId = item.NumuneAlinmaSekliId,
                YerindeBakilanParametrelerMi = item.YerindeBakilanParametrelerMi,
                NumuneninMensei = item.NumuneninMensei,
                NumuneninKullanimAmaci = item.NumuneninKullanimAmaci,
                GTIPNumarasi = item.GTIPNumarasi,
                GemiAdi = item.GemiAdi,
                MuhurNumarasi = item.MuhurNumarasi,
                NumuneninTemsilEttigiMiktar = item.NumuneninTemsilEttigiMiktar,
                BirimKomur = item.BirimKomur,
                Ebat = item.Ebat,
                NumuneninMiktariveKabulDurumu = item.NumuneninMiktariveKabulDurumu,
                MusteriAdi = item.MusteriAdi,
                TabloLimitBirimiId = item.TabloLimitBirimiId,
                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu,
                NumuneAlmaStandarti = item.NumuneAlmaStandarti,
                EmisyonSistemiKayitNo = item.EmisyonSistemiKayitNo,
                NumuneStatusuId = item.NumuneStatusuId,
            };

            // A null list leaves YerindeBakilanParametreleri at whatever value the DTO starts
            // with. A non-null list, even an empty one, is attached as the same instance and is
            // not copied.
            if (parametreler != null)
                nb.YerindeBakilanParametreleri = parametreler;

            return nb;
        }

        /// <summary>
        /// Fills the same field set as Map above, for callers that have no on-site parameters. A
        /// field added to one of the two methods must also be added to the other, or the two DTO
        /// shapes drift apart.
        /// </summary>
        public static NumuneBilgisiDto Maps(NumuneBilgisi item)
        {
            NumuneBilgisiDto nb = new NumuneBilgisiDto()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                NumuneUid = item.NumuneUid,
                AnalizLaboratuvarUid = item.AnalizLaboratuvarUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                DigerParametreUid = item.DigerParametreUid,
                DigerParametre = item.DigerParametre,
                TabloUid = item.TabloUid,
                Tablo = item.Tablo,
                AlindigiYer = item.AlindigiYer,
                AlindigiNokta = item.AlindigiNokta,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                NumuneAlinmaSekliId = item.NumuneAlinmaSekliId,
                YerindeBakilanParametrelerMi = item.YerindeBakilanParametrelerMi,
                NumuneninMensei = item.NumuneninMensei,
                NumuneninKullanimAmaci = item.NumuneninKullanimAmaci,
                GTIPNumarasi = item.GTIPNumarasi,
                GemiAdi = item.GemiAdi,
                MuhurNumarasi = item.MuhurNumarasi,
                NumuneninTemsilEttigiMiktar = item.NumuneninTemsilEttigiMiktar,
                BirimKomur = item.BirimKomur,
                Ebat = item.Ebat,
                NumuneninMiktariveKabulDurumu = item.NumuneninMiktariveKabulDurumu,
                MusteriAdi = item.MusteriAdi,
                TabloLimitBirimiId = item.TabloLimitBirimiId,
                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu,
                NumuneAlmaStandarti = item.NumuneAlmaStandarti,
                EmisyonSistemiKayitNo = item.EmisyonSistemiKayitNo,
                NumuneStatusuId = item.NumuneStatusuId,
            };

            return nb;
        }

        /// <summary>
        /// Reverse copy into a new entity, which also takes TabloLimitBirimi from the DTO.
        /// MevzuatId and LaboratuvarVarsayilanMetoduId are not copied and stay at their defaults on
        /// the result.
        /// </summary>
        public static NumuneBilgisi Map(NumuneBilgisiDto item)
        {
            NumuneBilgisi nb = new NumuneBilgisi()
            {
                Guncelleyen = item.Guncelleyen,
                GuncellemeTarihi = item.GuncellemeTarihi,
                Uid = item.Uid,
                Aktif = item.Aktif,
                Ad = item.Ad,
                Aciklama = item.Aciklama,
                NumuneUid = item.NumuneUid,
                AnalizLaboratuvarUid = item.AnalizLaboratuvarUid,
                MevzuatUid = item.MevzuatUid,
                Mevzuat = item.Mevzuat,
                DigerParametreUid = item.DigerParametreUid,
                DigerParametre = item.DigerParametre,
                TabloUid = item.TabloUid,
                Tablo = item.Tablo,
                AlindigiYer = item.AlindigiYer,
                AlindigiNokta = item.AlindigiNokta,
                Enlem = item.Enlem,
                Boylam = item.Boylam,
                NumuneAlinmaSekliId = item.NumuneAlinmaSekliId,
                YerindeBakilanParametrelerMi = item.YerindeBakilanParametrelerMi,
                NumuneninMensei = item.NumuneninMensei,
                NumuneninKullanimAmaci = item.NumuneninKullanimAmaci,
                GTIPNumarasi = item.GTIPNumarasi,
                GemiAdi = item.GemiAdi,
                MuhurNumarasi = item.MuhurNumarasi,
                NumuneninTemsilEttigiMiktar = item.NumuneninTemsilEttigiMiktar,
                BirimKomur = item.BirimKomur,
                Ebat = item.Ebat,
                NumuneninMiktariveKabulDurumu = item.NumuneninMiktariveKabulDurumu,
                MusteriAdi = item.MusteriAdi,
                TabloLimitBirimi = item.TabloLimitBirimi,
                TabloLimitBirimiId = item.TabloLimitBirimiId,
                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu,
                NumuneAlmaStandarti = item.NumuneAlmaStandarti,
                EmisyonSistemiKayitNo = item.EmisyonSistemiKayitNo,
                NumuneStatusuId = item.NumuneStatusuId,
            };

            return nb;
        }

        public static NumuneBilgisi MapRequest(NumuneBilgisiRequest request, NumuneBilgisi entity = null, Mevzuat mevzuat = null, TabloParametresi tablo = null, LabTabloParametresi labTabloParametresi = null)
        {
            // Only a newly created entity takes its Uid from the request; a supplied entity keeps
            // its own Uid.
            if (entity == null)
                entity = new NumuneBilgisi()
                {
                    Uid = request.Uid
                };

            // The following request fields overwrite the entity unconditionally, so a null or
            // empty value in the request replaces the stored one. Ad and Aciklama are not written
            // here, so an update keeps their stored values.
            entity.Aktif = request.Aktif;
            entity.NumuneUid = request.NumuneUid;
            entity.AnalizLaboratuvarUid = request.AnalizLaboratuvarUid;
            entity.AlindigiYer = request.AlindigiYer;
            entity.AlindigiNokta = request.AlindigiNokta;
            entity.Enlem = request.Enlem;
            entity.Boylam = request.Boylam;
            entity.NumuneAlinmaSekliId = request.NumuneAlinmaSekliId;
            // The display name is resolved only for a positive id. For example,
            // NumuneAlinmaSekliId 0 stores 0 and an empty string, while a positive id stores the
            // DisplayName of the matching NumuneAlinmaSekli value.
            entity.NumuneAlinmaSekli = request.NumuneAlinmaSekliId > 0 ? Enumeration.FromValue<NumuneAlinmaSekli>(request.NumuneAlinmaSekliId).DisplayName : string.Empty;
            entity.YerindeBakilanParametrelerMi = request.YerindeBakilanParametrelerMi;
            entity.NumuneninMensei = request.NumuneninMensei;
            entity.NumuneninKullanimAmaci = request.NumuneninKullanimAmaci;
            entity.GTIPNumarasi = request.GTIPNumarasi;
            entity.GemiAdi = request.GemiAdi;
            entity.MuhurNumarasi = request.MuhurNumarasi;
            entity.NumuneninTemsilEttigiMiktar = request.NumuneninTemsilEttigiMiktar;
            entity.BirimKomur = request.BirimKomur;
            entity.Ebat = request.Ebat;
            entity.NumuneninMiktariveKabulDurumu = request.NumuneninMiktariveKabulDurumu;
            entity.MusteriAdi = request.MusteriAdi;
            entity.NumuneAlmaStandarti = request.NumuneAlmaStandarti;
            entity.EmisyonSistemiKayitNo = request.EmisyonSistemiKayitNo;
            entity.NumuneStatusuId = request.NumuneStatusuId;
            // Unlike the line above, this lookup has no guard for 0, so it runs with whatever
            // NumuneStatusuId the request holds.
            entity.NumuneStatusu = Enumeration.FromValue<NumuneStatusu>(request.NumuneStatusuId).DisplayName;
            // Reference data is copied only when the caller found the record. Passing null leaves
            // MevzuatId, MevzuatUid and Mevzuat unchanged on a supplied entity, and at their
            // defaults on a new one.
            if (mevzuat != null)
            {
                entity.MevzuatId = mevzuat.Id;
                entity.MevzuatUid = mevzuat.Uid;
                entity.Mevzuat = mevzuat.Ad;
            }

            // Only Uid and TabloAdi are taken from the table record; no numeric table Id is
            // written here.
            if (tablo != null)
            {
                entity.TabloUid = tablo.Uid;
                entity.Tablo = tablo.TabloAdi;
            }

            // The lab table record supplies both the default method and the limit unit. Its
            // LimitBirimi pair is stored as TabloLimitBirimi, of which Map(NumuneBilgisi) later
            // passes on only the Id.
            if (labTabloParametresi != null)
            {
                entity.LaboratuvarVarsayilanMetoduId = labTabloParametresi.LaboratuvarVarsayilanMetoduId;
                entity.LaboratuvarVarsayilanMetoduUid = labTabloParametresi.LaboratuvarVarsayilanMetoduUid;
                entity.LaboratuvarVarsayilanMetodu = labTabloParametresi.LaboratuvarVarsayilanMetodu;
                entity.TabloLimitBirimiId = labTabloParametresi.LimitBirimiId;
                entity.TabloLimitBirimi = labTabloParametresi.LimitBirimi;
            }

            // When an entity was supplied, the returned object is that same instance with its
            // fields updated in place.
            return entity;
        }
    }
}
