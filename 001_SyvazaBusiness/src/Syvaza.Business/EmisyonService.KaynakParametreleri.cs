/*
 * Partial emission service methods that manage the sources of an emission measurement and the
 * parameters attached to each source. Each public method first validates the request, returning
 * InvalidRequest on failure, then works through repositories and returns a response whose Status
 * reports the outcome. Adding a parameter inserts the parameter row and several measurement-value
 * rows, saves them, then recomputes the source's total measurement time. Deleting one or all
 * parameters removes the matching measurement-value rows too. Repository Insert, Update and Delete
 * calls take effect only once that repository's SaveChanges returns true.
 */
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Exceptions;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System.Linq;
using System.Web.Script.Serialization;
using Syvaza.Business.Mappers;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        #region Emisyon Kaynak Bilgisi

        //Emisyon Düzenleme sayfasından ilgili ölçüme dair eklenen not,işlem tarihi gibi bilgilerin silinmesi için gerekli WS
        public EmisyonResponse DeleteEmisyonKaynakBilgisi(EmisyonKaynakBilgisiRequest request)
        {
            EmisyonResponse response = new EmisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Removes the source record whose Uid matches the request; the deletion is only queued
            // until SaveChanges on the next line.
            _emisyonKaynakBilgisiRepository.Delete(x => x.Uid == request.Uid);
            response.Status = _emisyonKaynakBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // The caller does not get this method's own response object; it gets the full emission
            // response rebuilt from EmisyonUid and Guncelleyen, so the view reflects the state
            // after the delete.
            return GetEmisyonResponse(GetEmisyonRequest(request.EmisyonUid, request.Guncelleyen));
        }

        //Şube paneli, tesis bilgilerini çekecek;
        public EmisyonResponse GetFirmaveTesis(EmisyonRequest request)
        {
            EmisyonResponse response = new EmisyonResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // A missing emission yields NotFound; otherwise the entity is mapped to a DTO and
            // returned with Success.
            var item = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (item == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            response.Item = EmisyonMapper.Map(item);
            response.Status = ResponseStatus.Success;
            return response;
        }
        public KaynakResponse GetFirmaveTesisKaynaklari(KaynakRequest request)
        {
            KaynakResponse response = new KaynakResponse();
            if (request.Uid.IsNotEmpty())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // Lists every source of the requested firm by FirmaId, newest Id first; a firm with no
            // sources gives an empty Items list with Success.
            var items = _kaynakRepository.SelectAll(x => x.FirmaId == request.FirmaId).OrderByDescending(x => x.Id);
            if (items == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in items)
            {
                response.Items.Add(KaynakMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }


        #endregion Emisyon Kaynak Bilgisi

        #region EmisyonKaynakParametresi

        /// <summary>
        /// Attaches a measurement parameter to an emission source and creates the measurement-value
        /// rows it needs. Lookups run in a fixed order (emission, source record, MKPM, then the
        /// parameter the MKPM points to), and the first missing one returns NotFound with its Uid
        /// in InnerDescription.
        /// </summary>
        public EmisyonKaynakParametresiResponse AddEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request)
        {
            EmisyonKaynakParametresiResponse response = new EmisyonKaynakParametresiResponse();
            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var emisyon = _emisyonRepository.SelectFirst(x => x.Uid == request.EmisyonUid);
            if (emisyon == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Emisyon Bilgisi Bulunamadı > " + request.EmisyonUid;
                return response;
            }

            var emisyonKaynakBilgisi = _emisyonKaynakBilgisiRepository.SelectFirst(x => x.Uid == request.KaynakOlcumUid);
            if (emisyonKaynakBilgisi == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Emisyon Kaynak Bilgisi Bulunamadı > " + request.KaynakOlcumUid;
                return response;
            }

            var mkpm = _mkpmRepository.SelectFirst(x => x.Uid == request.MKPMUid);
            if (mkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "MKPM Bilgisi Bulunamadı > " + request.MKPMUid;
                return response;
            }

            // The parameter is found through the MKPM record's ParametreUid, not through a value
            // in the request.
            var parametre = _parametreRepository.SelectFirst(x => x.Uid == mkpm.ParametreUid);
            if (parametre == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Parametre Bilgisi Bulunamadı > " + mkpm.ParametreUid;
                return response;
            }

            // The emission, source and MKPM uids together identify a parameter row. If that row
            // already exists the call returns Success with no Item and inserts nothing, so
            // repeating the same request is harmless.
            var emisyonKaynakParametresi = _emisyonKaynakParametresiRepository.SelectFirst(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid && x.MKPMUid == request.MKPMUid);
            if (emisyonKaynakParametresi != null)
            {
                response.Status = ResponseStatus.Success;
                return response;
            }


            // The parameter entity is mapped before the loop below changes request.DegerTuruId.
            var _emisyonKaynakParametresi = EmisyonKaynakParametresiMapper.MapRequest(request, null, emisyonKaynakBilgisi, mkpm, parametre);
            // Runs twice and inserts two measurement-value rows for the same MKPM, the first with
            // DegerTuruId 2 and the second with 1. Because the request object itself is changed,
            // request.DegerTuruId is still 1 after the loop, including for the mapping calls
            // further down.
            for (int i = 0; i <= 1; i++)
            {
                request.DegerTuruId = i == 0 ? 2 : 1;
                var _eOlcumDegeri = EmisyonOlcumDegeriMapper.MapRequestKaynakParametresi(request, null, emisyonKaynakBilgisi, mkpm);
                _emisyonOlcumDegeriRepository.Insert(_eOlcumDegeri, request.Guncelleyen);
                
            }
            
            _emisyonKaynakParametresiRepository.Insert(_emisyonKaynakParametresi, request.Guncelleyen);

            // Selects the parameters whose default laboratory method uid and description match the
            // fixed values here; each of them gets a fixed-value measurement row for this source.
            var emisyonOlcumDegerleri = _parametreRepository.SelectAll(x => x.LaboratuvarVarsayilanMetoduUid == "76DB6DF0BA8B45E99DF8C8D404B800EF" && x.Aciklama == "Emisyon için");
            if (emisyonOlcumDegerleri.Any())
            {
                foreach (var parametre1 in emisyonOlcumDegerleri)
                {
                    // A fixed-value row that already exists for this parameter, source and
                    // emission is skipped. Adding a second MKPM to the same source therefore does
                    // not create these rows again.
                    var emisyonOlcumDegerisorgu = _emisyonOlcumDegeriRepository.SelectFirst(x => x.ParametreUid == parametre1.Uid && x.KaynakOlcumUid == request.KaynakOlcumUid && x.EmisyonUid == request.EmisyonUid);
                    if (emisyonOlcumDegerisorgu != null)
                    {
                        continue;
                    }
                    // The row is first mapped with default values, and the Uid checks below can
                    // then override its unit. Each override sets BirimId and copies Birim from the
                    // matching LimitBirimi DisplayName, so the id and the text stay in step.
                    var _eOlcumDegeri = EmisyonOlcumDegeriMapper.MapRequestSabitDegerler(request, null, emisyonKaynakBilgisi, parametre1);
                    //İlk Bakılan Parametrenin Bacaçapı İse Birim M Olsun
                    if (parametre1.Uid == "07C56549C9AD423C9359763783DD2CF7")
                    {
                        _eOlcumDegeri.BirimId = LimitBirimi.c.Value;
                        _eOlcumDegeri.Birim = Enumeration.FromValue<LimitBirimi>(_eOlcumDegeri.BirimId).DisplayName;
                    }
                    //Gaz Hızı için birim m/sn olarak gözükmeli
                    if (parametre1.Uid == "5520383207A44C32AC22AAC3C39786BE")
                    {
                        _eOlcumDegeri.BirimId = LimitBirimi.msn.Value;
                        _eOlcumDegeri.Birim = Enumeration.FromValue<LimitBirimi>(_eOlcumDegeri.BirimId).DisplayName;
                    }
                    //Degeroran için Birim Oranı İçin Birim % olarak gözükmeli
                    if (parametre1.Uid == "0CE7E70C5934461A8C8CC9E62F84EA3B")
                    {
                        _eOlcumDegeri.BirimId = LimitBirimi.Yuzde.Value;
                        _eOlcumDegeri.Birim = Enumeration.FromValue<LimitBirimi>(_eOlcumDegeri.BirimId).DisplayName;
                    }
                    //Debi (Actual)
                    if (parametre1.Uid == "8FD7B0FD24534F9394E3B08A20F8714B")
                    {
                        _eOlcumDegeri.BirimId = LimitBirimi.pa.Value;
                        _eOlcumDegeri.Birim = Enumeration.FromValue<LimitBirimi>(_eOlcumDegeri.BirimId).DisplayName;
                    }
                    //DEBİ (NOMİNAL )
                    if (parametre1.Uid == "FC21B6C4C622402BA4B6F955ED55EE82")
                    {
                        _eOlcumDegeri.BirimId = LimitBirimi.pa.Value;
                        _eOlcumDegeri.Birim = Enumeration.FromValue<LimitBirimi>(_eOlcumDegeri.BirimId).DisplayName;
                    }
                    _emisyonOlcumDegeriRepository.Insert(_eOlcumDegeri, request.Guncelleyen);
                }
            }

                // The parameter repository saves before the measurement-value repository. Each
                // failure returns InvalidDatabase at once, so if the second save fails the
                // parameter row stays saved and the total time is not updated.
                response.Status = _emisyonKaynakParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                if (!response.Status.IsSuccess) return response;
                response.Status = _emisyonOlcumDegeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                if (!response.Status.IsSuccess) return response;
                if (response.Status.IsSuccess)
                {
                    // The total is summed after the save, so it includes the new row. For example,
                    // existing parameters of 30 and 20 plus a new one of 15 give ToplamOlcumSuresi
                    // 65 on the source record.
                    var toplamOlcumSuresi = _emisyonKaynakParametresiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid).Sum(x => x.OlcumSuresi);
                    emisyonKaynakBilgisi.ToplamOlcumSuresi = toplamOlcumSuresi;
                    _emisyonKaynakBilgisiRepository.Update(emisyonKaynakBilgisi, request.Guncelleyen);
                    //Emisyondan Emisyon Parametresine Eklenen Süre üzere Toplam Süre Güncellemesi Yapıldı
                    response.Status = _emisyonKaynakBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                    if (!response.Status.IsSuccess) return response;
                    if (response.Status.IsSuccess)
                    {
                        // Item is filled only when all three saves succeed.
                        response.Item = EmisyonKaynakParametresiMapper.Map(_emisyonKaynakParametresi);
                    }
                }
            return response;
        }
        /// <summary>
        /// Removes a single parameter, identified by emission, source and MKPM uids, together with
        /// the measurement-value rows carrying the same three uids. It returns NotFound when no
        /// such parameter exists.
        /// </summary>
        public EmisyonKaynakParametresiResponse DeleteEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request)
        {
            EmisyonKaynakParametresiResponse response = new EmisyonKaynakParametresiResponse();
            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var emisyonKaynakParametresi = _emisyonKaynakParametresiRepository.SelectFirst(x => x.EmisyonUid == request.EmisyonUid
                                                                                             && x.KaynakOlcumUid == request.KaynakOlcumUid
                                                                                             && x.MKPMUid == request.MKPMUid);
            if (emisyonKaynakParametresi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // These deletes do not touch the fixed-value rows found by ParametreUid in the add
            // method, unless those rows also carry this MKPMUid.
            _emisyonKaynakParametresiRepository.Delete(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid && x.MKPMUid == request.MKPMUid);
            _emisyonOlcumDegeriRepository.Delete(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid && x.MKPMUid == request.MKPMUid);
            // The && stops early, so the measurement-value save runs only if the parameter save
            // returns true. Either failure throws DeleteBasvuruException instead of returning a
            // status.
            if (_emisyonKaynakParametresiRepository.SaveChanges() && _emisyonOlcumDegeriRepository.SaveChanges())
            {
                response.Status = ResponseStatus.Success;

            }
            else
            {
                throw new DeleteBasvuruException(request.EmisyonUid);
            }
            return response;
        }


        /// <summary>
        /// TÜmü Sil Tetiklendiğinde O ana kadar Eklenmiş Kaynak Parametereleri ile Ölçüm Sonuçları Siliniyor
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public EmisyonKaynakParametresiResponse DeleteAllEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request)
        {
            EmisyonKaynakParametresiResponse response = new EmisyonKaynakParametresiResponse();
            if (request.IsNotValidForMultiInsert())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // The existence check needs at least one parameter for the emission and source pair.
            // Otherwise NotFound is returned and no measurement values are removed.
            var emisyonKaynakParametresi = _emisyonKaynakParametresiRepository.SelectFirst(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid);
            if (emisyonKaynakParametresi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // Unlike the single delete, these filters omit MKPMUid, so every parameter and
            // measurement-value row of this emission source is removed.
            _emisyonKaynakParametresiRepository.Delete(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid);
            _emisyonOlcumDegeriRepository.Delete(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid);
            if (_emisyonKaynakParametresiRepository.SaveChanges() && _emisyonOlcumDegeriRepository.SaveChanges())
            {
                //Toplam ölçüm Süresi Sıfırlanıyor
                var emisyonKaynakBilgisi = _emisyonKaynakBilgisiRepository.SelectFirst(x => x.EmisyonUid == request.EmisyonUid && x.Uid == request.KaynakOlcumUid);
                emisyonKaynakBilgisi.ToplamOlcumSuresi = 0;
                _emisyonKaynakBilgisiRepository.Update(emisyonKaynakBilgisi, request.Guncelleyen);
                // The status is set to Success whatever this save returns; only the two delete
                // saves above decide between success and the exception.
                _emisyonKaynakBilgisiRepository.SaveChanges();
                response.Status = ResponseStatus.Success;
            }
            else
            {
                throw new DeleteBasvuruException(request.EmisyonUid);
            }
            return response;
        }
        /// <summary>
        /// Read-only listing that uses the lighter IsBaseNotValid check. It returns every parameter
        /// of the emission and source pair, and an empty result still gives Success with no items.
        /// </summary>
        public EmisyonKaynakParametresiResponse GetEmisyonKaynakParametresi(EmisyonKaynakParametresiRequest request)
        {
            EmisyonKaynakParametresiResponse response = new EmisyonKaynakParametresiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var items = _emisyonKaynakParametresiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid);
            if (items == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var item in items)
            {
                response.Items.Add(EmisyonKaynakParametresiMapper.Map(item));
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion EmisyonKaynakParametresi
    }
}
