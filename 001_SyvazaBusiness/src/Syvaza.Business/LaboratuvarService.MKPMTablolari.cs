/*
 * Reads a laboratory's document-parameter rows through repositories, and in some methods its
 * cooperation or emission parameter rows too, and maps each row into a response's Items list.
 * Every public method first runs a base validity check on the request and returns early on
 * failure. It then queries by a Uid, sometimes narrowed by KapsamUid, and, except for the method
 * that returns a plain key-value list, marks the response Success. Several table methods differ
 * only in their KapsamUid filter: three select fixed values, and the analysis/measurement variant
 * excludes those same four values. The methods share no state beyond the repository fields, so
 * they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Enumerations;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        /// <summary>
        /// Builds export rows for the laboratory given by request.Uid, narrowed by a free-text
        /// search and by up to four Uid filters. Each null or empty argument skips its filter, so
        /// passing all of them empty exports every row of the laboratory.
        /// </summary>
        public LaboratuvarDetayAdim4ExportResponse GetLaboratuvarBelgeParametresiExcel(LaboratuvarRequest request, string searchString, string iMevzuat, string iKapsam, string iParametre, string iMetot)
        {
            var response = new LaboratuvarDetayAdim4ExportResponse();

            // Uses IsBaseNotValid, not the IsBaseNotValidToManipulate check that the other methods
            // here use.
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid);

            // The search is an OR across the four text fields, and each later filter is ANDed onto
            // it by chaining Where. Example: searchString "su" with iKapsam "K1" keeps a row only
            // if Mevzuat, Kapsam, Parametre or Metot contains "su" and its KapsamUid also contains
            // "K1".
            if (!string.IsNullOrEmpty(searchString))
            {
                laboratuvarBelgeParametresis = laboratuvarBelgeParametresis.Where(s => s.Mevzuat.Contains(searchString) || s.Kapsam.Contains(searchString) || s.Parametre.Contains(searchString) || s.Metot.Contains(searchString));
            }

            if (!string.IsNullOrEmpty(iMevzuat))
            {
                // The Uid filters use Contains, so a Uid that holds the given text as a substring
                // also matches; a full Uid matches its own rows.
                laboratuvarBelgeParametresis = laboratuvarBelgeParametresis.Where(s => s.MevzuatUid.Contains(iMevzuat));
            }
            if (!string.IsNullOrEmpty(iKapsam))
            {
                laboratuvarBelgeParametresis = laboratuvarBelgeParametresis.Where(s => s.KapsamUid.Contains(iKapsam));
            }

            if (!string.IsNullOrEmpty(iParametre))
            {
                laboratuvarBelgeParametresis = laboratuvarBelgeParametresis.Where(s => s.ParametreUid.Contains(iParametre));
            }
            if (!string.IsNullOrEmpty(iMetot))
            {
                laboratuvarBelgeParametresis = laboratuvarBelgeParametresis.Where(s => s.MetotUid.Contains(iMetot));
            }


            if (laboratuvarBelgeParametresis == null)
            {
                response.Status = ResponseStatus.NotFound;
            }
            // The chained filters are evaluated only when this loop enumerates the sequence, and
            // each remaining row is converted with ExportMap.
            foreach (var item in laboratuvarBelgeParametresis)
            {

                response.Items.Add(item.ExportMap());
            }
            response.Status = ResponseStatus.Success;
            return response;
        }


        /// <summary>
        /// Merges two sources for the same laboratory into one Items list. Document parameters come
        /// first, then cooperation parameters converted with MapBelge, so callers receive them in
        /// that order. A null result from either repository skips only that source.
        /// </summary>
        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPM(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid);
            if (laboratuvarBelgeParametresis != null)
            {
                foreach (var item in laboratuvarBelgeParametresis)
                {
                    response.Items.Add(item.Map());
                }
            }
            var laboratuvarIsbirligiParametresis = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid);
            if (laboratuvarIsbirligiParametresis != null)
            {
                foreach (var item in laboratuvarIsbirligiParametresis)
                {
                    response.Items.Add(item.MapBelge());
                }
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns one key-value pair (Key = Uid, Value = Ad) for each distinct KapsamUid found
        /// among the laboratory's document parameters. An invalid request yields an empty list,
        /// which looks the same as a laboratory with no rows.
        /// </summary>
        public List<Core.Models.KeyValue> GetLaboratuvarKapsam(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return new List<Core.Models.KeyValue>();
            }
            // Distinct collapses repeated values: three rows with K1, K1 and K2 give the id list
            // [K1, K2]. The second query then matches kapsam rows whose Uid is in that list, in
            // the kapsam repository's order.
            var kapsamIds = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid).Select(x => x.KapsamUid).Distinct().ToList();
            var kapsam = _kapsamRepository.SelectAll(x => kapsamIds.Contains(x.Uid)).Select(x => new Core.Models.KeyValue { Key = x.Uid, Value = x.Ad }).ToList();
            response.Status = ResponseStatus.Success;
            return kapsam;
        }

        /// <summary>
        /// Works like the full table query but also requires an exact match on request.KapsamUid. A
        /// KapsamUid that is null or matches no row yields an empty Items list, and the status is
        /// still Success.
        /// </summary>
        public LaboratuvarDetayAdim4Response GetLaboratuvarParametreByKapsam(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.KapsamUid == request.KapsamUid);
            if (laboratuvarBelgeParametresis != null)
            {
                foreach (var item in laboratuvarBelgeParametresis)
                {
                    response.Items.Add(item.Map());
                }
            }
            
            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Lists every document parameter of the laboratory with no KapsamUid filter. NotFound is
        /// returned only when the repository yields null; an empty result still reports Success.
        /// </summary>
        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTable(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid);
            if (laboratuvarBelgeParametresis == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in laboratuvarBelgeParametresis)
            {
                response.Items.Add(item.Map());
            }

            response.Status = ResponseStatus.Success;

            return response;
        }


        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableForEmisyon(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Restricts the rows to a single fixed KapsamUid, compared by exact equality.
            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.KapsamUid == "4411ADB871F648FE94E8BF56210794D8");
            if (laboratuvarBelgeParametresis == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in laboratuvarBelgeParametresis)
            {
                response.Items.Add(item.Map());
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableForGurultu(LaboratuvarDetayAdim4Request request)
        {

            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // A row qualifies when its KapsamUid equals either of the two fixed values.
            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && (x.KapsamUid == "6410183066D6415E9D064E07D9CCECF9" || x.KapsamUid == "8191ACD54401431EB1B9732C4F7BF720"));
            if (laboratuvarBelgeParametresis == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in laboratuvarBelgeParametresis)
            {
                response.Items.Add(item.Map());
            }

            response.Status = ResponseStatus.Success;

            return response;
        }
        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableForImisyon(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Unlike the sibling methods, this uses Contains, so any KapsamUid that includes the
            // fixed value as a substring qualifies, not only an exact match.
            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.KapsamUid.Contains("2878D958EBCD4A13A82BE075163E3B41"));
            if (laboratuvarBelgeParametresis == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in laboratuvarBelgeParametresis)
            {
                response.Items.Add(item.Map());
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPMTableAnalizOlcum(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // The row's KapsamUid must equal request.KapsamUid and must not be any of the four
            // fixed values used by the ForEmisyon, ForGurultu and ForImisyon methods. Example: if
            // request.KapsamUid equals the ForEmisyon value, the equality and inequality
            // conditions cannot both hold, so Items stays empty and the status is still Success.
            var laboratuvarBelgeParametresis = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.Uid && x.KapsamUid == request.KapsamUid && x.KapsamUid != "4411ADB871F648FE94E8BF56210794D8" && x.KapsamUid != "2878D958EBCD4A13A82BE075163E3B41" && x.KapsamUid != "6410183066D6415E9D064E07D9CCECF9" && x.KapsamUid != "8191ACD54401431EB1B9732C4F7BF720");
            if (laboratuvarBelgeParametresis == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in laboratuvarBelgeParametresis)
            {
                response.Items.Add(item.Map());
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Follows the same pattern as the laboratory table method, but reads the
        /// analysis-laboratory repository keyed by AnalizLaboratuvarUid and fills an
        /// AnalizLaboratuvarBelgeParametresiResponse.
        /// </summary>
        public AnalizLaboratuvarBelgeParametresiResponse GetAnalizLaboratuvarMKPMTable(AnalizLaboratuvarBelgeParametresiRequest request)
        {
            var response = new AnalizLaboratuvarBelgeParametresiResponse();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var laboratuvarBelgeParametresis = _analizLaboratuvarBelgeParametresiRepository.SelectAll(x => x.AnalizLaboratuvarUid == request.Uid);
            if (laboratuvarBelgeParametresis == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in laboratuvarBelgeParametresis)
            {
                response.Items.Add(item.Map());
            }

            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Here request.Uid identifies the emission record and request.LaboratuvarUid the
        /// laboratory, whereas the other methods treat Uid as the laboratory. Emission parameters
        /// come first in Items, followed by the laboratory's cooperation parameters.
        /// </summary>
        public LaboratuvarDetayAdim4Response GetLaboratuvarMKPMandIsbirligi(LaboratuvarDetayAdim4Request request)
        {
            var response = new LaboratuvarDetayAdim4Response();
            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var emisyonBelgeParametresis = _emisyonBelgeParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.EmisyonUid == request.Uid);
            if (emisyonBelgeParametresis != null)
            {
                foreach (var item in emisyonBelgeParametresis)
                {
                    response.Items.Add(item.MapEmisyonBelgeParam());
                }
            }
            // Only cooperation parameters whose IsbirligiTipiId equals IsbirligiTipi.Yurtici.Value
            // are included; all other cooperation types are left out.
            var laboratuvarIsbirligiParametresis = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid && x.IsbirligiTipiId==IsbirligiTipi.Yurtici.Value);
            if (laboratuvarIsbirligiParametresis != null)
            {
                foreach (var item in laboratuvarIsbirligiParametresis)
                {
                    response.Items.Add(item.MapBelge());
                }
            }
            response.Status = ResponseStatus.Success;
            return response;
        }

    }
}
