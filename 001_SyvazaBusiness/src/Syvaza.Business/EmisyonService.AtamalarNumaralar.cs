/*
 * Handles emission (Emisyon) records and related assignments: adding staff and device assignments
 * to cooperations, marking a cooperation as assigned, counting measurements, computing remaining
 * working days and changing an emission's status. The public operations validate the request, look
 * up entities by Uid through the repositories and apply changes. They set Success only when
 * SaveChanges reports true, and they map the response item only in that case. Private helpers
 * build record and system numbers for emissions and assemble minimal request objects or lookup
 * responses. The two calculation methods return plain integers and use 0 when the emission is not
 * found.
 */
using System;
using System.Linq;
using System.Text;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        /// <summary>
        /// Loads the referenced laboratory staff member first; if it is missing, the method returns
        /// InvalidRelatedEntity with its Uid. Passing null as the existing entity makes the mapper
        /// create a new cooperation-staff row, which is inserted and saved; Item is mapped only
        /// after a successful save.
        /// </summary>
        public IsbirligiLaboratuvarPersoneliResponse AddPersonelAtamasi(IsbirligiLaboratuvarPersoneliRequest request)
        {
            IsbirligiLaboratuvarPersoneliResponse response = new IsbirligiLaboratuvarPersoneliResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvarPersoneli = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);
            if (laboratuvarPersoneli == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı > " + request.LaboratuvarPersoneliUid;
                return response;
            }

            var entity = IsbirligiLaboratuvarPersoneliMapper.MapRequest(request, null, laboratuvarPersoneli);
            _isbirligiLaboratuvarPersoneliRepository.Insert(entity, request.Guncelleyen);
            response.Status = _isbirligiLaboratuvarPersoneliRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = IsbirligiLaboratuvarPersoneliMapper.Map(entity);
            }

            return response;
        }


        /// <summary>
        /// Same flow as AddPersonelAtamasi, but for a laboratory device: the device must exist,
        /// then a new cooperation-device row is mapped, inserted and saved.
        /// </summary>
        public IsbirligiLaboratuvarCihaziResponse AddCihazAtamasi(IsbirligiLaboratuvarCihaziRequest request)
        {
            IsbirligiLaboratuvarCihaziResponse response = new IsbirligiLaboratuvarCihaziResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvarCihazi = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == request.LaboratuvarCihaziUid);
            if (laboratuvarCihazi == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Laboratuvar Cihazi Bulunamadı > " + request.LaboratuvarCihaziUid;
                return response;
            }

            var entity = IsbirligiLaboratuvarCihaziMapper.MapRequest(request, null, laboratuvarCihazi);
            _isbirligiLaboratuvarCihaziRepository.Insert(entity, request.Guncelleyen);
            response.Status = _isbirligiLaboratuvarCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = IsbirligiLaboratuvarCihaziMapper.Map(entity);
            }

            return response;
        }


        /// <summary>
        /// Sets Atandi on the cooperation matched by both ReferansUid and LaboratuvarUid. The
        /// request is checked with IsNotValidForAtandiUpdate rather than the general IsNotValid.
        /// </summary>
        public IsbirligiResponse IsbirligiAtama(IsbirligiRequest request)
        {
            var response = new IsbirligiResponse();
            if (request.IsNotValidForAtandiUpdate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _isbirligiRepository.SelectFirst(x => x.ReferansUid == request.ReferansUid && x.LaboratuvarUid == request.LaboratuvarUid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            entity.Atandi = true;
            _isbirligiRepository.Update(entity, request.Guncelleyen);
            response.Status = _isbirligiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = IsbirligiMapper.Map(entity);
            }

            return response;
        }

        public BildirimResponse getOlcumAdet(EmisyonRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A TesisId of 0 counts every emission record; any other value counts only that
            // facility's records. The count is returned as a single BildirimDto in Items, with the
            // total in Adet.
            var Adet = request.TesisId != 0 
                ? _emisyonRepository.SelectAll(x => x.TesisId == request.TesisId).Count() 
                : _emisyonRepository.SelectAll().Count();

            response.Items.Add(new BildirimDto() { Adet = Adet });

            response.Status = ResponseStatus.Success;
            return response;
        }

        public int EmisyonCalismaHesabi(EmisyonRequest request)
        {
            var entity = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                return 0;
            }

            // Convert.ToInt32 rounds TotalDays to the nearest whole day, with midpoints going to
            // the even number. Then 1 is added so that both the first and the last day count: a
            // start and end 14 days apart give 15.
            int Sure = Convert.ToInt32((entity.OlcumBitisTarihi - entity.OlcumBaslangicTarihi).TotalDays) +1;//+1 -> 14 Gün değil 15 Gün İstendiği İçin
            int Ekip = 1;
            var PersonelSayisi = _emisyonLaboratuvarPersoneliRepository.SelectAll(x => x.EmisyonUid == request.Uid).Count();
            var CihazSayisi = _emisyonLaboratuvarCihaziRepository.SelectAll(x => x.EmisyonUid == request.Uid).Count();
            // The number of teams is the smaller of the staff and device counts: 3 staff and 2
            // devices give 2. With no staff or no devices this is 0, and the planned total below
            // becomes 0.
            Ekip = PersonelSayisi <= CihazSayisi ? PersonelSayisi : CihazSayisi;

            // Planned total is days × teams × 11; for example, 15 days and 2 teams give 330.
            int EmisyonCalismaSuresi = Sure * Ekip * 11;

            //  Kaynak Parametre Ölçüm Sürelerinden emisyona bağlı olanların toplamı
            int EmisyonKaynakParametresiSure = _emisyonKaynakParametresiRepository.SelectAll(x => x.EmisyonUid == request.Uid).Sum(x => (int?)x.OlcumSuresi) ?? 0;

            //  Toplam Planlanan - Toplam Kaynak Parametreleri Süresi
            int KalanGun = EmisyonCalismaSuresi - EmisyonKaynakParametresiSure;

            // The result is planned minus recorded source-parameter durations; continuing the
            // example, durations summing to 100 leave 330 − 100 = 230. The result goes negative
            // when recorded durations exceed the plan. The nullable cast makes Sum yield null for
            // no rows, and that null becomes 0.
            return KalanGun;
        }

        public int EmisyonSilmeKontrol(EmisyonRequest request)
        {
            var entity = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                return 0;
            }

            // Returns the days from now until the measurement start, rounded to the nearest day.
            // The value is positive while the start is ahead and negative once it has passed. A
            // missing emission also returns 0, the same value as a start that is roughly now.
            int Sure = Convert.ToInt32((entity.OlcumBaslangicTarihi - DateTime.Now).TotalDays);

            return Sure;
        }

        public EmisyonResponse UpdateEmisyonStatusu(EmisyonRequest request)
        {
            EmisyonResponse response = new EmisyonResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The numeric status and its display text are both written from the same request
            // value, with FromValue resolving the EmisyonStatusu member, so the pair stays
            // consistent.
            entity.EmisyonStatusuId = request.EmisyonStatusuId;
            entity.EmisyonStatusu = Enumeration.FromValue<EmisyonStatusu>(request.EmisyonStatusuId).DisplayName;          

            _emisyonRepository.Update(entity, request.Guncelleyen);

            response.Status = _emisyonRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (response.Status.IsSuccess)
            {
                response.Item = EmisyonMapper.Map(entity);
            }

            return response;
        }

        /// <summary>
        /// Builds a request carrying only the emission Uid and the updating user id; every other
        /// field keeps its default.
        /// </summary>
        private static EmisyonRequest GetEmisyonRequest(string emisyonUid, int guncelleyen)
        {
            var request = new EmisyonRequest();

            request.Uid = emisyonUid;
            request.Guncelleyen = guncelleyen;

            return request;
        }

        private void KayitNumarasiOlustur(Emisyon entity)
        {
            // The prefix is E-, then today's date as yyyyMMdd, then the current minute as two
            // digits, then the laboratory id between dashes; for laboratory 7 at minute 5 it ends
            // in 05-7-. The suffix is one more than the number of stored records that already
            // start with this prefix, so the third record in that minute for that laboratory gets
            // 3. The trailing dash keeps laboratory 7 from matching laboratory 70's prefix.
            var onEk = $"E-{DateTime.Today:yyyyMMdd}{DateTime.Now.Minute:00}-{entity.LaboratuvarId}-";
            entity.KayitNumarasi = onEk + (_emisyonRepository.Count(x => x.KayitNumarasi.StartsWith(onEk)) + 1);
        }

        private void SistemNumarasiOlustur(Emisyon entity)
        {
            // A new Random is created on each call and passed in; the number is 10 characters long
            // and drawn from the 62-character alphabet below.
            var random = new Random();
            entity.SistemNumarasi = GenerateSystemNumber(10, random);
        }

        /// <summary>
        /// Each position is picked on its own with random.Next(62), an index from 0 to 61, so
        /// characters may repeat. A length of 0 appends nothing.
        /// </summary>
        public static string GenerateSystemNumber(int length, Random random)
        {
            string characters = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            StringBuilder result = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                result.Append(characters[random.Next(characters.Length)]);
            }
            return result.ToString();
        }

        private EmisyonResponse GetEmisyonResponse(EmisyonRequest request)
        {
            var response = new EmisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var item = EmisyonMapper.Map(entity);
            // Source records are attached highest Id first: OrderByDescending is part of the
            // query, and the loop then maps each record into the item's KaynakBilgileri in that
            // order.
            var emisyonKaynakBilgileri = _emisyonKaynakBilgisiRepository.SelectAll(x => x.EmisyonUid == entity.Uid).OrderByDescending(x => x.Id);
            foreach (var emisyonKaynakBilgisiEntity in emisyonKaynakBilgileri)
            {
                item.KaynakBilgileri.Add(EmisyonKaynakBilgisiMapper.Map(emisyonKaynakBilgisiEntity));
            }

            response.Item = item;
            response.Status = ResponseStatus.Success;


            return response;
        }


        /// <summary>
        /// Builds a request with only the cancellation-application Uid, the laboratory Uid and the
        /// updating user set.
        /// </summary>
        private static OlcumKaydiIptalBasvurusuRequest GetOlcumKaydiIptalBasvurusuRequest(string uid, string laboratuvarUid, int guncelleyen)
        {
            var request = new OlcumKaydiIptalBasvurusuRequest();

            request.Uid = uid;
            request.LaboratuvarUid = laboratuvarUid;
            request.Guncelleyen = guncelleyen;

            return request;
        }

        /// <summary>
        /// After IsBaseNotValidToManipulate, the cancellation application is looked up by its Uid
        /// alone; the laboratory Uid in the request plays no part in the query.
        /// </summary>
        private OlcumKaydiIptalBasvurusuResponse GetOlcumKaydiIptalBasvurusuResponse(OlcumKaydiIptalBasvurusuRequest request)
        {
            var response = new OlcumKaydiIptalBasvurusuResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _olcumKaydiIptalBasvurusuRepository.SelectFirst(x => x.Uid == request.Uid);
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var dto = OlcumKaydiIptalBasvurusuMapper.Map(entity);
            response.Item = dto;
            response.Status = ResponseStatus.Success;

            return response;
        }

    }
}
