/*
 * Handles emission records and their measurements: each public method checks its request, looks up
 * rows through the repository fields shared by this partial class, maps between entities and
 * contract models with static mappers, and wraps the outcome in a response whose ResponseStatus
 * reports the result. Write methods insert or update an entity, then turn the boolean from
 * SaveChanges into Success or InvalidDatabase, and copy the saved entity into the response only on
 * success. AddEmisyonOlcumBilgisi is the longest path: it checks every referenced row first, then
 * saves the measurement, its device links and its personnel links in three separate commits, and
 * finally returns the whole emission through GetEmisyonRequest and GetEmisyonResponse.
 * DeleteBasvuru removes rows that depend on an emission before the emission row itself.
 */
using Syvaza.Contract;
using Syvaza.Contract.Models.Response;
using Syvaza.Data.Repository;
using Syvaza.Contract.Models.Request;
using Syvaza.Business.Mappers;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Contract.Exceptions;
using Syvaza.Contract.Models.Dto;
using Syvaza.Data.Entity;
using System;
using System.Linq;
using System.Web;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        #region Methods

        /// <summary>
        /// The lookup must match the value's Uid, its KaynakOlcumUid and its EmisyonUid together,
        /// so a value can only be edited through the measurement and emission it belongs to; a
        /// mismatch in any one key gives NotFound.
        /// </summary>
        public EmisyonOlcumDegeriResponse UpdateEmisyonOlcumDegeri(EmisyonOlcumDegeriRequest request)
        {
            var response = new EmisyonOlcumDegeriResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyonOlcumDegeri = _emisyonOlcumDegeriRepository.SelectFirst(x => x.Uid == request.Uid && x.KaynakOlcumUid == request.KaynakOlcumUid && x.EmisyonUid == request.EmisyonUid);

            if (emisyonOlcumDegeri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The mapper writes the request fields onto the entity that was just loaded, and
            // Update records request.Guncelleyen as the updater before the save.
            EmisyonOlcumDegeriMapper.MapUpdateRequest(request, emisyonOlcumDegeri);
            _emisyonOlcumDegeriRepository.Update(emisyonOlcumDegeri, request.Guncelleyen);

            response.Status = _emisyonOlcumDegeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Item is filled only after a successful save, so an InvalidDatabase response carries
            // no mapped value from this call.
            if (response.Status.IsSuccess)
            {
                response.Item = EmisyonOlcumDegeriMapper.Map(emisyonOlcumDegeri);
            }

            return response;
        }
        
        /// <summary>
        /// Adds measurement information for a source and links the lab devices and lab personnel
        /// used; on full success it returns the refreshed emission rather than the inserted
        /// measurement.
        /// </summary>
        public EmisyonResponse AddEmisyonOlcumBilgisi(EmisyonOlcumBilgisiRequest request)
        {
            var response = new EmisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The source is checked before the laboratory; the first missing one stops the call
            // with NotFound and an InnerDescription that names the UID it could not find.
            Kaynak kaynak = _kaynakRepository.SelectFirst(x => x.Uid == request.KaynakUid);
            if (kaynak == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kaynak Bulunamadı > " + request.KaynakUid;
                return response;
            }

            Laboratuvar laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            // Every device UID is checked before anything is inserted, so one unknown UID in
            // either list leaves the database untouched and reports that UID with
            // InvalidRelatedEntity. A null list is skipped, and an empty list passes.
            if (request.LaboratuvarCihazlari != null)
            {
                foreach (var cihazUid in request.LaboratuvarCihazlari)
                {
                    if (_laboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid) == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return response;
                    }
                }
            }

            if (request.LaboratuvarPersonelleri != null)
            {
                foreach (var personelUid in request.LaboratuvarPersonelleri)
                {
                    if (_laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == personelUid) == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı (liste için) > " + personelUid;
                        return response;
                    }
                }
            }

            // The measurement is saved on its own first, because each link row below copies
            // emisyonOlcumBilgisi.Uid and EmisyonUid from it; if this save fails the method
            // returns InvalidDatabase before any links are added.
            EmisyonOlcumBilgisi emisyonOlcumBilgisi = EmisyonOlcumBilgisiMapper.MapRequest(request, null, kaynak, laboratuvar);
            _emisyonOlcumBilgisiRepository.Insert(emisyonOlcumBilgisi, request.Guncelleyen);
            response.Status = _emisyonOlcumBilgisiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
            {
                return response;
            }

            // Each device is loaded again to copy its Id, Uid and Ad into the link row, which gets
            // a fresh GUID without dashes as its Uid and Tur fixed at 1.
            if (request.LaboratuvarCihazlari != null)
            {
                foreach (var cihazUid in request.LaboratuvarCihazlari)
                {
                    var labCihazi = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid);
                    if (labCihazi == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return response;
                    }
                    EmisyonKullanilanLaboratuvarCihaziRequest emisyonKullanilanCihaz = new EmisyonKullanilanLaboratuvarCihaziRequest
                    {
                        Uid = Guid.NewGuid().ToNoDashString(),
                        Guncelleyen = 1,
                        OlcumBilgisiUid = emisyonOlcumBilgisi.Uid,
                        Tur = 1,
                        LaboratuvarCihaziId = labCihazi.Id,
                        LaboratuvarCihaziUid = labCihazi.Uid,
                        LaboratuvarCihazi = labCihazi.Ad,
                        EmisyonUid = emisyonOlcumBilgisi.EmisyonUid
                    };

                    var eklenecekEmisyonKullanilanCihaz = EmisyonKullanilanLaboratuvarCihaziMapper.MapRequest(emisyonKullanilanCihaz);
                    _emisyonKullanilanLaboratuvarCihaziRepository.Insert(eklenecekEmisyonKullanilanCihaz, request.Guncelleyen);
                }
            }
            // All device links are committed in one save after the loop; if it fails, the
            // measurement row from the earlier save stays in the database and the call returns
            // InvalidDatabase.
            response.Status = _emisyonKullanilanLaboratuvarCihaziRepository.SaveChanges()
    ? ResponseStatus.Success
    : ResponseStatus.InvalidDatabase;
            if (!response.Status.IsSuccess)
            {
                return response;
            }

            // Personnel links follow the same steps as the device links: load each person, build a
            // link request with a new dashless Uid, map it and insert it, then commit them all
            // together.
            if (request.LaboratuvarPersonelleri != null)
            {
                foreach (var personelUid in request.LaboratuvarPersonelleri)
                {
                    var labPersoneli = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == personelUid);
                    if (labPersoneli == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı (liste için) > " + personelUid;
                        return response;
                    }

                    EmisyonKullanilanLaboratuvarPersoneliRequest emisyonPersonel = new EmisyonKullanilanLaboratuvarPersoneliRequest
                    {
                        Uid = Guid.NewGuid().ToNoDashString(),
                        Guncelleyen = 1,
                        OlcumBilgisiUid = emisyonOlcumBilgisi.Uid,
                        Tur = 1,

                        LaboratuvarPersoneliId = labPersoneli.Id,
                        LaboratuvarPersoneliUid = labPersoneli.Uid,
                        LaboratuvarPersoneli = labPersoneli.Ad,
                        EmisyonUid = emisyonOlcumBilgisi.EmisyonUid
                    };
                    var eklenecekEmisyonPersonel = EmisyonKullanilanLaboratuvarPersoneliMapper.MapRequest(emisyonPersonel);
                    _emisyonKullanilanLaboratuvarPersoneliRepository.Insert(eklenecekEmisyonPersonel, request.Guncelleyen);
                }
            }
            response.Status = _emisyonKullanilanLaboratuvarPersoneliRepository.SaveChanges()
                  ? ResponseStatus.Success
                  : ResponseStatus.InvalidDatabase;

            // On success the response built so far is dropped, and the caller receives the full
            // emission loaded by EmisyonUid using the requester's Guncelleyen.
            if (response.Status.IsSuccess)
            {
                var emisyonRequest = GetEmisyonRequest(request.EmisyonUid, request.Guncelleyen);
                var emisyonResponse = GetEmisyonResponse(emisyonRequest);

                return emisyonResponse;
            }

            return response;
        }

        /// <summary>
        /// Lists every measurement recorded for an emission, newest first.
        /// </summary>
        public EmisyonOlcumBilgisiResponse GetEmisyonKaynakOlcum(EmisyonOlcumBilgisiRequest request)
        {
            var response = new EmisyonOlcumBilgisiResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The rows are sorted by descending Id, so the most recently inserted measurement is
            // first; when no rows match, the loop adds nothing and the status is still Success.
            var emisyonBilgisi = _emisyonOlcumBilgisiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid).OrderByDescending(x => x.Id);

            if (emisyonBilgisi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyonBilgisi)
            {
                response.Items.Add(EmisyonOlcumBilgisiMapper.Map(item));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Deletes an emission application together with its source info, lab device, lab
        /// personnel, source parameter and measurement value rows, all matched on EmisyonUid.
        /// </summary>
        public EmisyonResponse DeleteBasvuru(EmisyonRequest request)
        {
            var response = new EmisyonResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyon = _emisyonRepository.SelectFirst(x => x.Uid == request.Uid);
            if (emisyon == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // Dependent rows are queued for deletion before the emission row itself, and they are
            // saved in the same order below.
            _emisyonKaynakBilgisiRepository.Delete(x => x.EmisyonUid == request.Uid);
            _emisyonLaboratuvarCihaziRepository.Delete(x => x.EmisyonUid == request.Uid);
            _emisyonLaboratuvarPersoneliRepository.Delete(x => x.EmisyonUid == request.Uid);
            _emisyonKaynakParametresiRepository.Delete(x => x.EmisyonUid == request.Uid);
            _emisyonOlcumDegeriRepository.Delete(x => x.EmisyonUid == request.Uid);
            _emisyonRepository.Delete(x => x.Uid == request.Uid);

            _emisyonKaynakBilgisiRepository.SaveChanges();
            _emisyonLaboratuvarCihaziRepository.SaveChanges();
            _emisyonLaboratuvarPersoneliRepository.SaveChanges();
            _emisyonKaynakParametresiRepository.SaveChanges();
            _emisyonOlcumDegeriRepository.SaveChanges();



            // Only the save of the emission row decides the outcome: false throws
            // DeleteBasvuruException carrying the UID instead of returning a failure status.
            if (_emisyonRepository.SaveChanges())
            {
                response.Status = ResponseStatus.Success;
            }
            else
            {
                throw new DeleteBasvuruException(request.Uid);
            }

            return response;
        }

        /// <summary>
        /// Returns the document parameter rows of one emission; the emission key is taken from
        /// request.Uid, not from a separate EmisyonUid field.
        /// </summary>
        public EmisyonBelgeParametresiResponse GetEmisyonMKPMTable(EmisyonBelgeParametresiRequest request)
        {
            var response = new EmisyonBelgeParametresiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyonBilgisi = _emisyonBelgeParametresiRepository.SelectAll(x => x.EmisyonUid == request.Uid);

            if (emisyonBilgisi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyonBilgisi)
            {
                response.Items.Add(EmisyonBelgeParametresiMapper.Map(item));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
        
        /// <summary>
        /// Finds emissions by system number; more than one emission can match, and each match is
        /// mapped into Items, so an unknown number gives Success with no items.
        /// </summary>
        public EmisyonResponse GetSistemNo(EmisyonRequest request)
        {
            var response = new EmisyonResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyon = _emisyonRepository.SelectAll(x => x.SistemNumarasi == request.SistemNumarasi);
            if (emisyon == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyon)
            {
                response.Items.Add(EmisyonMapper.Map(item));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns the date rows of one emission, again keyed by request.Uid; each row is mapped
        /// into Items in the order the repository returns them.
        /// </summary>
        public EmisyonTarihResponse GetEmisyonTarih(EmisyonTarihRequest request)
        {
            var response = new EmisyonTarihResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyonBilgisi = _emisyonTarihRepository.SelectAll(x => x.EmisyonUid == request.Uid);

            if (emisyonBilgisi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in emisyonBilgisi)
            {
                response.Items.Add(EmisyonTarihMapper.Map(item));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Adds one measured value under an existing measurement; KaynakOlcumUid must be the Uid of
        /// an EmisyonOlcumBilgisi row.
        /// </summary>
        public EmisyonOlcumDegeriResponse AddEmisyonOlcumDegeri(EmisyonOlcumDegeriRequest request)
        {
            var response = new EmisyonOlcumDegeriResponse();
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyonOlcumBilgisi = _emisyonOlcumBilgisiRepository.SelectFirst(x => x.Uid == request.KaynakOlcumUid);
            if (emisyonOlcumBilgisi == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Ölçüm Bilgisi Bulunamadı > " + request.KaynakOlcumUid;
                return response;
            }

            // ParametreUid is matched against MKPM.MetotUid, not against the Uid of the MKPM row
            // itself.
            MKPM mkpm = _mkpmRepository.SelectFirst(x => x.MetotUid == request.ParametreUid);
            if (mkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "mkpm Bulunamadı > " + request.ParametreUid;

                return response;
            }
            // The mapper builds the new value from the request, the parent measurement and the
            // MKPM row, with null as its second argument, as in AddEmisyonOlcumBilgisi.
            var emisyonOlcumDegeri = EmisyonOlcumDegeriMapper.MapRequest(request, null, emisyonOlcumBilgisi, mkpm);
            _emisyonOlcumDegeriRepository.Insert(emisyonOlcumDegeri, request.Guncelleyen);


            response.Status = _emisyonOlcumDegeriRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // As in the update path, Item holds the mapped value only after a successful save.
            if (response.Status.IsSuccess)
            {
                response.Item = EmisyonOlcumDegeriMapper.Map(emisyonOlcumDegeri);
            }

            return response;
        }

        #endregion
    }
}
