/*
 * Builds a one-column list of laboratory names for the MKPM whose Uid the request carries.
 * Candidate labs come from non-deleted application document parameters and registered labs come
 * from laboratory document parameters, each mapped to a name. The response lists a heading row,
 * then the names of that group, then a blank row and a second heading before the registered labs.
 */
using System;
using System.Linq;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using NLog;
using Syvaza.Core.Models;

namespace Syvaza.Business
{
    public partial class BasvuruService : IBasvuruService
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public EtkenExportResponse GetEtkenExcel(BaseRequest request)
        {
            var response = new EtkenExportResponse();

            // An invalid base request returns at once with status InvalidRequest and no item rows.
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            #region Aktif Basvurular

            // Distinct keeps one Uid per application, so three parameter rows for one application
            // still give a single row in the export.
            var basvuruUids = _basvuruBelgeParametresiRepository.SelectAll(x => x.MKPMUid == request.Uid && x.IsDeleted == false).Select(x => x.BasvuruUid).Distinct().ToList();
            // Each application is shown by the laboratory name stored on the application itself,
            // not by a registered laboratory record.
            var basvurular = _basvuruRepository.SelectAll(x => basvuruUids.Contains(x.Uid)).Select(x => new KeyValue
            {
                Key = x.Uid,
                Value = x.LaboratuvarAdi
            }).ToList();

            #endregion

            #region Laboratuvarlar

            var laboratuvarUids = _laboratuvarBelgeParametresiRepository.SelectAll(x => x.MKPMUid == request.Uid).Select(x => x.LaboratuvarUid).Distinct().ToList();
            var laboratuvarlar = _laboratuvarRepository.SelectAll(x => laboratuvarUids.Contains(x.Uid)).Select(x => new KeyValue
            {
                Key = x.Uid,
                Value = x.Ad
            }).ToList();

            #endregion

            #region Fill response

            // ToList returns a list even when nothing matches, so the heading row is written even
            // with no applications.
            if (basvurular != null)
            {
                response.Items.Add(new EtkenExportDto { Laboratuvar = "ADAY LABORATUVARLAR" });
            }
            foreach (var basvuru in basvurular)
            {
                response.Items.Add(new EtkenExportDto { Laboratuvar = basvuru.Value });
            }

            if (laboratuvarlar != null)
            {
                // The empty row separates the candidate group from the registered group in the
                // exported sheet.
                response.Items.Add(new EtkenExportDto { Laboratuvar = "" });
                response.Items.Add(new EtkenExportDto { Laboratuvar = "LABORATUVARLAR" });
            }
            foreach (var laboratuvar in laboratuvarlar)
            {
                response.Items.Add(new EtkenExportDto { Laboratuvar = laboratuvar.Value });
            }

            #endregion

            // Success is set even when both groups are empty, in which case only the heading and
            // separator rows are returned.
            response.Status = ResponseStatus.Success;
            return response;
        }

    }
}
