/*
 * Backs the completion step of a laboratory proficiency application, keyed by the application's
 * Uid. The two check methods only read data. Each one builds a text that names what is missing and
 * returns an empty string when nothing is missing. YeterlikTamamla does not call either check. It
 * runs its own, looser existence checks on the related records, moves the application to its next
 * status and saves it. All three methods work through the repository fields of the partial class
 * and take the same BasvuruTamamlaRequest.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Repository;
using System.Linq;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        /// <summary>
        /// Mevcut laboratuvar yeterlilik işlemindeki dosya sekmesindeki zorunlu seçili dosyalarının dolu olup
        /// olmadığını kontrol eder 
        /// </summary>
        public string YeterlikTamamlaDosyaKontrol(BasvuruTamamlaRequest request)
        {
            // An empty result means each of the twelve required file types below has at least one
            // active record. Otherwise the result holds the display names of the missing types, in
            // the order they are checked.
            string result = "";
            // Every query matches the application Uid, one file type and Aktif == true, so a
            // record that has been deactivated does not satisfy the requirement. Any() only tests
            // whether at least one such record exists.
            var cmd1 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.ImzaSirkuleri.Value
               && x.Aktif == true);
            if (!cmd1.Any())
            {
                // The separator is added only once a name is already present. For example, if only
                // ImzaSirkuleri and BankaDekontu are missing, the result is "<ImzaSirkuleri name>
                // , <BankaDekontu name>".
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.ImzaSirkuleri.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.ImzaSirkuleri.DisplayName;
            }
            // The remaining blocks repeat the same query-and-append pattern for one file type
            // each. Adding a required type means adding another block of the same shape.
            var cmd2 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.AkreditasyonBelgesi.Value
               && x.Aktif == true);
            if (!cmd2.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.AkreditasyonBelgesi.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.AkreditasyonBelgesi.DisplayName;
            }
            var cmd3 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.OrganizasyonSemasi.Value
               && x.Aktif == true);
            if (!cmd3.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.OrganizasyonSemasi.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.OrganizasyonSemasi.DisplayName;
            }
            var cmd4 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.AtikBertarafSozlesmesi.Value
               && x.Aktif == true);
            if (!cmd4.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.AtikBertarafSozlesmesi.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.AtikBertarafSozlesmesi.DisplayName;
            }
            var cmd5 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.YeterlilikTestiPlani.Value
               && x.Aktif == true);
            if (!cmd5.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.YeterlilikTestiPlani.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.YeterlilikTestiPlani.DisplayName;
            }
            var cmd6 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.TicaretSicilGazetesi.Value
               && x.Aktif == true);
            if (!cmd6.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.TicaretSicilGazetesi.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.TicaretSicilGazetesi.DisplayName;
            }
            var cmd7 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.TicaretOdasiFaaliyetBelgesi.Value
               && x.Aktif == true);
            if (!cmd7.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.TicaretOdasiFaaliyetBelgesi.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.TicaretOdasiFaaliyetBelgesi.DisplayName;
            }
            var cmd8 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.IsyeriAcmaVeCalismaRuhsati.Value
               && x.Aktif == true);
            if (!cmd8.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.IsyeriAcmaVeCalismaRuhsati.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.IsyeriAcmaVeCalismaRuhsati.DisplayName;
            }
            var cmd9 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.BankaDekontu.Value
               && x.Aktif == true);
            if (!cmd9.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.BankaDekontu.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.BankaDekontu.DisplayName;
            }
            var cmd10 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.FaturaBilgiFormu.Value
               && x.Aktif == true);
            if (!cmd10.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.FaturaBilgiFormu.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.FaturaBilgiFormu.DisplayName;
            }
            var cmd11 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.PersonelAnalizYetkiListesi.Value
               && x.Aktif == true);
            if (!cmd11.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.PersonelAnalizYetkiListesi.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.PersonelAnalizYetkiListesi.DisplayName;
            }
            // This is the last required type, so its name, if missing, always ends the list.
            var cmd12 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid
               && x.DosyaTuruId == LaboratuvarDosyaTuru.PersonelYetkiGorevveSorumlulukListesi.Value
               && x.Aktif == true);
            if (!cmd12.Any())
            {
                if (result != "")
                    result += " , " + LaboratuvarDosyaTuru.PersonelYetkiGorevveSorumlulukListesi.DisplayName;
                else
                    result = LaboratuvarDosyaTuru.PersonelYetkiGorevveSorumlulukListesi.DisplayName;
            }
            // The caller can treat an empty string as "all required files are present" and
            // anything else as a ready-to-show list of names.
            return result;
        }

        /// <summary>
        /// Mevcut laboratuvar yeterlilik işleminde en az bir laboratuvar cihazı ve laboratuvar personeli
        /// eklenip eklenmediğini kontrol eder
        /// </summary>
        public string YeterlikTamamlaGenelKontrol(BasvuruTamamlaRequest request)
        {
            // These checks have no Aktif filter, so any device or personnel record linked to the
            // application counts, whatever its state.
            string result = "";
            var cmd1 = _basvuruLaboratuvarCihaziRepository.SelectAll(
                x => x.BasvuruUid == request.Uid);
            if (!cmd1.Any())
            {
                if (result != "")
                    result = result + " , Laboratuvar Cihazi";
                else
                    result = "Laboratuvar Cihazi";

            }
            var cmd2 = _basvuruLaboratuvarPersoneliRepository.SelectAll(
                x => x.BasvuruUid == request.Uid);
            // The same separator rule applies here. If both are missing, the list reads
            // "Laboratuvar Cihazi , Laboratuvar Personeli".
            if (!cmd2.Any())
            {
                if (result != "")
                    result = result + " , Laboratuvar Personeli";
                else
                    result = "Laboratuvar Personeli";

            }
            // The sentence wrapper is added only when something is missing. With both missing, the
            // result is "En az 1 tane Laboratuvar Cihazi , Laboratuvar Personeli
            // Eklemelisiniz...". With neither missing, the result stays empty.
            if (result != "")
                result = "En az 1 tane " + result + " Eklemelisiniz...";
            return result;
        }

        /// <summary>
        /// Seçili Başvuruyu belli bir statüye geçirir
        /// </summary>
        public BasvuruTamamlaResponse YeterlikTamamla(BasvuruTamamlaRequest request)
        {
            var response = new BasvuruTamamlaResponse();

            // An invalid request is rejected before any database read.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;

                return response;
            }

            // The application itself must exist. Every later check and the status change depend on
            // basvuruData.
            var basvuruData = _basvuruRepository.SelectFirst(
                x => x.Uid == request.Uid
                );
            if (basvuruData == null)
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }
            // This only requires at least one laboratory file record of any type, active or not.
            // Checking the specific required types is left to YeterlikTamamlaDosyaKontrol.
            var basvurulaboratbelgeanab1 = _basvuruLaboratuvarDosyasiRepository.SelectAll(
               x => x.BasvuruUid == request.Uid).ToList();

            // Every precondition failure in this method returns the same NotFound status, so the
            // caller cannot tell which related records were absent.
            if (!basvurulaboratbelgeanab1.Any())
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }
            // At least one document parameter record must be linked to the application.
            var basvuruBelgeye = _basvuruBelgeParametresiRepository.SelectAll(
                 x => x.BasvuruUid == request.Uid).ToList();

            if (!basvuruBelgeye.Any())
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }

            var basvuruIsbirligi = _basvuruIsbirligiParametresiRepository.SelectAll(
                 x => x.BasvuruUid == request.Uid).ToList();

            var basvuruLaboratuvarPersoneli = _basvuruLaboratuvarPersoneliRepository.SelectAll(
                 x => x.BasvuruUid == request.Uid).ToList();
            // At least one personnel record is required, with no Aktif filter, matching
            // YeterlikTamamlaGenelKontrol.
            if (!basvuruLaboratuvarPersoneli.Any())
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }
            var basvuruLaboratuvarCihazi = _basvuruLaboratuvarCihaziRepository.SelectAll(
              x => x.BasvuruUid == request.Uid).ToList();

            // At least one device record is required. This is the last check before any data is
            // changed.
            if (!basvuruLaboratuvarCihazi.Any())
            {
                response.Status = ResponseStatus.NotFound;

                return response;
            }
            // The next status depends on whether a file officer is already assigned. Without one,
            // the application waits for assignment. With one, it goes straight into the review
            // process.
            if (basvuruData.DosyaSorumlusuUid == null)
            {
                // The display text and the numeric id are set together from the same
                // BasvuruStatusu entry, so the two fields stay consistent.
                basvuruData.Statu = BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.DisplayName;
                basvuruData.StatuId = BasvuruStatusu.BasvuruSorumlusuAtamasiBekliyor.Value;
            }
            else
            {
                basvuruData.Statu = BasvuruStatusu.BasvuruIncelemeSureci.DisplayName;
                basvuruData.StatuId = BasvuruStatusu.BasvuruIncelemeSureci.Value;
            }
            // The updater from the request is passed along with the entity. SaveChanges returning
            // false is reported as InvalidDatabase, not as an exception.
            _basvuruRepository.Update(basvuruData, request.Guncelleyen);
            response.Status = _basvuruRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Item is filled only on a successful save. On any other status it keeps the default
            // from the new response.
            if (response.Status.IsSuccess)
            {
                response.Item = BasvuruMapper.Map(basvuruData);
            }
            // One response object is returned on every path, and its Status tells the caller which
            // outcome occurred.
            return response;
        }
    }

}
