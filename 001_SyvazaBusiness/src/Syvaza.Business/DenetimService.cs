/*
 * Handles Denetim records and their related rows: commission members, findings, finding files,
 * branches and two kinds of scope records, plus filtered paging, export and a total count. Each
 * write method validates the request, resolves related entities through the injected repositories
 * and maps the request onto a new or loaded entity with a static mapper. It then calls SaveChanges
 * and turns the returned bool into Success or InvalidDatabase. AddOrUpdateDenetim also reads a
 * province name straight from Oracle through the configured connection string. Adding a commission
 * member or a finding returns the whole parent Denetim rebuilt by GetDenetimResponse, and adding a
 * scope row copies its Gorus onto the matching lab or application parameter row.
 */
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using Syvaza.Business.Mappers;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using System.Configuration;

namespace Syvaza.Business
{
    /// <summary>
    /// Most methods build a fresh response object, set Status on each exit path they take, and fill
    /// Item or Items only after a successful lookup or save. No per-call data is kept in fields.
    /// </summary>
    public class DenetimService : IDenetimService
    {
        //== fields
        private readonly LaboratuvarPersoneliRepository _laboratuvarPersoneliRepository;
        private readonly LaboratuvarRepository _laboratuvarRepository;
        private readonly KullaniciRepository _kullaniciRepository;
        private readonly GrupRepository _grupRepository;
        private readonly DenetimRepository _denetimRepository;
        private readonly DenetimKomisyonUyesiRepository _denetimKomisyonUyesiRepository;
        private readonly DenetimSubesiRepository _denetimSubesiRepository;
        private readonly DenetimBulgusuRepository _denetimBulgusuRepository;
        private readonly DenetimBulgusuDosyasiRepository _denetimBulgusuDosyasiRepository;
        private readonly BasvuruRepository _basvuruRepository;
        private readonly CezaKonusuRepository _cezaKonusuRepository;
        private readonly MKPMRepository _mkpmRepository;
        private readonly DenetimBelgeyeAitKapsamRepository _denetimBelgeyeAitKapsamRepository;
        private readonly DenetimBasvuruyaAitKapsamRepository _denetimBasvuruyaAitKapsamRepository;
        private readonly CezaTuruRepository _cezaTuruRepository;
        private readonly BasvuruBelgeParametresiRepository _basvuruBelgeParametresiRepository;
        private readonly LaboratuvarBelgeParametresiRepository _laboratuvarBelgeParametresiRepository;
        /// <summary>
        /// Read from the application configuration under the SyvazaDbContext name when the instance
        /// is built. Only the province lookup in AddOrUpdateDenetim uses it, opening its own
        /// OracleConnection rather than going through a repository. A missing entry makes the
        /// indexer return null, so construction fails with a NullReferenceException.
        /// </summary>
        private readonly string _connectionString = ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString;
        //== ctor
        public DenetimService(LaboratuvarPersoneliRepository laboratuvarPersoneliRepository,  LaboratuvarRepository laboratuvarRepository, KullaniciRepository kullaniciRepository, GrupRepository grupRepository, DenetimRepository denetimRepository, DenetimSubesiRepository denetimSubesiRepository,
            DenetimKomisyonUyesiRepository denetimKomisyonUyesiRepository, DenetimBulgusuRepository denetimBulgusuRepository, DenetimBulgusuDosyasiRepository denetimBulgusuDosyasiRepository, BasvuruRepository basvuruRepository, CezaKonusuRepository cezaKonusuRepository,MKPMRepository mkpmRepository,
            DenetimBelgeyeAitKapsamRepository denetimBelgeyeAitKapsamRepository, DenetimBasvuruyaAitKapsamRepository denetimBasvuruyaAitKapsamRepository,CezaTuruRepository cezaTuruRepository, BasvuruBelgeParametresiRepository basvuruBelgeParametresiRepository, LaboratuvarBelgeParametresiRepository laboratuvarBelgeParametresiRepository)
        {
            _laboratuvarPersoneliRepository = laboratuvarPersoneliRepository;
            _laboratuvarRepository = laboratuvarRepository;
            _kullaniciRepository = kullaniciRepository;
            _grupRepository = grupRepository;
            _denetimRepository = denetimRepository;
            _denetimKomisyonUyesiRepository = denetimKomisyonUyesiRepository;
            _denetimSubesiRepository = denetimSubesiRepository;
            _denetimBulgusuRepository = denetimBulgusuRepository;
            _denetimBulgusuDosyasiRepository = denetimBulgusuDosyasiRepository;
            _basvuruRepository = basvuruRepository;
            _cezaKonusuRepository = cezaKonusuRepository;
            _mkpmRepository = mkpmRepository;
            _denetimBelgeyeAitKapsamRepository = denetimBelgeyeAitKapsamRepository;
            _denetimBasvuruyaAitKapsamRepository = denetimBasvuruyaAitKapsamRepository;
            _cezaTuruRepository = cezaTuruRepository;
            _basvuruBelgeParametresiRepository = basvuruBelgeParametresiRepository;
            _laboratuvarBelgeParametresiRepository = laboratuvarBelgeParametresiRepository;
        }
        /// <summary>
        /// Upsert of a Denetim keyed by request.Uid. The checks run in a fixed order and stop at
        /// the first failure: request validity, the file-responsible user, the lab personnel when
        /// the lab resolves, the application when YerindeIncelemeMi is set, and then the province.
        /// Only after all of them pass is the entity loaded or created, mapped, stamped with IlId
        /// and the province name, and saved.
        /// </summary>
        public DenetimResponse AddOrUpdateDenetim(DenetimRequest request)
        {
            var response = new DenetimResponse();

            // Add and upsert methods and the two scope reads use IsNotValid. Methods that act on
            // one row by Uid use IsBaseNotValidToManipulate, and the list methods use
            // IsBaseNotValid.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // The file-responsible user is mandatory. If it is missing, the method returns
            // InvalidRelatedEntity with the requested Uid in InnerDescription.
            var entityKullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.DosyaSorumlusuUid);
            if (entityKullanici == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Dosya Sorumlusu Bulunamadı > " + request.DosyaSorumlusuUid;
                return response;
            }

