/*
 * Reads a laboratory's cooperation parameters, document parameters and parameter-device links from
 * repository fields shared across the partial class, and maps them into step-4, step-5 or device
 * responses. Each read method follows the same path: check the request, query one repository with
 * a filter, return NotFound when the query gives null, otherwise map every entity into the
 * response and set Success. AddLaboratuvarParametreCihazi is the one writer. It updates a document
 * parameter, replaces that parameter's device links for the laboratory, saves, and on success
 * hands back the result of GetLaboratuvar.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        #region Methods

        /// <summary>
        /// Lists cooperation parameters matching both the laboratory Uid and request.KapsamUid,
        /// while four fixed KapsamUid values are always filtered out. If request.KapsamUid is one
        /// of those four, the filter can match nothing, so an empty collection gives Success with
        /// no items.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiTableAnalizOlcum(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            #region Validation

            // Uses the request's base manipulation check instead of StringHelper.IsNotUid, so what
            // counts as invalid here is decided by that extension; a failing request gets
            // InvalidRequest and an empty Items list.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }

            #endregion



            var entities = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.KapsamUid == request.KapsamUid && x.KapsamUid != "4411ADB871F648FE94E8BF56210794D8" && x.KapsamUid != "2878D958EBCD4A13A82BE075163E3B41" && x.KapsamUid != "6410183066D6415E9D064E07D9CCECF9" && x.KapsamUid != "8191ACD54401431EB1B9732C4F7BF720", false);

            // Only a null result maps to NotFound; an empty collection falls through to the loop
            // and returns Success with no items, so callers must treat an empty list as "nothing
            // found".
            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarIsbirligiParametresiMapper.Map(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Here request.Uid is compared with the parameter's own Uid, not with LaboratuvarUid as in
        /// the methods below. Entries are built with MapSelectList rather than Map, giving the
        /// select-list shape of the DTO.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiSelectlistMKPM(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            #region Validation

            if (StringHelper.IsNotUid(request.Uid))
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }


            #endregion



            var entities = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.Uid == request.Uid, false);

            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarIsbirligiParametresiMapper.MapSelectList(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns every cooperation parameter of the laboratory in request.Uid whose
        /// IsbirligiTipiId equals IsbirligiTipi.Yurtici, with no scope filter. The three ForX
        /// variants below add a match on the Kapsam text.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPM(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            #region Validation

            if (StringHelper.IsNotUid(request.Uid))
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }


            #endregion



            var entities = _laboratuvarIsbirligiParametresiRepository.SelectAll
                (x => x.LaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value, false);

            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarIsbirligiParametresiMapper.Map(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPMForEmisyon(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            #region Validation

            if (StringHelper.IsNotUid(request.Uid))
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }


            #endregion



            // Kapsam is compared with a literal text value rather than a Uid, so rows whose stored
            // Kapsam text is written differently are left out of this list.
            var entities = _laboratuvarIsbirligiParametresiRepository.SelectAll
                (x => x.LaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value && x.Kapsam == "Emisyon", false);

            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarIsbirligiParametresiMapper.Map(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPMForGurultu(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            #region Validation

            if (StringHelper.IsNotUid(request.Uid))
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }


            #endregion



            // Accepts two Kapsam values. The first literal contains Turkish letters and the second
            // does not, so each must match the stored text as written for rows to appear.
            var entities = _laboratuvarIsbirligiParametresiRepository.SelectAll
                (x => x.LaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value && (x.Kapsam == "Gürültü" || x.Kapsam == "Titresim"), false);

            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarIsbirligiParametresiMapper.Map(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        public LaboratuvarDetayAdim5Response GetLaboratuvarIsbirligiMKPMForImisyon(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            #region Validation

            if (StringHelper.IsNotUid(request.Uid))
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }


            #endregion



            // The literal starts with a dotted capital I, which is a different character from a
            // plain I, so stored values using the plain letter do not match.
            var entities = _laboratuvarIsbirligiParametresiRepository.SelectAll
                (x => x.LaboratuvarUid == request.Uid && x.IsbirligiTipiId == IsbirligiTipi.Yurtici.Value && x.Kapsam == "İmisyon", false);

            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarIsbirligiParametresiMapper.Map(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Step-4 select list of all document parameters of the laboratory; the Uid checked and
        /// filtered on is LaboratuvarUid, not Uid.
        /// </summary>
        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPMSelectList(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();

            #region Validation

            if (StringHelper.IsNotUid(request.LaboratuvarUid))
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }


            #endregion



            var entities = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid, false);

            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarBelgeParametresiMapper.MapSelectList(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Public entry that only delegates to the private builder below.
        /// </summary>
        public LaboratuvarDetayAdim4Response GetLaboratuvarBelgeParametresi(LaboratuvarDetayAdim4Request request)
        {
            return GetLaboratuvarBelgeParametresiResponse(request);
        }

        /// <summary>
        /// Single-item lookup. Unlike the list methods it fills response.Item, and a missing entity
        /// gives NotFound rather than an empty list.
        /// </summary>
        private LaboratuvarDetayAdim4Response GetLaboratuvarBelgeParametresiResponse(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();

            #region Validation

            if (request.IsNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }

            #endregion

            #region Check Entity Null

            // SelectFirst returns one match for request.Uid, so a later duplicate Uid would never
            // be returned.
            var entity = _laboratuvarBelgeParametresiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }

            #endregion

            #region Map Response

            var dto = LaboratuvarBelgeParametresiMapper.Map(entity);

            response.Item = dto;

            #endregion

            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists device links for one document parameter inside one laboratory. Both Uids must
        /// match, so a link stored under another laboratory for the same parameter is not returned.
        /// </summary>
        public LaboratuvarParametreCihaziResponse GetParametreCihazlari(LaboratuvarParametreCihaziRequest request)
        {
            var response = new LaboratuvarParametreCihaziResponse();

            #region Validation

            if (request.IsBaseNotValid())
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }

            #endregion



            var entities = _laboratuvarParametreCihaziRepository.SelectAll(x => x.BelgeParametresiUid == request.BelgeParametresiUid && x.LaboratuvarUid == request.LaboratuvarUid, false);

            if (entities == null)
            {
                response.Status = Core.Enumerations.ResponseStatus.NotFound;
                return response;
            }


            // Add each entity to the response items
            foreach (var entity in entities)
            {
                var dto = LaboratuvarParametreCihaziMapper.Map(entity);
                response.Items.Add(dto);
            }

            // Set success status
            response.Status = Core.Enumerations.ResponseStatus.Success;
            return response;
        }
        /// <summary>
        /// GuncellemeUid names the document parameter being edited and LaboratuvarCihazlari the
        /// device Uids to link to it. Order matters: the parameter is updated and saved, then old
        /// links are deleted and saved, then new links are staged and committed by the last
        /// SaveChanges.
        /// </summary>
        public LaboratuvarResponse AddLaboratuvarParametreCihazi(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarResponse();
            #region Validation

            if (StringHelper.IsNotUid(request.GuncellemeUid))
            {
                response.Status = Core.Enumerations.ResponseStatus.InvalidRequest;
                return response;
            }

            #endregion

            #region Update Parametreler

            var belgeParametresiEntity = _laboratuvarBelgeParametresiRepository.SelectFirst(x => x.Uid == request.GuncellemeUid);

            // A missing document parameter is not an error here. The method goes on to save and to
            // relink devices against GuncellemeUid anyway.
            if (belgeParametresiEntity != null)
            {
                LaboratuvarBelgeParametresiMapper.MapRequest(request, belgeParametresiEntity);
                _laboratuvarBelgeParametresiRepository.Update(belgeParametresiEntity, request.Guncelleyen);
            }

            // SaveChanges runs even when nothing was updated. Later assignments overwrite this
            // status, so the value finally returned comes from the last SaveChanges call.
            response.Status = _laboratuvarBelgeParametresiRepository.SaveChanges()
                ? Core.Enumerations.ResponseStatus.Success
                : Core.Enumerations.ResponseStatus.InvalidDatabase;

            #endregion



            #region Adding Laboratuvar Parametreler

            // Only used as a marker that at least one link already exists for this laboratory and
            // parameter. It decides whether the bulk delete below runs.
            var parametreCihaziEntity = _laboratuvarParametreCihaziRepository.SelectFirst(x => x.LaboratuvarUid == request.LaboratuvarUid && x.BelgeParametresiUid == request.GuncellemeUid);

            if (request.LaboratuvarCihazlari != null)
            {
                foreach (var cihazUid in request.LaboratuvarCihazlari)
                {
                    // The delete runs at most once per call, because parametreCihaziEntity is
                    // cleared right after. For example, with three device Uids and existing links,
                    // the first pass deletes and saves, and all three passes then stage their
                    // link, so later passes cannot wipe links staged earlier.
                    if (parametreCihaziEntity != null)
                    {
                        _laboratuvarParametreCihaziRepository.Delete(x => x.LaboratuvarUid == request.LaboratuvarUid && x.BelgeParametresiUid == request.GuncellemeUid);
                        response.Status = _laboratuvarParametreCihaziRepository.SaveChanges()
                            ? Core.Enumerations.ResponseStatus.Success
                            : Core.Enumerations.ResponseStatus.InvalidDatabase;
                        parametreCihaziEntity = null;
                    }

                    // Each device Uid must exist. The first unknown one returns
                    // InvalidRelatedEntity with that Uid appended to InnerDescription. This
                    // happens before the final SaveChanges below, although the delete above has
                    // already been saved.
                    var cihazEntity = _laboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid);

                    if (cihazEntity == null)
                    {
                        response.Status = Core.Enumerations.ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return response;
                    }

                    // Looks for a link whose LaboratuvarUid equals the device Uid. If one is found
                    // it is remapped and updated; otherwise a new link is mapped from the device
                    // entity and inserted.
                    var newParametreCihaziEntity = _laboratuvarParametreCihaziRepository.SelectFirst(x => x.LaboratuvarUid == cihazUid);

                    // The mapper receives only BelgeParametresiUid and a fixed Guncelleyen of 1,
                    // while the Update and Insert calls below record request.Guncelleyen.
                    var parametreRequest = new LaboratuvarParametreCihaziRequest { Guncelleyen = 1, BelgeParametresiUid = request.GuncellemeUid };


                    if (newParametreCihaziEntity != null)
                    {
                        newParametreCihaziEntity = LaboratuvarParametreCihaziMapper.MapRequest(parametreRequest, newParametreCihaziEntity, cihazEntity);
                        _laboratuvarParametreCihaziRepository.Update(newParametreCihaziEntity, request.Guncelleyen);
                    }
                    else
                    {
                        newParametreCihaziEntity = LaboratuvarParametreCihaziMapper.MapRequest(parametreRequest, null, cihazEntity);
                        _laboratuvarParametreCihaziRepository.Insert(newParametreCihaziEntity, request.Guncelleyen);
                    }
                }
            }
            else
            {
                // A null device list means all links for this laboratory and parameter are
                // removed. An empty but non-null list skips the loop entirely, so existing links
                // stay in place.
                if (parametreCihaziEntity != null)
                {
                    _laboratuvarParametreCihaziRepository.Delete(x => x.LaboratuvarUid == request.LaboratuvarUid && x.BelgeParametresiUid == request.GuncellemeUid);
                    response.Status = _laboratuvarParametreCihaziRepository.SaveChanges()
                        ? Core.Enumerations.ResponseStatus.Success
                        : Core.Enumerations.ResponseStatus.InvalidDatabase;
                }
            }
            // Commits the links staged in the loop. Its result replaces every earlier status and
            // is the only status checked next.
            response.Status = _laboratuvarParametreCihaziRepository.SaveChanges()
               ? Core.Enumerations.ResponseStatus.Success
               : Core.Enumerations.ResponseStatus.InvalidDatabase;

            #endregion

            // On a failed final save the caller gets InvalidDatabase and no laboratory data.
            if (!response.Status.IsSuccess) return response;

            #region Return Laboratuvar

            // On success the reply is the laboratory itself, built from LaboratuvarUid and
            // Guncelleyen, rather than a list of the saved devices. Its status comes from
            // GetLaboratuvar, not from the saves above.
            var laboratuvarRequest = new LaboratuvarRequest();
            laboratuvarRequest.Uid = request.LaboratuvarUid;
            laboratuvarRequest.Guncelleyen = request.Guncelleyen;

            var returningResponse = GetLaboratuvar(laboratuvarRequest);

            #endregion

            return returningResponse;
        }

        #endregion
    }
}
