/*
 * Answers service queries about emission records: listing laboratory devices, document parameters,
 * source parameters and measurement values for an emission, and checking whether a laboratory
 * staff member is already assigned to another emission on a given day or period. The listing
 * methods share one pattern: validate the identifier, query a repository, map each entity into the
 * response's Items, and set Success. The assignment checks first collect other emissions whose
 * measurement dates overlap the requested time. They then probe the staff repository for each one
 * and return on the first match.
 */
using System;
using System.Data;
using System.Linq;
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Repository;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        #region V2
        /// <summary>
        /// Returns every device row for request.Uid, highest Id first, and returns early with
        /// InvalidRequest when the base request check fails.
        /// </summary>
        public EmisyonLaboratuvarCihaziResponse GetEmisyonCihazlari(EmisyonLaboratuvarCihaziRequest request)
        {
            var response = new EmisyonLaboratuvarCihaziResponse();
            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The ordered query is enumerated only in the foreach below, so no database work
            // happens before the null check.
            var emisyonCihazi = _emisyonLaboratuvarCihaziRepository.SelectAll(x => x.EmisyonUid == request.Uid).OrderByDescending(x => x.Id);

            if (emisyonCihazi == null) 
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // With no matching rows the loop adds nothing, so the caller gets Success with an
            // empty Items list rather than NotFound.
            foreach (var element in emisyonCihazi)
            {
                response.Items.Add(EmisyonLaboratuvarCihaziMapper.Map(element));
            }

           
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Unlike GetEmisyonCihazlari, this method validates only the Uid through IsNotUid and does
        /// not apply the base request check.
        /// </summary>
        public EmisyonBelgeParametresiResponse GetMKPM(EmisyonBelgeParametresiRequest request)
        {

            var response = new EmisyonBelgeParametresiResponse();

            if (request.Uid.IsNotUid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The rows are ordered by descending Id, so Items holds the parameter with the highest
            // Id first.
            var emisyonBelgeParametresi = _emisyonBelgeParametresiRepository.SelectAll(x => x.EmisyonUid == request.Uid).OrderByDescending(x => x.Id);
            
            if (emisyonBelgeParametresi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var itemresponse in emisyonBelgeParametresi)
            {
                response.Items.Add(EmisyonBelgeParametresiMapper.Map(itemresponse));
            }
            
            response.Status = ResponseStatus.Success;
            return response;

        }

        /// <summary>
        /// Only EmisyonUid is validated; KaynakOlcumUid is used as an exact filter, so a value that
        /// matches no row gives Success with empty Items.
        /// </summary>
        public EmisyonKaynakParametresiResponse GetKaynakMKPM(EmisyonKaynakParametresiRequest request)
        {
            var response = new EmisyonKaynakParametresiResponse();

            if (request.EmisyonUid.IsNotUid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityItem = _emisyonKaynakParametresiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid).OrderByDescending(x => x.Id);

            if (entityItem == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var itemEntity in entityItem)
            {
                response.Items.Add(EmisyonKaynakParametresiMapper.Map(itemEntity));
            }

            response.Status = ResponseStatus.Success;

            return response;
            
        }

        /// <summary>
        /// Measurement values are returned in ascending MKPMUid order rather than by Id, so values
        /// for the same MKPMUid end up next to each other.
        /// </summary>
        public EmisyonOlcumDegeriResponse GetOlcumDegeriMKPM(EmisyonOlcumDegeriRequest request)
        {
            var response = new EmisyonOlcumDegeriResponse();

            if (request.EmisyonUid.IsNotUid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var emisyonOlcumDegeriResponse = _emisyonOlcumDegeriRepository
                .SelectAll(x => x.EmisyonUid == request.EmisyonUid && x.KaynakOlcumUid == request.KaynakOlcumUid).OrderBy(x => x.MKPMUid);

            if (emisyonOlcumDegeriResponse == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var element in emisyonOlcumDegeriResponse)
            {
                response.Items.Add(EmisyonOlcumDegeriMapper.Map(element));
            }
            
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Returns one document parameter, the row with the largest OlcumSuresi for the emission.
        /// The response's Item is filled and Items is left untouched.
        /// </summary>
        public EmisyonBelgeParametresiResponse EmisyonOlcumSuresi(EmisyonOlcumBilgisiRequest request)
        {
            var response = new EmisyonBelgeParametresiResponse();

            // The check is made on request.Uid, while the query below filters on
            // request.EmisyonUid.
            if (request.Uid.IsNotUid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // FirstOrDefault after the descending sort picks the maximum. When there are no rows
            // it yields null, which becomes NotFound.
            var entityOlcumSuresi = _emisyonBelgeParametresiRepository.SelectAll(x => x.EmisyonUid == request.EmisyonUid).OrderByDescending(x => x.OlcumSuresi).FirstOrDefault();

            if (entityOlcumSuresi == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = EmisyonBelgeParametresiMapper.Map(entityOlcumSuresi);
            response.Status = ResponseStatus.Success;

            return response;
        }
        #endregion

        /// <summary>
        /// Finds whether the staff member appears, with any Tur except 2, on another emission of
        /// the same laboratory whose measurement period touches the requested calendar day.
        /// </summary>
        public EmisyonLaboratuvarPersoneliResponse EmisyonPersonelGun(EmisyonGunKontrolRequest request)
        {
            EmisyonLaboratuvarPersoneliResponse response = new EmisyonLaboratuvarPersoneliResponse();
            
            // The two bounds cover the whole day of Tarih. For example, a Tarih at 14:30 gives
            // 00:00:00 and 23:59:59 of that same day, and the time part of the request is dropped.
            DateTime date1 = DateTime.Parse(request.Tarih.ToShortDateString() + " 00:00:00.000");
            DateTime date2 = DateTime.Parse(request.Tarih.ToShortDateString() + " 23:59:59.000");

            // The emission is excluded by EmisyonUid !=, so the request's own emission never
            // counts. A period overlaps the day when it starts no later than date2 and ends no
            // earlier than date1.
            var entTarih = _emisyonTarihRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid && x.LaboratuvarUid == request.LaboratuvarUid && x.OlcumBaslangicTarihi <= date2 && x.OlcumBitisTarihi >= date1).ToList();

            if (entTarih == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // NotFound is written on each miss, and the first emission with a matching staff row
            // returns Success at once. If no overlapping emissions exist, Status stays as the
            // constructor left it.
            foreach (var entityTarih in entTarih)
            {
                var entity = _emisyonLaboratuvarPersoneliRepository.SelectFirst(x => 
                    x.EmisyonUid == entityTarih.EmisyonUid && 
                    x.LaboratuvarPersoneliUid == request.LaboratuvarPersoneliUid  &&
                    x.Tur != 2);
                if (entity == null)
                {
                    response.Status = ResponseStatus.NotFound;
                }
                else
                {
                    response.Item = EmisyonLaboratuvarPersoneliMapper.Map(entity);
                    response.Status = ResponseStatus.Success;
                    return response;
                }
            }
            return response;

        }

        /// <summary>
        /// This is the same day-overlap check as EmisyonPersonelGun, but it accepts only staff rows
        /// with Tur equal to 1.
        /// </summary>
        public EmisyonLaboratuvarPersoneliResponse EmisyonPersonelGunForGurultu(EmisyonGunKontrolRequest request)
        {
            EmisyonLaboratuvarPersoneliResponse response = new EmisyonLaboratuvarPersoneliResponse();

            DateTime date1 = DateTime.Parse(request.Tarih.ToShortDateString() + " 00:00:00.000");
            DateTime date2 = DateTime.Parse(request.Tarih.ToShortDateString() + " 23:59:59.000");

            var entTarih = _emisyonTarihRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid && x.LaboratuvarUid == request.LaboratuvarUid && x.OlcumBaslangicTarihi <= date2 && x.OlcumBitisTarihi >= date1).ToList();

            if (entTarih == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            // Emissions are probed in the order ToList produced. Only the first matching staff row
            // is mapped, even if later emissions would also match.
            foreach (var entityTarih in entTarih)
            {
                var entity = _emisyonLaboratuvarPersoneliRepository.SelectFirst(x => 
                    x.EmisyonUid == entityTarih.EmisyonUid && 
                    x.LaboratuvarPersoneliUid == request.LaboratuvarPersoneliUid &&
                    x.Tur == 1);
                if (entity == null)
                {
                    response.Status = ResponseStatus.NotFound;
                }
                else
                {
                    response.Item = EmisyonLaboratuvarPersoneliMapper.Map(entity);
                    response.Status = ResponseStatus.Success;
                    return response;
                }
            }
            return response;

        }

        /// <summary>
        /// This method compares the period directly against request.Tarih instead of widening it to
        /// a whole day. It therefore matches only periods containing that exact instant, and only
        /// staff rows with Tur equal to 3.
        /// </summary>
        public EmisyonLaboratuvarPersoneliResponse EmisyonPersonelGunForGurultuTitresim(EmisyonGunKontrolRequest request)
        {
            EmisyonLaboratuvarPersoneliResponse response = new EmisyonLaboratuvarPersoneliResponse();

            // For example, a Tarih at 09:00 does not match a period that ends at 08:00 on the same
            // day, while EmisyonPersonelGun would match it.
            var entTarih = _emisyonTarihRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid && x.LaboratuvarUid == request.LaboratuvarUid && x.OlcumBaslangicTarihi <= request.Tarih && x.OlcumBitisTarihi >= request.Tarih).ToList();

            if (entTarih == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entityTarih in entTarih)
            {
                var entity =
                    _emisyonLaboratuvarPersoneliRepository.SelectFirst(x =>
                        x.EmisyonUid == entityTarih.EmisyonUid &&
                        x.LaboratuvarPersoneliUid == request.LaboratuvarPersoneliUid &&
                        x.Tur == 3);
                if (entity == null)
                {
                    response.Status = ResponseStatus.NotFound;
                }
                else
                {
                    response.Item = EmisyonLaboratuvarPersoneliMapper.Map(entity);
                    response.Status = ResponseStatus.Success;
                    return response;
                }
            }
            return response;

        }

        /// <summary>
        /// This check uses the measurement-info repository and the request's own start and end
        /// times as the range. It applies no laboratory or Tur filter, so any assignment of the
        /// staff member to an overlapping emission counts.
        /// </summary>
        public EmisyonLaboratuvarPersoneliResponse EmisyonOlcumBilgisiPersonelGun(EmisyonGunKontrolRequest request)
        {
            EmisyonLaboratuvarPersoneliResponse response = new EmisyonLaboratuvarPersoneliResponse();
            
            // Two ranges overlap when each starts no later than the other ends. For example, a
            // request from 10:00 to 12:00 matches a record from 11:00 to 15:00, but not one from
            // 12:30 to 15:00.
            var entityList = _emisyonOlcumBilgisiRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid && (
            x.OlcumBaslangicTarihi <= request.OlcumBitisTarihi && x.OlcumBitisTarihi >= request.OlcumBaslangicTarihi)).ToList();

            
            if (entityList == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entityTarih in entityList)
            {
                // continue moves to the next overlapping emission after a miss, so NotFound
                // survives only when none of them has this staff member.
                var entity = _emisyonLaboratuvarPersoneliRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid 
                && x.LaboratuvarPersoneliUid == request.LaboratuvarPersoneliUid);
                if (entity == null) 
                {
                    response.Status = ResponseStatus.NotFound;
                    continue;
                }
                response.Item = EmisyonLaboratuvarPersoneliMapper.Map(entity);
                response.Status = ResponseStatus.Success;
                return response;
            }

            return response;

        }
    }
}