            // The lab and lab personnel lookups are both optional. The personnel check runs only
            // when the lab Uid resolves, so an unknown lab skips it and both null references go on
            // to the mapper.
            var entityLaboratuvar = _laboratuvarRepository.SelectFirst(x => x.Uid == request.LaboratuvarUid);
            var entityLaboratuvarPersoneli = _laboratuvarPersoneliRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);
            if (entityLaboratuvar != null)
            {
                if (entityLaboratuvarPersoneli == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Laboratuvar Adı Bulunamadı > " + request.LaboratuvarUid;
                    return response;
                }
            }

            var entityBasvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.BasvuruUid);
            // The application is looked up in every case but is required only for on-site reviews.
            // Otherwise a null entityBasvuru is passed to the mapper.
            if (request.YerindeIncelemeMi)
            {
                if (entityBasvuru == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Başvuru Numarası Bulunamadı > " + request.BasvuruUid;
                    return response;
                }
            }

            // Declared outside the using block so the province name is still available for the
            // entity after the connection is disposed.
            object oobj;
            using (var conn = new OracleConnection(_connectionString))
            {
                // IlId is bound through the :ilId parameter instead of being concatenated into the
                // SQL. ExecuteScalar returns the first column of the first row, or null when no
                // province has that Id, and only the null case is treated as an error here.
                OracleCommand cmd = new OracleCommand("SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId", conn);
                
                cmd.Parameters.Add(new OracleParameter("ilId", request.IlId));
                conn.Open();
                oobj = cmd.ExecuteScalar();
                // Returning from inside the using block still disposes the connection.
                if (oobj == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "il tanımlı değil";
                    return response;
                }
            }

            // A null result, including for a Uid that was never saved, selects the insert branch.
            // Any match selects the update branch.
            var entity = _denetimRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                // IlId and Il are assigned after MapRequest, so these values override anything the
                // mapper wrote to the same properties.
                entity = DenetimMapper.MapRequest(request, null, entityKullanici, entityLaboratuvar, entityLaboratuvarPersoneli,entityBasvuru);
                entity.IlId = request.IlId;
                entity.Il = oobj.ToString();

                //Numara
                DenetimNumarasiOlustur(entity);

                // A number is generated only on the insert path, from the LaboratuvarId the mapper
                // left on the entity, so an update keeps the stored number. Both branches end in
                // the single SaveChanges call below.
                _denetimRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                // The loaded instance is mapped in place, and that same instance is then passed to
                // Update.
                DenetimMapper.MapRequest(request, entity, entityKullanici, entityLaboratuvar, entityLaboratuvarPersoneli,entityBasvuru);
                entity.IlId = request.IlId;
                entity.Il = oobj.ToString();

                _denetimRepository.Update(entity, request.Guncelleyen);
            }

            // When SaveChanges returns false, the status is InvalidDatabase and Item is left
            // unset.
            response.Status = _denetimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimMapper.Map(entity);
            }
            return response;
        }
        public DenetimResponse DeleteDenetim(DenetimRequest request)
        {
            var response = new DenetimResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Rows are deleted by a Uid predicate without being loaded first. The reported status
            // is whatever SaveChanges returns.
            _denetimRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _denetimRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public DenetimResponse GetDenetim(DenetimRequest request)
        {
            // GetDenetimResponse is also called directly by AddDenetimKomisyonUyesi and
            // AddDenetimBulgusu after their saves.
            return GetDenetimResponse(request);
        }
        //== belgeye ait kapsam
        public DenetimBelgeyeAitKapsamResponse AddDenetimBelgeyeAitKapsam(DenetimBelgeyeAitKapsamRequest request)
        {
            // Upsert of a DenetimBelgeyeAitKapsam row keyed by the Denetim Uid plus the MKPM row
            // that matches the request's KapsamUid, MetotUid and ParametreUid. A second call with
            // the same four values updates the row instead of adding another.
            var response = new DenetimBelgeyeAitKapsamResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            // All three Uids must match one MKPM row. If none does, the method returns NotFound,
            // and the message quotes only the MetotUid.
            var entityMkpm = _mkpmRepository.SelectFirst(x => x.KapsamUid == request.KapsamUid && x.MetotUid == request.MetotUid && x.ParametreUid == request.ParametreUid);

            if (entityMkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "MKPM Bulunamadı > " + request.MetotUid;
                return response;
            }

            var entity = _denetimBelgeyeAitKapsamRepository.SelectFirst(x => x.DenetimUid == request.DenetimUid && x.MKPMUid == entityMkpm.Uid);

            if (entity != null)
            {
                entity = DenetimBelgeyeAitKapsamMapper.MapRequest(request, entity, entityMkpm);
                _denetimBelgeyeAitKapsamRepository.Update(entity, request.Guncelleyen);
            }
            else
            {
                entity = DenetimBelgeyeAitKapsamMapper.MapRequest(request, null, entityMkpm);
                _denetimBelgeyeAitKapsamRepository.Insert(entity, request.Guncelleyen);
            }

            // The Gorus just mapped onto the scope row is copied to the lab's
            // LaboratuvarBelgeParametresi for the same MKPM, found through the Denetim's
            // LaboratuvarUid. The Denetim is found by the DenetimUid on the mapped entity. If the
            // Denetim or the parameter row is missing, the copy is skipped without any status
            // change.
            Denetim entityDenetim = _denetimRepository.SelectFirst(x => x.Uid == entity.DenetimUid);
            LaboratuvarBelgeParametresi labBelgeParametresi = entityDenetim == null ? null : _laboratuvarBelgeParametresiRepository.SelectFirst(x => x.MKPMUid == entityMkpm.Uid && x.LaboratuvarUid == entityDenetim.LaboratuvarUid);
            if (labBelgeParametresi != null)
            {
                labBelgeParametresi.Gorus = entity.Gorus;
                _laboratuvarBelgeParametresiRepository.Update(labBelgeParametresi, request.Guncelleyen);
                // This save runs on its own, before the scope row's SaveChanges, and its result is
                // not checked. The returned Status therefore reflects only the scope row.
                _laboratuvarBelgeParametresiRepository.SaveChanges();
            }

            response.Status = _denetimBelgeyeAitKapsamRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                // The user is matched on Id, not Uid, using the entity's Guncelleyen value. When
                // found, Ad and Soyad joined by a space are written into entity.MKPM before
                // mapping, so the returned item carries that name in its MKPM field. If no user
                // matches, MKPM keeps whatever the mapper set.
                var entityKullanici = _kullaniciRepository.SelectFirst(x => x.Id == entity.Guncelleyen);
                if (entityKullanici != null)
                {
                    entity.MKPM = entityKullanici.Ad + ' ' + entityKullanici.Soyad;
                }                
                response.Item = DenetimBelgeyeAitKapsamMapper.Map(entity);
            }
            return response;
        }
        public DenetimBelgeyeAitKapsamResponse GetDenetimBelgeyeAitKapsam(DenetimBelgeyeAitKapsamRequest request)
        {   
            var response = new DenetimBelgeyeAitKapsamResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Matches on all four of DenetimUid, KapsamUid, MetotUid and ParametreUid directly on
            // the scope row, without resolving MKPM first.
            var entity = _denetimBelgeyeAitKapsamRepository.SelectFirst(x => x.DenetimUid == request.DenetimUid && x.KapsamUid == request.KapsamUid && x.MetotUid == request.MetotUid && x.ParametreUid == request.ParametreUid);

            if (entity == null)
            {
                // A miss is reported as InvalidRequest rather than NotFound, so callers see the
                // same status for a bad request and an absent row.
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            response.Item = DenetimBelgeyeAitKapsamMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }     
        //== Basvuruya ait kapsam
        public DenetimBasvuruyaAitKapsamResponse AddDenetimBasvuruyaAitKapsam(DenetimBasvuruyaAitKapsamRequest request)
        {
            // Unlike AddDenetimBelgeyeAitKapsam, this always inserts a new row. Two calls with the
            // same values therefore store two rows, which is why the matching read returns a list.
            var response = new DenetimBasvuruyaAitKapsamResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }
            var entityMkpm = _mkpmRepository.SelectFirst(x => x.KapsamUid == request.KapsamUid && x.MetotUid == request.MetotUid && x.ParametreUid == request.ParametreUid);

            if (entityMkpm == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "MKPM Bulunamadı > " + request.MetotUid;
                return response;
            }                 

            var entity = DenetimBasvuruyaAitKapsamMapper.MapRequest(request, null, entityMkpm);
            _denetimBasvuruyaAitKapsamRepository.Insert(entity, request.Guncelleyen);      

            Denetim entityDenetim = _denetimRepository.SelectFirst(x=> x.Uid == entity.DenetimUid);
            // Mirrors the Gorus copy in AddDenetimBelgeyeAitKapsam, but targets the application's
            // BasvuruBelgeParametresi found through the Denetim's BasvuruUid. That row is saved on
            // its own before the scope row, and its save result is ignored.
            BasvuruBelgeParametresi basBelgeParametresi = entityDenetim == null ? null : _basvuruBelgeParametresiRepository.SelectFirst(x => x.MKPMUid == entityMkpm.Uid && x.BasvuruUid == entityDenetim.BasvuruUid);
            if (basBelgeParametresi != null)
            {
                basBelgeParametresi.Gorus = entity.Gorus;
                _basvuruBelgeParametresiRepository.Update(basBelgeParametresi, request.Guncelleyen);
                _basvuruBelgeParametresiRepository.SaveChanges();
            }


            response.Status = _denetimBasvuruyaAitKapsamRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimBasvuruyaAitKapsamMapper.Map(entity);
            }
            return response;
        }
        public DenetimBasvuruyaAitKapsamResponse GetDenetimBasvuruyaAitKapsam(DenetimBasvuruyaAitKapsamRequest request)
        {
            var response = new DenetimBasvuruyaAitKapsamResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Several rows can match because the add path never deduplicates. An empty result
            // still ends in Success with an empty Items list, and only a null from the repository
            // gives InvalidRequest.
            var entities = _denetimBasvuruyaAitKapsamRepository.SelectAll(x => x.DenetimUid == request.DenetimUid && x.KapsamUid == request.KapsamUid && x.MetotUid == request.MetotUid && x.ParametreUid == request.ParametreUid);

            if (entities == null)
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(DenetimBasvuruyaAitKapsamMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }
        //== Denetim
        private DenetimResponse GetDenetimResponse(DenetimRequest request)
        {
            // Builds the full Denetim view: the mapped entity plus every commission member and
            // every finding whose DenetimUid equals its Uid, added in repository order.
            // AddDenetimKomisyonUyesi and AddDenetimBulgusu return this result in place of their
            // own response.
            var response = new DenetimResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimRepository.SelectFirst(x => x.Uid == request.Uid);

            // An unknown Uid gives NotFound and skips both child queries.
            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            var dto = DenetimMapper.Map(entity);

            //== Komisyon üyeleri
            var komisyonUyesiEntities = _denetimKomisyonUyesiRepository.SelectAll(x => x.DenetimUid == entity.Uid);

            foreach (var komisyonUyesi in komisyonUyesiEntities)
            {
                dto.KomisyonUyeleri.Add(DenetimKomisyonUyesiMapper.Map(komisyonUyesi));
            }
            //== Bulgular
            var bulgularEntities = _denetimBulgusuRepository.SelectAll(x => x.DenetimUid == entity.Uid);

            foreach (var bulgu in bulgularEntities)
            {
                dto.DenetimBulgulari.Add(DenetimBulgusuMapper.Map(bulgu));
            }

            response.Item = dto;
            response.Status = ResponseStatus.Success;

            return response;
        }
        //Denetimler
        public DenetimResponse GetDenetimler(DenetimRequest request)
        {
            // Lists Denetim rows. When request.LaboratuvarUid passes StringHelper.IsUid, the list
            // is restricted to that lab and sorted by newest OlusturmaTarihi first. Any other
            // value returns every row in the repository's own order.
            var response = new DenetimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = StringHelper.IsUid(request.LaboratuvarUid)
               ? _denetimRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid).OrderByDescending(x => x.OlusturmaTarihi)
               : _denetimRepository.SelectAll();

            // Only a null from SelectAll gives NotFound. An empty sequence returns Success with no
            // Items.
            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var entity in entities)
            {
                response.Items.Add(DenetimMapper.Map(entity));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }
       
        /// <summary>
        /// Returns one page of at most 100 Denetim rows after the optional filters below, wrapped
        /// in an already completed Task, so all the work runs synchronously on the caller's thread.
        /// Paging happens in memory: the whole filtered set is loaded, counted, ordered by Id
        /// descending, then skipped and taken.
        /// </summary>
        public System.Threading.Tasks.Task<PagedList<Syvaza.Data.Entity.Denetim>> GetDenetimlerFiltreli(DenetimRequest request, int pageNumber, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iDenetimNedeni, int iDenetimStatusu)
        {
            // Page numbers are 1-based. Zero or negative values are clamped to 1 so the Skip below
            // never gets a negative count.
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new DenetimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid request yields an empty page with a page size of 100 and a total
                // count of 0.
                return System.Threading.Tasks.Task.FromResult(new PagedList<Syvaza.Data.Entity.Denetim>(pageNumber, 100, 0, Enumerable.Empty<Syvaza.Data.Entity.Denetim>().ToList()));
            }

            // Base query: one lab sorted newest first when request.LaboratuvarUid is a Uid,
            // otherwise every row. The filters that follow narrow it with AND, so an iLaboratuvar
            // that differs from a valid request.LaboratuvarUid matches nothing.
            var entities = StringHelper.IsUid(request.LaboratuvarUid)
               ? _denetimRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid).OrderByDescending(x => x.OlusturmaTarihi)
               : _denetimRepository.SelectAll();

            // Each filter is optional. An empty iLaboratuvar, or a zero reason or status Id, means
            // no filtering on that field, so 0 cannot select rows whose Id really is 0.
            if (!string.IsNullOrEmpty(iLaboratuvar))
            {
                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }
            if (iDenetimNedeni != 0)
            {
                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimNedeniId == iDenetimNedeni);
            }
            if (iDenetimStatusu != 0)
            {
                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.IncelemeDenetimStatusuId == iDenetimStatusu);
            }

            // Date bounds cover whole days. Each string is parsed with the current culture, cut to
            // its date by ToShortDateString and parsed again with a fixed time. An input at any
            // hour thus becomes 00:00:00 of that day for the start bound and 23:59:59 for the end
            // bound. An unparsable string throws FormatException.
            if (iBaslangicTarihi != null && iBitisTarihi !=null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                // With both dates given, a row must start on or after the first day and also end
                // on or before the last day.
                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimBaslangicTarihi >= baslangicTarihi && s.DenetimBitisTarihi <= bitisTarihi);
            }
            else
            {
                // With only one date supplied, only that side is filtered: the start date against
                // DenetimBaslangicTarihi, or the end date against DenetimBitisTarihi.
                if (!string.IsNullOrEmpty(iBaslangicTarihi))
                {
                    DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                    entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimBaslangicTarihi >= baslangicTarihi);
                }
                else if (!string.IsNullOrEmpty(iBitisTarihi))
                {
                    DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                    entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimBitisTarihi <= bitisTarihi);
                }
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // ToList runs the composed query once. Everything after this works on the in-memory
            // list.
            var result = entities.ToList();

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            //Pagination
            var count = result.Count();
            // Example: 250 matching rows give 2.5, so the ceiling is 3 pages. Page 5 exceeds 3 and
            // falls back to 1, while page 2 skips 100 and takes rows 101 to 200. With 0 rows
            // pageCount is 0, so any page resets to 1 and an empty list comes back with count 0.
            var PageCount = ((double)count / 100);
            int pageCount = (int)Math.Ceiling(PageCount);

            // An out-of-range page resets to the first page instead of returning an empty page.
            // The PagedList reports the adjusted number.
            if (pageNumber > pageCount)
            {
                pageNumber = 1;
            }

            // Ordering by Id descending replaces the OlusturmaTarihi ordering of the base query
            // for the page contents.
            result = result.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            // count is the total across all pages, not the size of this page.
            return System.Threading.Tasks.Task.FromResult(new PagedList<Syvaza.Data.Entity.Denetim>(pageNumber, 100, count, result));
        }

        /// <summary>
        /// Uses the same validation, base query, optional filters and page clamping as
        /// GetDenetimlerFiltreli. The output is a DenetimExportResponse whose Items are built with
        /// DenetimMapper.ExportMap.
        /// </summary>
        public DenetimExportResponse GetDenetimlerFiltreliExcel(DenetimRequest request,int pageNumber, string iLaboratuvar, string iBaslangicTarihi, string iBitisTarihi, int iDenetimNedeni, int iDenetimStatusu)
        {
            if (pageNumber < 1)
            {
                pageNumber = 1;
            }

            var response = new DenetimExportResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entities = StringHelper.IsUid(request.LaboratuvarUid)
               ? _denetimRepository.SelectAll(x => x.LaboratuvarUid == request.LaboratuvarUid).OrderByDescending(x => x.OlusturmaTarihi)
               : _denetimRepository.SelectAll();

            if (!string.IsNullOrEmpty(iLaboratuvar))
            {
                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.LaboratuvarUid == iLaboratuvar);
            }
            if (iDenetimNedeni != 0)
            {
                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimNedeniId == iDenetimNedeni);
            }
            if (iDenetimStatusu != 0)
            {
                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.IncelemeDenetimStatusuId == iDenetimStatusu);
            }

            // Same whole-day date handling as the paged method: the start bound at 00:00:00 and
            // the end bound at 23:59:59, both parsed with the current culture.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");

                entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimBaslangicTarihi >= baslangicTarihi && s.DenetimBitisTarihi <= bitisTarihi);
            }
            else
            {
                if (!string.IsNullOrEmpty(iBaslangicTarihi))
                {
                    DateTime baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                    entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimBaslangicTarihi >= baslangicTarihi);
                }
                else if (!string.IsNullOrEmpty(iBitisTarihi))
                {
                    DateTime bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                    entities = (IOrderedQueryable<Data.Entity.Denetim>)entities.Where(s => s.DenetimBitisTarihi <= bitisTarihi);
                }
            }

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            var result = entities.ToList();

            if (result == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            //Pagination
            var count = result.Count();
            var PageCount = ((double)count / 100);
            int pageCount = (int)Math.Ceiling(PageCount);

            if (pageNumber > pageCount)
            {
                pageNumber = 1;
            }

            result = result.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();

            foreach (var entity in entities)
            {
                response.Items.Add(DenetimMapper.ExportMap(entity));
            }

            response.Status = ResponseStatus.Success;

            return response;
        }
        //== komisyon üyesi
        public DenetimResponse AddDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request)
        {
            // Adds request.Sayi commission member rows in one batch. After a successful save it
            // returns the whole parent Denetim through GetDenetimResponse rather than the new
            // rows. A Sayi of 0 or less inserts nothing but still calls SaveChanges.
            var response = new DenetimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // DenetimSubesiUid is resolved against the Grup repository, so it must be a Grup Uid.
            // The Grup found here is handed to the mapper for every inserted row.
            var grup = _grupRepository.SelectFirst(x => x.Uid == request.DenetimSubesiUid);

            if (grup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Denetim Şubesi Bulunamadı > " + request.DenetimSubesiUid;
                return response;
            }

            #region Adet
            // Example: Sayi 3 maps and inserts three rows from the same request and Grup, with
            // null for the user argument. All three share one SaveChanges, so its result covers
            // the whole batch.
            for (int i = 0; i < request.Sayi; i++)
            {
                var entity = DenetimKomisyonUyesiMapper.MapRequest(request, null, grup, null);
                request.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
                _denetimKomisyonUyesiRepository.Insert(entity, request.Guncelleyen);
            }
            #endregion
            response.Status = _denetimKomisyonUyesiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                // The follow-up read uses DenetimUid from the member request, so the returned Item
                // is the parent Denetim with its refreshed member and finding lists.
                var denetimRequest = new DenetimRequest();
                denetimRequest.Guncelleyen = request.Guncelleyen;
                denetimRequest.Uid = request.DenetimUid;                

                return GetDenetimResponse(denetimRequest);
            }
            return response;
        }
        public DenetimKomisyonUyesiResponse UpdateDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request)
        {
            // Updates one member row by Uid. When Onay is false, the request must name an existing
            // user in KomisyonUyesiUid, and that user goes to the mapper. When Onay is true, the
            // mapper gets no user and the user lookup is skipped.
            var response = new DenetimKomisyonUyesiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimKomisyonUyesiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            if (!request.Onay)
            {
                var entityKullanici = _kullaniciRepository.SelectFirst(x => x.Uid == request.KomisyonUyesiUid);
                if (entityKullanici == null)
                {
                    response.Status = ResponseStatus.NotFound;
                    return response;
                }
                DenetimKomisyonUyesiMapper.MapRequest(request, entity, null, entityKullanici );
            }
            else
            {
                DenetimKomisyonUyesiMapper.MapRequest(request, entity, null, null);
            }
            _denetimKomisyonUyesiRepository.Update(entity, request.Guncelleyen);

            response.Status = _denetimKomisyonUyesiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimKomisyonUyesiMapper.Map(entity);
            }
            return response;
        }
        public DenetimKomisyonUyesiResponse DeleteDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request)
        {
            var response = new DenetimKomisyonUyesiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Deletes by a Uid predicate without loading the row. The status comes from
            // SaveChanges alone.
            _denetimKomisyonUyesiRepository.Delete(x=>x.Uid == request.Uid);

            response.Status = _denetimKomisyonUyesiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public DenetimKomisyonUyesiResponse GetDenetimKomisyonUyesi(DenetimKomisyonUyesiRequest request)
        {
            var response = new DenetimKomisyonUyesiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimKomisyonUyesiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            
            response.Item = DenetimKomisyonUyesiMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }       
        public DenetimKomisyonUyesiResponse GetDenetimKomisyonUyeleri(DenetimKomisyonUyesiRequest request)
        {
            var response = new DenetimKomisyonUyesiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Returns members of every Denetim with no filter. GetDenetim is the path that returns
            // the members of one Denetim.
            var entities = _denetimKomisyonUyesiRepository.SelectAll();

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            
            foreach (var entity in entities)
            {
                response.Items.Add(DenetimKomisyonUyesiMapper.Map(entity));
            }
            
            response.Status = ResponseStatus.Success;

            return response;
        }
        //== DenetimBulgusu
        private void DenetimNumarasiOlustur(Denetim entity)
        {
            // The number is built from the LaboratuvarId already on the entity, so this must run
            // after the mapper has filled it. Example: LaboratuvarId 12 at 14:05:09 gives D-06/12/
            // followed by the current year and -149. The hour and the second are written without
            // padding and joined directly, and minutes are not used.
            entity.DenetimNumarasi = string.Format("D-{0}/{1}/{2}-{3}{4}",
                "06",
                entity.LaboratuvarId,
                DateTime.Today.Year,
                DateTime.Now.Hour,
                DateTime.Now.Second);
        }

        public DenetimResponse AddDenetimBulgusu(DenetimBulgusuRequest request)
        {
            // Upsert of a finding keyed by request.Uid. After a successful save it returns the
            // whole parent Denetim via GetDenetimResponse instead of the finding alone.
            var response = new DenetimResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Both penalty lookups always run. They are required only for BulguTipi.Yaptirim
            // findings; for other types, missing subject or type records reach the mapper as null.
            var cezaKonusu = _cezaKonusuRepository.SelectFirst(x=> x.Uid == request.CezaKonusuUid);
            var cezaTuru = _cezaTuruRepository.SelectFirst(x => x.Uid == request.CezaTuruUid);

            if (request.BulguTipiId == (int)BulguTipi.Yaptirim)
            {
                // The subject is checked before the type, so a request missing both reports only
                // the CezaKonusu Uid.
                if (cezaKonusu == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Ceza Konusu Bulunamadı > " + request.CezaKonusuUid;
                    return response;
                }

                if (cezaTuru == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Ceza Türü Bulunamadı > " + request.CezaTuruUid;
                    return response;
                }               
            }

            var entity = _denetimBulgusuRepository.SelectFirst(x=> x.Uid == request.Uid);
            if (entity == null)
            {
                entity = DenetimBulgusuMapper.MapRequest(request, null, cezaKonusu, cezaTuru);
                _denetimBulgusuRepository.Insert(entity, request.Guncelleyen);
            }
            else
            {
                entity = DenetimBulgusuMapper.MapRequest(request, entity, cezaKonusu, cezaTuru);
                _denetimBulgusuRepository.Update(entity, request.Guncelleyen);
            }

            response.Status = _denetimBulgusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                var denetimRequest = new DenetimRequest();
                denetimRequest.Uid = request.DenetimUid;
                denetimRequest.Guncelleyen = request.Guncelleyen;
                var denetimResponse = GetDenetimResponse(denetimRequest);

                return denetimResponse;
            }

            return response;
        }
        public DenetimBulgusuResponse UpdateDenetimBulgusu(DenetimBulgusuRequest request)
        {
            // Maps onto the loaded row with null for both penalty references. Unlike
            // AddDenetimBulgusu, it returns only the updated finding.
            var response = new DenetimBulgusuResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimBulgusuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            DenetimBulgusuMapper.MapRequest(request, entity, null, null);
            _denetimBulgusuRepository.Update(entity, request.Guncelleyen);

            response.Status = _denetimBulgusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimBulgusuMapper.Map(entity);
            }
            return response;
        }
        public DenetimBulgusuResponse DeleteDenetimBulgusu(DenetimBulgusuRequest request)
        {
            var response = new DenetimBulgusuResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _denetimBulgusuRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _denetimBulgusuRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public DenetimBulgusuResponse GetDenetimBulgusu(DenetimBulgusuRequest request)
        {
            var response = new DenetimBulgusuResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimBulgusuRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            
            response.Item = DenetimBulgusuMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }
        
        public DenetimBulgusuResponse GetDenetimBulgulari(DenetimBulgusuRequest request)
        {
            var response = new DenetimBulgusuResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Lists findings of every Denetim. GetDenetimResponse is the path that filters
            // findings by DenetimUid.
            var entities = _denetimBulgusuRepository.SelectAll();

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in entities)
            {
                response.Items.Add(DenetimBulgusuMapper.Map(entity));
            }            
            response.Status = ResponseStatus.Success;

            return response;
        }
        //== DenetimBulgusuDosyasi
        public DenetimBulgusuDosyasiResponse AddDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request)
        {
            var response = new DenetimBulgusuDosyasiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Always inserts, because there is no lookup by Uid here. Changing an existing file
            // row goes through UpdateDenetimBulgusuDosyasi.
            var entity = DenetimBulgusuDosyasiMapper.MapRequest(request, null);
            _denetimBulgusuDosyasiRepository.Insert(entity, request.Guncelleyen);

            response.Status = _denetimBulgusuDosyasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimBulgusuDosyasiMapper.Map(entity);
            }
            return response;
        }
        public DenetimBulgusuDosyasiResponse UpdateDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request)
        {
            var response = new DenetimBulgusuDosyasiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimBulgusuDosyasiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            DenetimBulgusuDosyasiMapper.MapRequest(request, entity);
            _denetimBulgusuDosyasiRepository.Update(entity, request.Guncelleyen);

            response.Status = _denetimBulgusuDosyasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimBulgusuDosyasiMapper.Map(entity);
            }
            return response;
        }
        public DenetimBulgusuDosyasiResponse DeleteDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request)
        {
            var response = new DenetimBulgusuDosyasiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _denetimBulgusuDosyasiRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _denetimBulgusuDosyasiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public DenetimBulgusuDosyasiResponse GetDenetimBulgusuDosyasi(DenetimBulgusuDosyasiRequest request)
        {
            var response = new DenetimBulgusuDosyasiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimBulgusuDosyasiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = DenetimBulgusuDosyasiMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }

        public DenetimBulgusuDosyasiResponse GetDenetimBulgusuDosyalari(DenetimBulgusuDosyasiRequest request)
        {
            var response = new DenetimBulgusuDosyasiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // No filter is applied: file rows of every finding are returned.
            var entities = _denetimBulgusuDosyasiRepository.SelectAll();

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in entities)
            {
                response.Items.Add(DenetimBulgusuDosyasiMapper.Map(entity));
            }
            response.Status = ResponseStatus.Success;

            return response;
        }
        //== DenetimSubesi
        public DenetimSubesiResponse AddDenetimSubesi(DenetimSubesiRequest request)
        {
            // Requires both the parent Denetim and the Grup to exist, checked in that order,
            // before inserting. Both resolved entities are handed to the mapper.
            var response = new DenetimSubesiResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityDenetim = _denetimRepository.SelectFirst(x => x.Uid == request.DenetimUid);
            if (entityDenetim == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Denetim Bulunamadý > " + request.DenetimUid;
                return response;
            }
            var entityGrup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);
            if (entityGrup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Grup Bulunamadý > " + request.GrupUid;
                return response;
            }
            
            var entity = DenetimSubesiMapper.MapRequest(request, null, entityGrup, entityDenetim);
            _denetimSubesiRepository.Insert(entity, request.Guncelleyen);

            response.Status = _denetimSubesiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimSubesiMapper.Map(entity);
            }
            return response;
        }
        public DenetimSubesiResponse UpdateDenetimSubesi(DenetimSubesiRequest request)
        {
            // Checks that the branch row exists first, then resolves the Denetim and Grup named in
            // the request. Any missing one stops the update with NotFound before anything is
            // written.
            var response = new DenetimSubesiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimSubesiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }


            var entityDenetim = _denetimRepository.SelectFirst(x => x.Uid == request.DenetimUid);
            if (entityDenetim == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Denetim bulunamadý > " + request.DenetimUid;
                return response;
            }
            var entityGrup = _grupRepository.SelectFirst(x => x.Uid == request.GrupUid);
            if (entityGrup == null)
            {
                response.Status = ResponseStatus.NotFound;
                response.Status.InnerDescription = "Group bulunamadý > " + request.GrupUid;
                return response;
            }            

            DenetimSubesiMapper.MapRequest(request, entity, entityGrup,entityDenetim);
            _denetimSubesiRepository.Update(entity, request.Guncelleyen);

            response.Status = _denetimSubesiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = DenetimSubesiMapper.Map(entity);
            }
            return response;
        }
        public DenetimSubesiResponse DeleteDenetimSubesi(DenetimSubesiRequest request)
        {
            var response = new DenetimSubesiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Deletes by a Uid predicate without loading the row. The status comes from
            // SaveChanges alone.
            _denetimSubesiRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _denetimSubesiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return response;
        }
        public DenetimSubesiResponse GetDenetimSubesi(DenetimSubesiRequest request)
        {
            var response = new DenetimSubesiResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _denetimSubesiRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            
            response.Item = DenetimSubesiMapper.Map(entity);
            response.Status = ResponseStatus.Success;

            return response;
        }

        public DenetimSubesiResponse GetDenetimSubeleri(DenetimSubesiRequest request)
        {
            var response = new DenetimSubesiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // No filter is applied: branches of all Denetim records are returned.
            var entities = _denetimSubesiRepository.SelectAll();

            if (entities == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            foreach (var entity in entities)
            {
                response.Items.Add(DenetimSubesiMapper.Map(entity));
            }            
            response.Status = ResponseStatus.Success;

            return response;
        }
        #region Bildirimler
        public BildirimResponse getDenetimAdet(DenetimRequest request)
        {
            // Returns the total number of Denetim rows as a single BildirimDto in Items. No filter
            // is applied, so the count is not limited to a lab or to the requesting user.
            var response = new BildirimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            int adet = _denetimRepository.SelectAll().Count();

            response.Items.Add(new BildirimDto
            {
                Adet = adet,
            });
            response.Status = ResponseStatus.Success;

            return response;
        }
        #endregion
    }
}
