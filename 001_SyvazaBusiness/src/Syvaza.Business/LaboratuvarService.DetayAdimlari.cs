/*
 * Serves the detail steps of the laboratory service: one update of a laboratory record, five reads
 * that return the rows linked to a laboratory by its Uid, and a listing of active laboratories.
 * Each method follows the same sequence: create an empty response, return InvalidRequest if the
 * base check fails, query through the injected repositories, map each entity into the response,
 * and set Success last. The laboratory repository is shared by every method, while each step read
 * also queries its own child repository filtered on LaboratuvarUid. Callers learn the outcome only
 * from Status.
 */
using System.Linq;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Business.Mappers;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        /// <summary>
        /// Step 2 is the only write here: it finds the laboratory by request.Uid, copies the step 2
        /// fields onto the loaded entity, and saves.
        /// </summary>
        public LaboratuvarResponse UpdateLaboratuvarDetayAdim2(LaboratuvarDetayAdim2Request request)
        {
            var response = new LaboratuvarResponse();

            // This uses IsBaseNotValidToManipulate, as the step reads do; GetLaboratuvarlar uses
            // IsBaseNotValid instead.
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.Uid);
            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The mapper changes the entity that was just loaded, so the Update call below
            // persists those field changes.
            LaboratuvarMapper.MapUpdateAdim2(request, laboratuvar);
            // request.Guncelleyen is passed as the updater; nothing reaches the database until
            // SaveChanges.
            _laboratuvarRepository.Update(laboratuvar, request.Guncelleyen);

            // If SaveChanges returns false the status becomes InvalidDatabase and Item stays
            // unset.
            response.Status = _laboratuvarRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            // Item is mapped from the entity after the update, so the caller gets back the values
            // that were saved.
            if (response.Status.IsSuccess)
                response.Item = LaboratuvarMapper.Map(laboratuvar);

            return response;
        }

        /// <summary>
        /// Step 3 returns the LaboratuvarDosyasi rows of one laboratory.
        /// </summary>
        public LaboratuvarDetayAdim3Response GetLaboratuvarDetayAdim3(LaboratuvarDetayAdim3Request request)
        {
            var response = new LaboratuvarDetayAdim3Response();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // The laboratory lookup makes an unknown Uid end in NotFound with a message, rather
            // than an empty success from the child query.
            var laboratuvar =
                _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                // The missing Uid is appended to the description so the caller can see which
                // laboratory was absent.
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }
            
            var laboratuvarDosyalari =
                _laboratuvarDosyasiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);

            // Only a null result gives NotFound; a non-null result with no rows reaches Success
            // with an empty Items list.
            if (laboratuvarDosyalari == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // Rows are mapped in the order the repository yields them; no sorting is applied.
            foreach (var laboratuvarDosyasi in laboratuvarDosyalari)
            {
                response.Items.Add(LaboratuvarDosyasiMapper.Map(laboratuvarDosyasi));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Step 4 follows the step 3 pattern for LaboratuvarBelgeParametresi rows.
        /// </summary>
        public LaboratuvarDetayAdim4Response GetLaboratuvarDetayAdim4(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvar =
                _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var laboratuvarBelgeParametreleri =
                _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);

            // As in step 3, a non-null result with no rows still ends in Success with no items.
            if (laboratuvarBelgeParametreleri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var laboratuvarBelgeParametresi in laboratuvarBelgeParametreleri)
            {
                response.Items.Add(LaboratuvarBelgeParametresiMapper.Map(laboratuvarBelgeParametresi));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Step 5 follows the same pattern for LaboratuvarIsbirligiParametresi rows.
        /// </summary>
        public LaboratuvarDetayAdim5Response GetLaboratuvarDetayAdim5(LaboratuvarDetayAdim5Request request)
        {
            var response = new LaboratuvarDetayAdim5Response();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvar =
                _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var laboratuvarIsbirligiParametreleri =
                _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);

            // Only null is treated as NotFound here as well.
            if (laboratuvarIsbirligiParametreleri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var laboratuvarIsbirligiParametresi in laboratuvarIsbirligiParametreleri)
            {
                response.Items.Add(LaboratuvarIsbirligiParametresiMapper.Map(laboratuvarIsbirligiParametresi));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Step 6 returns LaboratuvarPersoneli rows; its request and response types carry the
        /// entity name rather than a step number.
        /// </summary>
        public LaboratuvarPersoneliResponse GetLaboratuvarDetayAdim6(LaboratuvarPersoneliRequest request)
        {
            var response = new LaboratuvarPersoneliResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvar =
                _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var laboratuvarPersonelleri =
                _laboratuvarPersoneliRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);

            // A null staff result gives NotFound; an empty one gives Success.
            if (laboratuvarPersonelleri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var laboratuvarPersoneli in laboratuvarPersonelleri)
            {
                response.Items.Add(LaboratuvarPersoneliMapper.Map(laboratuvarPersoneli));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Step 7 returns LaboratuvarCihazi rows, using the same lookup, null check and mapping
        /// sequence.
        /// </summary>
        public LaboratuvarCihaziResponse GetLaboratuvarDetayAdim7(LaboratuvarCihaziRequest request)
        {
            var response = new LaboratuvarCihaziResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvar =
                _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);

            if (laboratuvar == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Laboratuvar Bulunamadı > " + request.LaboratuvarUid;
                return response;
            }

            var laboratuvarCihazlari =
                _laboratuvarCihaziRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid);

            // As in the other steps, only a null result stops with NotFound.
            if (laboratuvarCihazlari == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var laboratuvarCihazi in laboratuvarCihazlari)
            {
                response.Items.Add(LaboratuvarCihaziMapper.Map(laboratuvarCihazi));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists active laboratories, highest Id first, optionally narrowed to one Uid or to one
        /// TesisId.
        /// </summary>
        public LaboratuvarResponse GetLaboratuvarlar(LaboratuvarRequest request)
        {
            var response = new LaboratuvarResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Declared as IOrderedQueryable so that each branch below can assign its own sorted
            // query.
            IOrderedQueryable<Laboratuvar> laboratuvarlar;
            // If StringHelper.IsUid accepts request.Uid, the list is limited to the active
            // laboratory with that Uid; otherwise every active laboratory is selected.
            if (StringHelper.IsUid(request.Uid))
                laboratuvarlar = _laboratuvarRepository
                    .SelectAll(x => x.Uid == request.Uid && x.Aktif)
                    .OrderByDescending(x => x.Id);
            else
                laboratuvarlar = _laboratuvarRepository
                    .SelectAll(x => x.Aktif)
                    .OrderByDescending(x => x.Id);

            // A nonzero TesisId replaces the query built above, so any Uid filter no longer
            // applies: with a valid Uid and TesisId 5, the result is every active laboratory whose
            // TesisId is 5.
            if (request.TesisId != 0)
            {
                laboratuvarlar = _laboratuvarRepository.SelectAll(x => x.TesisId == request.TesisId && x.Aktif)
                    .OrderByDescending(x => x.Id);
            }
            if (laboratuvarlar == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // The query runs when this loop enumerates it, so any database error is raised here
            // rather than at the SelectAll calls.
            foreach (var laboratuvar in laboratuvarlar)
            {
                response.Items.Add((LaboratuvarMapper.Map(laboratuvar)));
            }

            // No match also ends in Success, with Items left empty.
            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
