/*
 * Adds two lookups to LaboratuvarService: export rows for one laboratory's parameters whose
 * IsbirligiTipiId is Yurtdisi, and the laboratories linked to a given MKPM. Both take the target
 * Uid from the request and check IsBaseNotValidToManipulate first.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;

namespace Syvaza.Business
{
    public partial class LaboratuvarService : ILaboratuvarService
    {
        #region YurtDisi

        public LaboratuvarIsbirligiParametresiExportResponse GetYurtdisiIsbirligiLaboratuvarlarExcel(LaboratuvarRequest request)
        {
            var response = new LaboratuvarIsbirligiParametresiExportResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The query filters on both the Yurtdisi type value and request.Uid, so request.Uid is
            // the laboratory Uid here. Each match becomes one exported item, and a non-null empty
            // result still ends in Success with no Items.
            var emem = _laboratuvarIsbirligiParametresiRepository.SelectAll(x => x.IsbirligiTipiId == IsbirligiTipi.Yurtdisi.Value && x.LaboratuvarUid == request.Uid);
            if (emem == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var parametre in emem)
            {
                response.Items.Add(LaboratuvarIsbirligiParametresiMapper.ExportMap(parametre));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        #endregion

        #region Uzmanlik
        public List<KeyValue> GetLaboratuvarlarByMKPM(BaseRequest request)
        {
            var response = new BasvuruYeterlikBelgeParametresiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid request gives the caller an empty list rather than a status.
                return new List<KeyValue>();
            }

            // This collects the distinct LaboratuvarUid values of parameters whose MKPMUid equals
            // request.Uid, then loads those laboratories and returns each as Key = Uid, Value =
            // Ad. A laboratory listed under several parameters appears once, and with no matching
            // parameters the result is an empty list.
            var laboratuvarUids = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.MKPMUid == request.Uid).Select(x => x.LaboratuvarUid).Distinct().ToList();
            var emem = _laboratuvarRepository.SelectAll(x => laboratuvarUids.Contains(x.Uid)).Select(x => new KeyValue { Key = x.Uid, Value = x.Ad }).ToList();

            response.Status = ResponseStatus.Success;
            return emem;
        }

        #endregion

    }
}
