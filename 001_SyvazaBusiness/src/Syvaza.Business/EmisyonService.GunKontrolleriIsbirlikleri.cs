/*
 * Checks an emission measurement against others on the same day and lists a laboratory's
 * collaborations. It sums a lab staff member's session hours on a day, checks whether a lab device
 * is already linked to another emission in an overlapping window or on a calendar day (with
 * variants that filter the device link by Tur), and lists collaborations and their document
 * parameters for a laboratory. Repositories supply the session or date rows. A per-row lookup in a
 * link repository decides whether each row counts. Mappers turn the matched entities into response
 * items.
 */
using System;
using System.Linq;
using Syvaza.Contract;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Contract.Models.Response;
using Syvaza.Contract.Models.Request;
using Syvaza.Business.Mappers;
using Syvaza.Core.Helpers;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Models;
using Syvaza.Contract.Models.Dto;

namespace Syvaza.Business
{
    public partial class EmisyonService : IEmisyonService
    {
        /// <summary>
        /// Adds up the hours of the staff member's linked sessions and the requested session.
        /// Example, same-day branch: a linked session from 08:00 to 15:00 adds 7, and a request
        /// from 09:00 to 13:00 adds 4, giving 11. The result is a plain double; this method does
        /// not compare it with any limit except inside the multi-day branch.
        /// </summary>
        public double EmisyonOlcumBilgisiPersonelGunMax11Saat(EmisyonGunKontrolRequest request)
        {
            double toplamSure = 0;
            // Only the day-of-month components are compared, so month and year play no part in
            // choosing the branch.
            if (request.OlcumBaslangicTarihi.Day == request.OlcumBitisTarihi.Day)
            {

                // Fetches sessions that start or end on the request's start day; the query runs
                // when the loop enumerates it.
                var entityTarihs = GundekiOlcumBilgileri(request.OlcumBaslangicTarihi);
                if (entityTarihs == null)
                    return 0;
                foreach (var entityTarih in entityTarihs)
                {
                    // Makes one lookup per session; sessions the staff member is not linked to add
                    // nothing.
                    var isLaboratuvar = _emisyonKullanilanLaboratuvarPersoneliRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid && x.LaboratuvarPersoneliUid == request.LaboratuvarPersoneliUid);
                    if (isLaboratuvar == null)
                    {
                        continue;
                    }

                    var bitisTarihi = entityTarih.OlcumBitisTarihi;
                    var basTarihi = entityTarih.OlcumBaslangicTarihi;

                    // For a session that crosses midnight, the end hour is subtracted from the
                    // span. Example: 20:00 to 02:30 the next day gives 6.5 − 2 = 4.5.
                    if (entityTarih.OlcumBaslangicTarihi.Day == entityTarih.OlcumBitisTarihi.Day)
                        toplamSure = toplamSure + (bitisTarihi - basTarihi).TotalHours;
                    else
                        toplamSure = toplamSure + ((bitisTarihi - basTarihi).TotalHours - bitisTarihi.Hour);



                };

                // The request's own duration is added once, after all linked sessions, using the
                // same cross-midnight rule.
                if (request.OlcumBaslangicTarihi.Day == request.OlcumBitisTarihi.Day)
                    toplamSure = toplamSure + (request.OlcumBitisTarihi - request.OlcumBaslangicTarihi).TotalHours;
                else
                    toplamSure = toplamSure + ((request.OlcumBitisTarihi - request.OlcumBaslangicTarihi).TotalHours - request.OlcumBitisTarihi.Hour);
                return toplamSure;
                

            }
            else
            {
                // In this branch the request's start and end days differ, and each linked session
                // is judged together with the request rather than summed with the others.
                var entityTarihs1 = GundekiOlcumBilgileri(request.OlcumBaslangicTarihi);
                if (entityTarihs1 == null)
                    return 0;
                foreach (var entityTarih in entityTarihs1)
                {
                    var isLaboratuvar = _emisyonKullanilanLaboratuvarPersoneliRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid && x.LaboratuvarPersoneliUid == request.LaboratuvarPersoneliUid);
                    if (isLaboratuvar == null)
                        continue;

                    var bitisTarihi = entityTarih.OlcumBitisTarihi;
                    var basTarihi = entityTarih.OlcumBaslangicTarihi;

                    if (entityTarih.OlcumBaslangicTarihi.Day == entityTarih.OlcumBitisTarihi.Day)
                        toplamSure = toplamSure + (bitisTarihi - basTarihi).TotalHours;
                    else
                        toplamSure = toplamSure + ((bitisTarihi - basTarihi).TotalHours - bitisTarihi.Hour);



                    // Because the request's day values differ here, the else arm always runs. It
                    // adds the request's span minus its end hour for every linked session.
                    if (request.OlcumBaslangicTarihi.Day == request.OlcumBitisTarihi.Day)
                        toplamSure = toplamSure + (bitisTarihi - basTarihi).TotalHours;
                    else
                        toplamSure = toplamSure + ((request.OlcumBitisTarihi - request.OlcumBaslangicTarihi).TotalHours - request.OlcumBitisTarihi.Hour);


                    // Returns as soon as one session plus the request reaches 11 hours; otherwise
                    // the total resets. Example: a 5-hour session plus a request from 22:00 to
                    // 05:00 (7 − 5 = 2) gives 7, so the total goes back to 0.
                    if (toplamSure >= 11)
                        return toplamSure;
                    else
                        toplamSure = 0;
                };
                // Reached when no single pairing hit 11, including when no session was linked.
                // From here, sessions touching the request's end day are summed cumulatively
                // without resetting.
                if (toplamSure == 0)
                {
                    var entityTarihs2 = GundekiOlcumBilgileri(request.OlcumBitisTarihi);
                    if (entityTarihs2 == null)
                        return 0;
                    foreach (var entityTarih in entityTarihs2)
                    {
                        var isLaboratuvar = _emisyonKullanilanLaboratuvarPersoneliRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid && x.LaboratuvarPersoneliUid == request.LaboratuvarPersoneliUid);
                        if (isLaboratuvar == null)
                        {
                            continue;
                        }

                        var bitisTarihi = entityTarih.OlcumBitisTarihi;
                        var basTarihi = entityTarih.OlcumBaslangicTarihi;

                        // A cross-midnight session here adds only its end hour, which counts just
                        // the part that falls on the end day.
                        if (entityTarih.OlcumBaslangicTarihi.Day == entityTarih.OlcumBitisTarihi.Day)
                            toplamSure = toplamSure + (bitisTarihi - basTarihi).TotalHours;
                        else
                            toplamSure = toplamSure +( bitisTarihi.Hour);



                        // As above, the request's days differ, so the request's end hour is added
                        // once for each linked session.
                        if (request.OlcumBaslangicTarihi.Day == request.OlcumBitisTarihi.Day)
                            toplamSure = toplamSure + (bitisTarihi - basTarihi).TotalHours;
                        else
                            toplamSure = toplamSure + (request.OlcumBitisTarihi.Hour);

                    };
                }
                
            }
                // Returns the end-day total if the fallback ran. Otherwise it returns 0 after a
                // reset, or a total built from a last linked session whose pairing reached 11 only
                // after the loop.
                return  toplamSure;
        }

        // the sessions that begin or end on the day of the given time
        private IQueryable<EmisyonOlcumBilgisi> GundekiOlcumBilgileri(DateTime zaman)
        {
            // The half-open range [midnight, next midnight) puts a time of exactly 00:00 on the
            // following day.
            var gunBaslangic = zaman.Date;
            var gunBitis = gunBaslangic.AddDays(1);
            return _emisyonOlcumBilgisiRepository.SelectAll(x => (x.OlcumBaslangicTarihi >= gunBaslangic && x.OlcumBaslangicTarihi < gunBitis) || (x.OlcumBitisTarihi >= gunBaslangic && x.OlcumBitisTarihi < gunBitis));
        }

        /// <summary>
        /// Checks whether the requested device is linked to another emission whose measurement
        /// window overlaps the request. The test is inclusive, so 10:00–12:00 and 12:00–14:00 count
        /// as overlapping. The caller's own emission is excluded by EmisyonUid.
        /// </summary>
        public EmisyonLaboratuvarCihaziResponse EmisyonOlcumBilgisiCihazGun(EmisyonGunKontrolRequest request)
        {
            var response = new EmisyonLaboratuvarCihaziResponse();
            var emisyonBilgileri = _emisyonOlcumBilgisiRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid
                && (x.OlcumBaslangicTarihi <= request.OlcumBitisTarihi && x.OlcumBitisTarihi >= request.OlcumBaslangicTarihi)).ToList();
            // The ToList result is a list, so an empty match goes to the loop and leaves Status as
            // constructed.
            if (emisyonBilgileri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // The first overlapping emission that has this device returns Success with the mapped
            // link. Each miss sets NotFound, which stands only if no later row matches.
            foreach (var entityTarih in emisyonBilgileri)
            {
                var isLaboratuvar = _emisyonLaboratuvarCihaziRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid && x.LaboratuvarCihaziUid == request.LaboratuvarCihaziUid);
                if (isLaboratuvar == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    continue;
                }
                response.Item = EmisyonLaboratuvarCihaziMapper.Map(isLaboratuvar);
                response.Status = ResponseStatus.Success;
                return response;

            };
            return response;
        }

        /// <summary>
        /// Calendar-day variant: it reads date rows for the same laboratory that overlap the
        /// request's date, excluding the request's own emission, and then looks for the device
        /// link.
        /// </summary>
        public EmisyonLaboratuvarCihaziResponse EmisyonCihazGun(EmisyonGunKontrolRequest request)
        {
            var response = new EmisyonLaboratuvarCihaziResponse();
            // Builds the day bounds by formatting the date as a short date string and parsing it
            // back. The end bound is 23:59:59.000, so a session starting later within that final
            // second is not matched.
            var baslangic = DateTime.Parse(request.Tarih.ToShortDateString() + " 00:00:00.000");
            var bitis = DateTime.Parse(request.Tarih.ToShortDateString() + " 23:59:59.000");
            var emisyonBilgileri = _emisyonTarihRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid && x.LaboratuvarUid == request.LaboratuvarUid && (x.OlcumBaslangicTarihi <= bitis && x.OlcumBitisTarihi >= baslangic)).ToList();

            if (emisyonBilgileri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entityTarih in emisyonBilgileri)
            {
                var isLaboratuvar = _emisyonLaboratuvarCihaziRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid && x.LaboratuvarCihaziUid == request.LaboratuvarCihaziUid);
                if (isLaboratuvar == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    continue;
                }


                response.Item = EmisyonLaboratuvarCihaziMapper.Map(isLaboratuvar);
                response.Status = ResponseStatus.Success;
                return response;
            }



            return response;
        }
        /// <summary>
        /// Same calendar-day check as EmisyonCihazGun, but a device link counts only when its Tur
        /// is 1 or 2.
        /// </summary>
        public EmisyonLaboratuvarCihaziResponse EmisyonImisyonCihazGun(EmisyonGunKontrolRequest request)
        {
            var response = new EmisyonLaboratuvarCihaziResponse();
            var baslangic = DateTime.Parse(request.Tarih.ToShortDateString() + " 00:00:00.000");
            var bitis = DateTime.Parse(request.Tarih.ToShortDateString() + " 23:59:59.000");
            var emisyonBilgileri = _emisyonTarihRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid && x.LaboratuvarUid == request.LaboratuvarUid && (x.OlcumBaslangicTarihi <= bitis && x.OlcumBitisTarihi >= baslangic)).ToList();

            if (emisyonBilgileri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entityTarih in emisyonBilgileri)
            {
                // The Tur filter sits in the link lookup. A matching date row whose device link
                // has another Tur is treated as a miss and sets NotFound.
                var isLaboratuvar = _emisyonLaboratuvarCihaziRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid && x.LaboratuvarCihaziUid == request.LaboratuvarCihaziUid &&(x.Tur==1 || x.Tur==2));
                if (isLaboratuvar == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    continue;
                }


                response.Item = EmisyonLaboratuvarCihaziMapper.Map(isLaboratuvar);
                response.Status = ResponseStatus.Success;
                return response;
            }

            

            return response;
        }

        /// <summary>
        /// Window variant over the date repository that counts only device links with Tur 3. It has
        /// no LaboratuvarUid filter, so rows from any laboratory are considered.
        /// </summary>
        public EmisyonLaboratuvarCihaziResponse EmisyonGurultuCihazSaat(EmisyonGunKontrolRequest request)
        {
            var response = new EmisyonLaboratuvarCihaziResponse();
            var emisyonBilgileri = _emisyonTarihRepository.SelectAll(x => x.EmisyonUid != request.EmisyonUid
                && (x.OlcumBaslangicTarihi <= request.OlcumBitisTarihi && x.OlcumBitisTarihi >= request.OlcumBaslangicTarihi)).ToList();

            if (emisyonBilgileri == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entityTarih in emisyonBilgileri)
            {
                var isLaboratuvar = _emisyonLaboratuvarCihaziRepository.SelectFirst(x => x.EmisyonUid == entityTarih.EmisyonUid && x.LaboratuvarCihaziUid == request.LaboratuvarCihaziUid && x.Tur==3);
                if (isLaboratuvar == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    continue;
                }
                response.Item = EmisyonLaboratuvarCihaziMapper.Map(isLaboratuvar);
                response.Status = ResponseStatus.Success;
                return response;

            };
            return  response;
        }

        /// <summary>
        /// Lists a laboratory's collaborations, newest Id first. When the request carries a valid
        /// Uid, the list narrows to that one record within the laboratory.
        /// </summary>
        public IsbirligiResponse GetIsbirlikleri(IsbirligiRequest request)
        {
            var response = new IsbirligiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Both arms filter by LaboratuvarUid, so a Uid from another laboratory yields no
            // items.
            var entityIsbirlikleris = request.Uid.IsUid() ? _isbirligiRepository.SelectAll(x => x.Uid==request.Uid && x.LaboratuvarUid== request.LaboratuvarUid).OrderByDescending(x => x.Id) : _isbirligiRepository.SelectAll(x=>x.LaboratuvarUid== request.LaboratuvarUid).OrderByDescending(x => x.Id);
            if (entityIsbirlikleris == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // An empty result still ends in Success; it simply adds no items.
            foreach (var entityIsbirligi in entityIsbirlikleris)
            {
                response.Items.Add(IsbirligiMapper.Map(entityIsbirligi));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }

        /// <summary>
        /// Returns the document parameters of one collaboration. The request Uid is matched against
        /// ReferansUid, not Uid. Without a valid Uid, the laboratory's first collaboration returned
        /// by the repository is used.
        /// </summary>
        public IsbirligiBelgeParametresiResponse GetIsbirligiParametreleri(IsbirligiBelgeParametresiRequest request)
        {
            var response = new IsbirligiBelgeParametresiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityIsbirligi = request.Uid.IsUid() ?_isbirligiRepository.SelectFirst(x => x.ReferansUid==request.Uid && x.LaboratuvarUid == request.LaboratuvarUid) : _isbirligiRepository.SelectFirst(x => x.LaboratuvarUid == request.LaboratuvarUid);
            // A missing collaboration is reported as InvalidRequest rather than NotFound.
            if (entityIsbirligi == null)
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }


            // Parameters are tied to the collaboration through the shared ReferansUid and
            // laboratory, not through its Id, and are ordered newest Id first.
            var entityParameterelers = _isbirligiBelgeParametresiRepository.SelectAll(x => x.ReferansUid== entityIsbirligi.ReferansUid && x.LaboratuvarUid == entityIsbirligi.LaboratuvarUid).OrderByDescending(x => x.Id);
            if (entityParameterelers == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entityIsbirligiAnalizCihaziOlcumSonuc in entityParameterelers)
            {
                response.Items.Add(IsbirligiBelgeParametresiMapper.Map(entityIsbirligiAnalizCihaziOlcumSonuc));
            }

            response.Status = ResponseStatus.Success;
            return response;
        }
    }
}
