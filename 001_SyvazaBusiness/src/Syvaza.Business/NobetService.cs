/*
 * Handles creating, updating, deleting, fetching, listing and counting Nobet records behind
 * INobetService, using a Nobet repository and a Kullanici repository. Each method starts a new
 * response, returns InvalidRequest as soon as validation fails, and only then reads or writes
 * through the repositories. Add and update look up the Kullanici given by KullaniciUid and pass it
 * to NobetMapper.MapRequest, so neither method writes a record when that user cannot be found. The
 * outcome of a write is taken from SaveChanges, and an entity is mapped back into a DTO with
 * NobetMapper.Map only after a successful save or lookup.
 */
using System.Linq;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Syvaza.Business.Mappers;

namespace Syvaza.Business
{
    public class NobetService : INobetService
    {
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly NobetRepository _nobetRepository;
        public NobetService(NobetRepository nobetRepository, KullaniciRepository kullaniciRepository)
        {
            _kullaniciRepository = kullaniciRepository;
            _nobetRepository = nobetRepository;
        }

        /// <summary>
        /// Uses the full IsNotValid check, which is different from the base checks the other
        /// methods use. When no Kullanici matches, it returns NotFound and puts the missing uid
        /// into InnerDescription.
        /// </summary>
        public NobetResponse AddNobet(NobetRequest request)
        {
            var response = new NobetResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);
            if (kullanici == null) // Kullanici bulunamadı.
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kullanıcı Bulunamadı > " + request.KullaniciUid;
                return response;
            }

            // Passing null as the existing entity makes the returned object the new record, which
            // is then inserted under request.Guncelleyen.
            var newAdres = NobetMapper.MapRequest(request, null, kullanici);

            _nobetRepository.Insert(newAdres, request.Guncelleyen);

            // If SaveChanges returns false the status becomes InvalidDatabase, and Item stays
            // unset.
            response.Status = _nobetRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
                response.Item = NobetMapper.Map(newAdres);

            return response;
        }
        /// <summary>
        /// The Nobet is looked up before the user. A missing Nobet gives a bare NotFound, while a
        /// missing user gives NotFound with the uid in InnerDescription, so callers can tell the
        /// two cases apart.
        /// </summary>
        public NobetResponse UpdateNobet(NobetRequest request)
        {
            var response = new NobetResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var Nobet = _nobetRepository.SelectFirst(x => x.Uid == request.Uid);

            if (Nobet == null) // Nobet bulunamadı.
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            var Kullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KullaniciUid);

            if (Kullanici == null) // Kullanici bulunamadı.
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Kullanıcı Bulunamadı > " + request.KullaniciUid;
                return response;
            }

            // The return value is discarded. The Nobet passed in is the object that gets updated
            // and mapped into the response.
            NobetMapper.MapRequest(request, Nobet,Kullanici); // mapleme işlemi.

            _nobetRepository.Update(Nobet, request.Guncelleyen);

            response.Status = _nobetRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
                response.Item = NobetMapper.Map(Nobet);

            return response;
        }

        public NobetResponse DeleteNobet(NobetRequest request)
        {
            var response = new NobetResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
       
            // Deletes by predicate without first checking that a record exists, so the status
            // depends only on the result of SaveChanges.
            _nobetRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _nobetRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// This is a read-only lookup, but it uses the same IsBaseNotValidToManipulate check as
        /// update and delete. It returns NotFound when no Nobet has the given Uid.
        /// </summary>
        public NobetResponse GetNobet(NobetRequest request)
        {
            var response = new NobetResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var nobetNull = _nobetRepository.SelectFirst(x => x.Uid == request.Uid);

            if (nobetNull == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = NobetMapper.Map(nobetNull);
            response.Status = ResponseStatus.Success;

            return response;
        }

        /// <summary>
        /// Only base validation is applied, and no request fields narrow the result, so every Nobet
        /// is returned. A null from SelectAll gives NotFound, while an empty collection gives
        /// Success with an empty Items list.
        /// </summary>
        public NobetResponse GetNobetler(NobetRequest request)
        {
            var response = new NobetResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var rList = _nobetRepository.SelectAll();

            if (rList == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in rList)
            {
                response.Items.Add(NobetMapper.Map(item));
            }

            response.Status = ResponseStatus.Success;

            return response;

        }


        /// <summary>
        /// Puts the total number of Nobet records into a single BildirimDto in Items. For example,
        /// with three stored records the response holds one item whose Adet is 3.
        /// </summary>
        public BildirimResponse getNobetAdet(NobetRequest request)
        {
            var response = new BildirimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var nobetAdet = _nobetRepository.SelectAll().Count();
            response.Items.Add(new BildirimDto { Adet = nobetAdet});
            response.Status = ResponseStatus.Success;
            return response;

        }
    }
}
