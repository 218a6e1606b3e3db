/*
 * Creates, revises, reads, pages, counts and deletes sample (Numune) records, and for each sample
 * keeps a linked analysis-laboratory record plus document-parameter and on-site parameter rows.
 * Public methods check the request first, then read and write through the injected repositories,
 * call SaveChanges, turn each result into response.Status, and fill Item only when the status is
 * success. AddNumuneAdim1 or AddNumuneAdim1Revize creates the sample and gives it a fresh
 * AnalizLaboratuvarUid, which becomes the Uid of the mirror analysis-laboratory row.
 * AddNumuneAdim2 then needs both the sample Uid and that AnalizLaboratuvarUid: it adds detail rows
 * keyed to the sample Uid, builds the final sample number and copies the number and status onto
 * the mirror row. The province name is read with a direct parameterised Oracle query on the
 * configured connection string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Syvaza.Contract;
using Syvaza.Contract.Enumerations;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using System;
using Syvaza.Business.Mappers;
using System.Linq;
using System.Configuration;
using Oracle.ManagedDataAccess.Client;
using System.Data;

namespace Syvaza.Business
{
    /// <summary>
    /// Every method works on the same repository instances held in the fields below. Most writes
    /// are followed by a SaveChanges call on the repository that was written, and response.Status
    /// is derived from the result of those calls.
    /// </summary>
    public class NumuneService : INumuneService
    {
        /// <summary>
        /// The repository fields are readonly and are set only in the constructor, so the methods
        /// share these instances for the lifetime of the service.
        /// </summary>
        private readonly NumuneRepository _numuneRepository;
        private readonly NumuneBilgisiRepository _numuneBilgisiRepository;
        /// <summary>
        /// Rows here point to a sample through YerindeBakilanParametreUid, which AddNumuneAdim2
        /// fills with the sample Uid. DeleteNumune and GetNumuneYerindeBakilanParametreler match on
        /// that column.
        /// </summary>
        private readonly NumuneYerindeBakilanParametreRepository _numuneYerindeBakilanParametreRepository;
        /// <summary>
        /// Rows here point to a sample through NumuneUid. They are written in the table-parameter
        /// loop of AddNumuneAdim2, listed by GetNumuneBelgeParametreleri and removed by
        /// DeleteNumune.
        /// </summary>
        private readonly NumuneBelgeParametresiRepository _numuneBelgeParametresiRepository;
        private readonly MevzuatRepository _mevzuatRepository;
        private readonly ParametreRepository _parametreRepository;
        private readonly MetotRepository _metotRepository;
        private readonly TabloParametresiRepository _tabloParametresiRepository;
        /// <summary>
        /// An analysis-laboratory row has the same Uid as the sample's AnalizLaboratuvarUid. The
        /// add, revise and step-two paths use that shared value to find the row and keep it in step
        /// with the sample.
        /// </summary>
        private readonly AnalizLaboratuvarRepository _analizLaboratuvarRepository;
        private readonly AnalizLaboratuvarBelgeParametresiRepository _analizLaboratuvarBelgeParametresiRepository;
        /// <summary>
        /// Searched by LaboratuvarVarsayilanMetoduUid for the sample-info record, and by
        /// ParametreUid once for each table parameter, both in AddNumuneAdim2.
        /// </summary>
        private readonly LabTabloParametresiRepository _labTabloParametresiRepository;
        private readonly KullaniciRepository _kullaniciRepository;
        /// <summary>
        /// Resolves the lab staff member from LaboratuvarPersoneliUid. The KullaniciId,
        /// KullaniciUid and Kullanici values of the matched row are copied onto the
        /// analysis-laboratory record.
        /// </summary>
        private readonly GrupKullanicilariRepository _grupKullanicilariRepository;
        /// <summary>
        /// Collects audit rows for inserts and updates of analysis-laboratory records and on-site
        /// parameter records.
        /// </summary>
        private readonly KayitLogRepository _kayitLogRepository;
        /// <summary>
        /// Read once, when the instance is constructed. If the configuration has no
        /// "SyvazaDbContext" entry, the indexer returns null and reading ConnectionString throws,
        /// so the service cannot be created.
        /// </summary>
        private readonly string _connectionString = ConfigurationManager.ConnectionStrings["SyvazaDbContext"].ConnectionString;

        /// <summary>
        /// The parameters are not in the same order as the fields: the lab-table parameter
        /// repository comes before the analysis-lab document-parameter repository, and the method
        /// repository comes after the user repository. Positional callers must follow this
        /// parameter list.
        /// </summary>
        public NumuneService(NumuneRepository numuneRepository,
            NumuneBilgisiRepository numuneBilgisiRepository,
            NumuneYerindeBakilanParametreRepository numuneYerindeBakilanParametreRepository,
            NumuneBelgeParametresiRepository numuneBelgeParametresiRepository,
            MevzuatRepository mevzuatRepository,
            ParametreRepository parametreRepository,
            TabloParametresiRepository tabloParametresiRepository,
            AnalizLaboratuvarRepository analizLaboratuvarRepository,
            LabTabloParametresiRepository labTabloParametresiRepository,
            AnalizLaboratuvarBelgeParametresiRepository analizLaboratuvarBelgeParametresiRepository,
            KullaniciRepository kullaniciRepository,
            MetotRepository metotRepository,
            GrupKullanicilariRepository grupKullanicilariRepository,
            KayitLogRepository kayitLogRepository)
        {
            _numuneRepository = numuneRepository;
            _numuneBilgisiRepository = numuneBilgisiRepository;
            _numuneYerindeBakilanParametreRepository = numuneYerindeBakilanParametreRepository;
            _numuneBelgeParametresiRepository = numuneBelgeParametresiRepository;
            _mevzuatRepository = mevzuatRepository;
            _parametreRepository = parametreRepository;
            _tabloParametresiRepository = tabloParametresiRepository;
            _analizLaboratuvarRepository = analizLaboratuvarRepository;
            _labTabloParametresiRepository = labTabloParametresiRepository;
            _analizLaboratuvarBelgeParametresiRepository = analizLaboratuvarBelgeParametresiRepository;
            _kullaniciRepository = kullaniciRepository;
            _metotRepository = metotRepository;
            _grupKullanicilariRepository = grupKullanicilariRepository;
            _kayitLogRepository = kayitLogRepository;
        }

        #region NumuneAdim1

        /// <summary>
        /// Saves step one of a sample. If no sample has request.Uid, it inserts a new sample and a
        /// new analysis-laboratory row. Otherwise it updates both and may add a revision suffix to
        /// the number. Each path also queues an audit entry. Only the sample repository's
        /// SaveChanges result decides the returned status.
        /// </summary>
        public NumuneResponse AddNumuneAdim1(NumuneRequest request)
        {
            var response = new NumuneResponse();

            // Runs the full request validation. An invalid request returns before any database
            // access.
            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // numuneyi alan kurum il müdürlükleri seçildiyse il kayıtlı olması gereklidir
            var personel = _kullaniciRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);

            // Receives the province name from the scalar query. It stays null when no province row
            // has request.IlId, and it is read again further down to fill IlMudurlugu.
            object il;

            // The using block closes and disposes the Oracle connection, including on the early
            // return inside it.
            using (OracleConnection conn = new OracleConnection(_connectionString))
            {
                // The province id goes in through the :ilId bind parameter, not by string
                // concatenation, and the quoted identifiers keep the case-sensitive Oracle table
                // and column names.
                OracleCommand cmd = new OracleCommand(
                   "SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId",
                   conn
                );

                cmd.Parameters.Add(
                    new OracleParameter(
                        "ilId",
                        request.IlId
                    )
                );

                conn.Open();
                // ExecuteScalar returns the first column of the first row, or null when the query
                // finds no row.
                il = cmd.ExecuteScalar();

                // A missing province is rejected only when the receiving institution is the
                // provincial directorates option. For any other institution the method goes on
                // with il left null.
                if (request.NumuneyiAlanKurumId == NumuneyiAlanKurum.IlMudurlukleri.Value)
                {
                    if (il == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "il tanımlı değil";
                        return response;
                    }
                }
            }

            // Staff membership is looked up by the same personnel Uid. The result may be null, and
            // each use below decides how null is handled.
            var grupkullanici = _grupKullanicilariRepository.SelectFirst(x => x.KullaniciUid == request.LaboratuvarPersoneliUid);

            // Whether a sample with request.Uid already exists decides between the insert branch
            // and the update branch.
            var entity = _numuneRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                // Passing null as the target makes the mapper build a new entity from the request
                // and the resolved personnel.
                entity = NumuneMapper.MapRequest(request, null, personel);

                // The province id and name are copied only for a positive IlId, so a zero IlId
                // leaves both province fields as the mapper set them.
                if (request.IlId > 0)
                {
                    entity.IlMudurluguId = request.IlId;
                    entity.IlMudurlugu = il.ToString();
                }
                // This Uid is made before the analysis-laboratory request below copies
                // entity.AnalizLaboratuvarUid, so the sample and its mirror row are created with
                // the same value.
                entity.AnalizLaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid()); //numune ekle her seferinde yeni bir oluşma uid ekler.


                // request.Guncelleyen is passed to every write in this method as the acting user
                // id.
                _numuneRepository.Insert(entity, request.Guncelleyen);

                // A supplied personnel Uid without a staff-membership row ends the call here, so
                // none of the SaveChanges calls further down run on this path. A null personnel
                // Uid skips the check, and the mirror row then gets id 0 and null personnel
                // fields.
                if (request.LaboratuvarPersoneliUid != null)
                {
                    if (grupkullanici == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Personel Bulunamadı (liste için) > " + request.LaboratuvarPersoneliUid;
                        return response;
                    }
                }


                // The mirror row copies the sample's number, receipt date, status, kind and
                // purpose, so later lookups can read them without joining back to the sample.
                AnalizLaboratuvarRequest analizLaboratuvarRequest = new AnalizLaboratuvarRequest()
                {
                    Uid = entity.AnalizLaboratuvarUid,
                    Numara = entity.NumuneNumarasi,
                    TeslimAlmaTarihi = entity.TeslimAlmaTarihi,
                    NumuneStatusuId = entity.NumuneStatusuId,
                    NumuneStatusu = entity.NumuneStatusu,
                    NumuneCinsiId = entity.NumuneCinsiId,
                    NumuneCinsi = entity.NumuneCinsi,
                    NumuneninAlinisAmaciId = entity.NumuneninAlinisAmaciId,
                    NumuneninAlinisAmaci = entity.NumuneninAlinisAmaci,
                    LaboratuvarPersoneliId = grupkullanici != null ? grupkullanici.KullaniciId : 0,
                    LaboratuvarPersoneliUid = grupkullanici?.KullaniciUid,
                    LaboratuvarPersoneli = grupkullanici?.Kullanici
                };

                // Passing null as the target creates a new analysis-laboratory entity rather than
                // updating one.
                var analizLaboratuvarEntity = AnalizLaboratuvarMapper.MapRequest(analizLaboratuvarRequest, null);

                _analizLaboratuvarRepository.Insert(analizLaboratuvarEntity, request.Guncelleyen);

                #region Log

                // The audit row's KayitUid is taken from request.AnalizLaboratuvarUid, not from
                // the Uid generated above.
                var requestLogEntityAnalizLaboratuvar = new KayitLogRequest
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    KayitUid = request.AnalizLaboratuvarUid,
                    LogTuruId = Contract.Enumerations.LogTuru.AnalizLaboratuvar.Value,
                    IslemTuruId = Contract.Enumerations.IslemTuru.Insert.Value,
                    Aciklama = "Analiz Laboratuvar Tablosu"
                };

                var entityLogAnalizLaboratuvar = KayitLogMapper.MapRequest(requestLogEntityAnalizLaboratuvar, null);

                _kayitLogRepository.Insert(entityLogAnalizLaboratuvar, request.Guncelleyen);

                #endregion


            }
            else
            {
                // For example, a number like "YY-SN-00042" has 11 characters and "YY-K-00042" has
                // 10, both in the format NumuneNumarasiOlustur builds; with any status other than
                // 1 they become "YY-SN-00042-R1" and "YY-K-00042-R1". A number that already has a
                // suffix is longer, so it is left as it is.
                if (request.NumuneStatusuId != 1) //Numune statüsü kabul onaylanmış ise revizeli olarak gönderilir.
                {
                    if (request.NumuneNumarasi.Length == 11 || request.NumuneNumarasi.Length == 10)
                    {
                        request.NumuneNumarasi = request.NumuneNumarasi + "-R1";//Numune numarasının son hanesini -R1 olarak günceller.
                    }
                }
                // Called with an existing target, the mapper writes the request values, including
                // any suffixed number, onto the loaded entity in place.
                NumuneMapper.MapRequest(request, entity, personel);

                if (request.IlId > 0)
                {
                    entity.IlMudurluguId = request.IlId;
                    entity.IlMudurlugu = il.ToString();
                }
                // Update only queues the change. It is persisted by the SaveChanges call after the
                // branches.
                _numuneRepository.Update(entity, request.Guncelleyen);

                AnalizLaboratuvarRequest analizLaboratuvarRequest = new AnalizLaboratuvarRequest()
                {
                    Uid = entity.AnalizLaboratuvarUid,
                    Numara = entity.NumuneNumarasi,
                    TeslimAlmaTarihi = entity.TeslimAlmaTarihi,
                    NumuneStatusuId = entity.NumuneStatusuId,
                    NumuneStatusu = entity.NumuneStatusu,
                    NumuneCinsiId = entity.NumuneCinsiId,
                    NumuneCinsi = entity.NumuneCinsi,
                    NumuneninAlinisAmaciId = entity.NumuneninAlinisAmaciId,
                    NumuneninAlinisAmaci = entity.NumuneninAlinisAmaci,
                    LaboratuvarPersoneliId = grupkullanici != null ? grupkullanici.KullaniciId : 0,
                    LaboratuvarPersoneliUid = grupkullanici?.KullaniciUid,
                    LaboratuvarPersoneli = grupkullanici?.Kullanici
                };

                // The mirror row is found through the AnalizLaboratuvarUid stored on the sample,
                // not through the request.
                var analizLaboratuvarEntityGuncelle = _analizLaboratuvarRepository.SelectFirst(x => x.Uid == entity.AnalizLaboratuvarUid);

                // MapRequestEntity copies the refreshed sample values onto the loaded mirror
                // entity.
                var analizLaboratuvarEntity = AnalizLaboratuvarMapper.MapRequestEntity(analizLaboratuvarRequest, analizLaboratuvarEntityGuncelle);

                _analizLaboratuvarRepository.Update(analizLaboratuvarEntity, request.Guncelleyen);

                #region Log
                // This audit entry uses the Update operation type, so the audit trail shows which
                // of the two branches ran.
                var requestLogEntityAnalizLaboratuvar = new KayitLogRequest
                {
                    Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                    KayitUid = request.AnalizLaboratuvarUid,
                    LogTuruId = Contract.Enumerations.LogTuru.AnalizLaboratuvar.Value,
                    IslemTuruId = Contract.Enumerations.IslemTuru.Update.Value,
                    Aciklama = "Analiz Laboratuvar Tablosu"
                };

                var entityLogAnalizLaboratuvar = KayitLogMapper.MapRequest(requestLogEntityAnalizLaboratuvar, null);

                _kayitLogRepository.Insert(entityLogAnalizLaboratuvar, request.Guncelleyen);
                #endregion
            }

            // The returned status depends only on the sample repository's save.
            response.Status = _numuneRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            // The analysis-laboratory save runs after the sample save, and its result does not
            // change response.Status.
            _analizLaboratuvarRepository.SaveChanges();


            if (response.Status.IsSuccess)
            {
                // Item is mapped from the saved entity, so it carries the values as mapped and
                // stored, including any revision suffix.
                response.Item = NumuneMapper.Map(entity);
            }

            return response;

        }

        /// <summary>
        /// Always inserts a new sample record, never updating an existing one, with a revised
        /// number and a new analysis-laboratory mirror row. The province and personnel checks are
        /// the same as in AddNumuneAdim1. The revision step is derived from the number's last
        /// dash-separated part.
        /// </summary>
        public NumuneResponse AddNumuneAdim1Revize(NumuneRequest request)
        {
            var response = new NumuneResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // numuneyi alan kurum il müdürlükleri seçildiyse il kayıtlı olması gereklidir
            var personel = _kullaniciRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);

            object il;

            using (OracleConnection conn = new OracleConnection(_connectionString))
            {
                OracleCommand cmd = new OracleCommand(
                   "SELECT LAB_YETERLIK.\"Il\".\"Ad\" FROM LAB_YETERLIK.\"Il\" WHERE LAB_YETERLIK.\"Il\".\"Id\" = :ilId",
                   conn
                );

                cmd.Parameters.Add(
                    new OracleParameter(
                        "ilId",
                        request.IlId
                    )
                );

                conn.Open();
                il = cmd.ExecuteScalar();

                if (request.NumuneyiAlanKurumId == NumuneyiAlanKurum.IlMudurlukleri.Value)
                {
                    if (il == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "il tanımlı değil";
                        return response;
                    }
                }
            }

            var grupkullanici = _grupKullanicilariRepository.SelectFirst(x => x.KullaniciUid == request.LaboratuvarPersoneliUid);

            // A number with no suffix yet (10 or 11 characters in the format NumuneNumarasiOlustur
            // builds) gets its first revision, "-R1".
            if (request.NumuneNumarasi.Length == 11 || request.NumuneNumarasi.Length == 10)
            {
                request.NumuneNumarasi = request.NumuneNumarasi + "-R1";//Numune numarasının son hanesini -R1 olarak günceller.
            }
            else
            {
                // When splitting on '-' gives exactly four parts, the fourth part is the revision.
                // Example "YY-SN-00042-R1": the parts are YY, SN, 00042 and R1. The kept length is
                // 14 - 2 = 12, Substring(0, 13) gives "YY-SN-00042-R", "R1" becomes "01" and then
                // 1 + 1 = 2, and the result is "YY-SN-00042-R2". A number with any other part
                // count is kept unchanged. If the fourth part has characters other than R and
                // digits, Convert.ToInt32 throws a FormatException.
                string[] numuneNumarasiDizisi = request.NumuneNumarasi.Split('-');
                if (numuneNumarasiDizisi.Length == 4)
                {
                    // The extra + 1 in the next line keeps the 'R' of the suffix in the prefix, so
                    // only the digits after it are replaced.
                    var numuneSayisi = Convert.ToInt32(request.NumuneNumarasi.Length) - Convert.ToInt32(numuneNumarasiDizisi[3].Length);//Değişken son harf sayısını alır.
                    var ilkYarisi = request.NumuneNumarasi.Substring(0, numuneSayisi + 1);//Değişken numaranın ilk yarısını alır.
                    // Swapping 'R' for '0' leaves a digit string, so "R9" becomes "09", which is
                    // 9, and the next revision is "R10".
                    int SonHarfinSayisi = Convert.ToInt32(numuneNumarasiDizisi[3].Replace('R', '0')) + 1;//Değişken son harfin int'e çevrilmiş halini alır ve değerini bir arttırır.
                    request.NumuneNumarasi = ilkYarisi + SonHarfinSayisi;//Değişken numunenin tam numarasını alır.
                }

            }

            // Null as the target makes a new entity. The revised sample gets its own row and
            // request.Uid is not used to find an existing one.
            var sonEntity = NumuneMapper.MapRequest(request, null, personel);//Setlenmiş hali geri döner.

            if (request.IlId > 0)
            {
                sonEntity.IlMudurluguId = request.IlId;
                sonEntity.IlMudurlugu = il.ToString();
            }

            // The new sample gets a new mirror Uid, so the earlier revision's analysis-laboratory
            // row is left unchanged.
            sonEntity.AnalizLaboratuvarUid = StringHelper.ToNoDashString(Guid.NewGuid());//Yeni Analiz Laboratuvar uid verilir.


            // If the personnel check below fails, this queued insert is not followed by any
            // SaveChanges call in this method.
            _numuneRepository.Insert(sonEntity, request.Guncelleyen);//Yeni revize numune kaydı oluştur.



            if (request.LaboratuvarPersoneliUid != null)
            {
                if (grupkullanici == null)
                {
                    response.Status = ResponseStatus.InvalidRelatedEntity;
                    response.Status.InnerDescription = "Personel Bulunamadı (liste için) > " + request.LaboratuvarPersoneliUid;
                    return response;
                }
            }


            // The staff fields are read from grupkullanici directly, with no null-conditional
            // access as used in AddNumuneAdim1.
            AnalizLaboratuvarRequest analizLaboratuvarRequest = new AnalizLaboratuvarRequest()
            {
                Uid = sonEntity.AnalizLaboratuvarUid,
                Numara = sonEntity.NumuneNumarasi,
                TeslimAlmaTarihi = sonEntity.TeslimAlmaTarihi,
                NumuneStatusuId = sonEntity.NumuneStatusuId,
                NumuneStatusu = sonEntity.NumuneStatusu,
                NumuneCinsiId = sonEntity.NumuneCinsiId,
                NumuneCinsi = sonEntity.NumuneCinsi,
                NumuneninAlinisAmaciId = sonEntity.NumuneninAlinisAmaciId,
                NumuneninAlinisAmaci = sonEntity.NumuneninAlinisAmaci,
                LaboratuvarPersoneliId = grupkullanici.KullaniciId,
                LaboratuvarPersoneliUid = grupkullanici.KullaniciUid,
                LaboratuvarPersoneli = grupkullanici.Kullanici
            };

            var analizLaboratuvarEntity = AnalizLaboratuvarMapper.MapRequest(analizLaboratuvarRequest, null);

            _analizLaboratuvarRepository.Insert(analizLaboratuvarEntity, request.Guncelleyen);

            #region Log

            var requestLogEntityAnalizLaboratuvar = new KayitLogRequest
            {
                Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                KayitUid = request.AnalizLaboratuvarUid,
                LogTuruId = Contract.Enumerations.LogTuru.AnalizLaboratuvar.Value,
                IslemTuruId = Contract.Enumerations.IslemTuru.Insert.Value,
                Aciklama = "Analiz Laboratuvar Tablosu"
            };

            var entityLogAnalizLaboratuvar = KayitLogMapper.MapRequest(requestLogEntityAnalizLaboratuvar, null);

            _kayitLogRepository.Insert(entityLogAnalizLaboratuvar, request.Guncelleyen);

            #endregion

            // As in AddNumuneAdim1, only the sample save sets the status. The analysis-laboratory
            // save's result is ignored.
            response.Status = _numuneRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            _analizLaboratuvarRepository.SaveChanges();


            if (response.Status.IsSuccess)
            {
                response.Item = NumuneMapper.Map(sonEntity);
            }

            return response;
        }

        /// <summary>
        /// Overwrites an existing sample with the request values. Unlike the add paths, the lab
        /// staff member here is required and must resolve to a user, otherwise the method returns
        /// InvalidRelatedEntity. The mirror analysis-laboratory row is not touched.
        /// </summary>
        public NumuneResponse UpdateNumune(NumuneRequest request)
        {

            var response = new NumuneResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // An unknown Uid returns NotFound before any personnel lookup.
            var entity = _numuneRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }
            var personel = _kullaniciRepository.SelectFirst(x => x.Uid == request.LaboratuvarPersoneliUid);

            if (personel == null)
            {
                response.Status = ResponseStatus.InvalidRelatedEntity;
                response.Status.InnerDescription = "Laboratuvar Personeli Bulunamadı > " + request.LaboratuvarPersoneliUid;
                return response;
            }

            // The mapper writes the request values onto the tracked entity in place, and Update
            // then queues it.
            NumuneMapper.MapRequest(request, entity, personel);

            _numuneRepository.Update(entity, request.Guncelleyen);

            response.Status = _numuneRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            if (response.Status.IsSuccess)
            {
                response.Item = NumuneMapper.Map(entity);
            }
            return response;
        }

        /// <summary>
        /// Deletes the sample and then its sample-info, on-site parameter and document-parameter
        /// rows, each with its own SaveChanges. response.Status is overwritten after every save, so
        /// the returned value reflects only the last delete. The analysis-laboratory row and the
        /// audit rows are not deleted here.
        /// </summary>
        public NumuneResponse DeleteNumune(NumuneRequest request)
        {

            var response = new NumuneResponse();


            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Delete takes a predicate, so every row matching the Uid is removed, and a Uid with
            // no match makes no change.
            _numuneRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _numuneRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            // Sample-info rows point to the sample through NumuneUid.
            _numuneBilgisiRepository.Delete(x => x.NumuneUid == request.Uid);

            response.Status = _numuneBilgisiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            // On-site parameter rows keep the sample Uid in YerindeBakilanParametreUid, so this
            // predicate removes all of them for the sample.
            _numuneYerindeBakilanParametreRepository.Delete(x => x.YerindeBakilanParametreUid == request.Uid);

            response.Status = _numuneYerindeBakilanParametreRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            // The document-parameter rows go last, so the status of their save is the one
            // returned.
            _numuneBelgeParametresiRepository.Delete(x => x.NumuneUid == request.Uid);

            response.Status = _numuneBelgeParametresiRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;
            return response;
        }

        /// <summary>
        /// Reads one sample by Uid. It returns NotFound when there is no match and Success with the
        /// mapped DTO otherwise.
        /// </summary>
        public NumuneResponse GetNumune(NumuneRequest request)
        {

            var response = new NumuneResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _numuneRepository.SelectFirst(x => x.Uid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            response.Item = NumuneMapper.Map(entity);
            response.Status = ResponseStatus.Success;


            return response;
        }

        /// <summary>
        /// Returns one page of up to 100 samples. The page is filtered by case-insensitive number
        /// text, by status, by kind and by a receipt-date range, newest Id first. The filters are
        /// combined, and each is skipped when its argument is empty or zero. The work finishes
        /// synchronously and is wrapped in a completed Task.
        /// </summary>
        public Task<PagedList<Numune>> GetNumuneler(NumuneRequest request, int pageNumber, string iBaslangicTarihi, string iBitisTarihi, string searchString, int iNumuneStatusu, int iNumuneCinsi)
        {
            // Page numbers below 1 are changed to 1 before anything else.
            if (pageNumber < 1) pageNumber = 1;

            var response = new NumuneResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                // An invalid request gets an empty first page (or the requested page number) with
                // a total count of 0, instead of an error status.
                return Task.FromResult(new PagedList<Numune>(pageNumber, 100, 0, new List<Numune>()));
            }

            var entityItems = _numuneRepository.SelectAll();

            // Both sides are lowercased, so a search for "sn-0004" matches "YY-SN-00042".
            if (!string.IsNullOrEmpty(searchString))
            {
                entityItems = entityItems.Where(s => s.NumuneNumarasi.ToLower().Contains(searchString.ToLower()));
            }

            // Zero means "no filter" for status and for kind, so a real id of 0 cannot be filtered
            // on.
            if (iNumuneStatusu != 0)
            {
                entityItems = entityItems.Where(s => s.NumuneStatusuId == iNumuneStatusu);
            }

            if (iNumuneCinsi != 0)
            {
                entityItems = entityItems.Where(s => s.NumuneCinsiId == iNumuneCinsi);
            }

            // With both bounds present, the range is inclusive from the start day's midnight to
            // 23:59:59 on the end day. With only one bound, the range is open on the other side.
            if (iBaslangicTarihi != null && iBitisTarihi != null && iBaslangicTarihi != "" && iBitisTarihi != "")
            {
                // The input is parsed, cut to its date with ToShortDateString and parsed again
                // with a fixed time of day, so "2/3 14:25" on input becomes midnight of that day.
                // Both parse calls use the current culture's date format.
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entityItems = entityItems.Where(s => s.TeslimAlmaTarihi >= baslangicTarihi && s.TeslimAlmaTarihi <= bitisTarihi);
            }
            else if (!string.IsNullOrEmpty(iBaslangicTarihi))
            {
                var baslangicTarihi = DateTime.Parse(DateTime.Parse(iBaslangicTarihi).ToShortDateString() + " 00:00:00.000");
                entityItems = entityItems.Where(s => s.TeslimAlmaTarihi >= baslangicTarihi);
            }
            else if (!string.IsNullOrEmpty(iBitisTarihi))
            {
                var bitisTarihi = DateTime.Parse(DateTime.Parse(iBitisTarihi).ToShortDateString() + " 23:59:59.000");
                entityItems = entityItems.Where(s => s.TeslimAlmaTarihi <= bitisTarihi);
            }

            if (entityItems == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            // ToList loads every matching row. Counting, sorting and paging below then work on
            // this in-memory list.
            List<Numune> numuneler = entityItems.ToList();

            if (numuneler == null)
            {
                response.Status = ResponseStatus.NotFound;
            }

            long count = numuneler.Count();
            // Example: 250 matches gives Math.Ceiling(2.5) = 3 pages, and 0 matches gives 0 pages.
            var pageCount = (int)Math.Ceiling(count / (double)100);

            // A page past the last one falls back to page 1 instead of returning empty. With 0
            // matches, page 1 is also used, and Skip(0) on an empty list gives an empty page.
            if (pageNumber > pageCount) pageNumber = 1;

            // Example: page 3 skips 200 rows and takes the next 100 in descending Id order, which
            // means rows 201 to 250 of 250.
            numuneler = numuneler.OrderByDescending(x => x.Id).Skip(100 * (pageNumber - 1)).Take(100).ToList();


            // The total count passed on is the filtered count before paging, so the caller can
            // work out the page total.
            var pagedList = new PagedList<Numune>
                (
                    pageNumber,
                    100,
                    count,
                    numuneler
                );

            return Task.FromResult(pagedList);

        }
        #endregion

        #region Numune-Bilgisi

        /// <summary>
        /// Saves step two of a sample. It adds one document-parameter row and one analysis-lab
        /// document-parameter row for each table parameter, inserts the sample-info record, gives
        /// the sample its generated number and new status, copies both onto the analysis-laboratory
        /// row, and then rewrites the on-site parameter list. Every block saves on its own, so an
        /// early return keeps the blocks that were already saved.
        /// </summary>
        public NumuneResponse AddNumuneAdim2(NumuneBilgisiRequest request)
        {

            var response = new NumuneResponse();

            if (request.IsNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Any of these three lookups may be null. The results go to NumuneBilgisiMapper as
            // they are, without a check.
            var entityMevzuat = _mevzuatRepository.SelectFirst(x => x.Uid == request.MevzuatUid);
            var entityTablo = _tabloParametresiRepository.SelectFirst(x => x.Uid == request.TabloUid);
            var entityLabTabloParametresi = _labTabloParametresiRepository.SelectFirst(x => x.LaboratuvarVarsayilanMetoduUid == request.LaboratuvarVarsayilanMetoduUid);

            #region Tabloya_Bagli_Parametreler

            var tabloyaBagliParametreUidler = request.TabloyaBagliParametreler;//Request ile yapılır.

            // A null list skips the whole table-parameter block.
            if (tabloyaBagliParametreUidler != null)
            {
                foreach (var parametreUid in tabloyaBagliParametreUidler)
                {
                    var entityParametre = _parametreRepository.SelectFirst(x => x.Uid == parametreUid);

                    // The lab-table parameter is found by ParametreUid, so when several rows share
                    // a parameter, SelectFirst uses the first one.
                    var entityLabTabloParametresiGetir = _labTabloParametresiRepository.SelectFirst(x => x.ParametreUid == parametreUid);

                    // A parameter is rejected only when both the lab-table row and the general
                    // parameter row are missing. If either one exists, both rows are still
                    // created.
                    if (entityLabTabloParametresiGetir == null)
                    {
                        if (entityParametre == null)
                        {
                            response.Status = ResponseStatus.InvalidRelatedEntity;
                            response.Status.InnerDescription = "Parametreler Bulunamadı (liste için) > " + parametreUid;
                            return response;
                        }
                    }

                    var numuneBelgeParametresiRequest = new NumuneBelgeParametresiRequest()//Request ile yapılır.
                    {
                        Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                        Guncelleyen = 1,
                        NumuneUid = request.NumuneUid,
                    };

                    // The mapper gets both sources, and either may be null here.
                    var numuneBelgeParametresiEntity = NumuneBelgeParametresiMapper.MapRequest(numuneBelgeParametresiRequest, null, entityLabTabloParametresiGetir, entityParametre);

                    _numuneBelgeParametresiRepository.Insert(numuneBelgeParametresiEntity, request.Guncelleyen);


                    // AnalizTarihi is set to the current local time when the row is created, not
                    // to a time from the request.
                    var analizLaboratuvarBelgeParametresiRequest = new AnalizLaboratuvarBelgeParametresiRequest()//Request ile yapılır.
                    {
                        Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                        AnalizLaboratuvarUid = request.AnalizLaboratuvarUid,
                        AnalizTarihi = DateTime.Now,
                        AnaliziYapanUid = request.AnaliziYapanUid,
                        AnaliziYapanId = request.AnaliziYapanId,
                        AnaliziYapan = request.AnaliziYapan,
                    };

                    var analizLaboratuvarBelgeParametresiEntity = AnalizLaboratuvarBelgeParametresiMapper.MapRequest(analizLaboratuvarBelgeParametresiRequest, null, entityLabTabloParametresiGetir, entityParametre, null);

                    _analizLaboratuvarBelgeParametresiRepository.Insert(analizLaboratuvarBelgeParametresiEntity, request.Guncelleyen);


                    // Both repositories are saved inside the loop, once per parameter. A later
                    // failed lookup therefore returns with the earlier parameters' rows already
                    // stored, and the status reflects only the last save.
                    response.Status = _analizLaboratuvarBelgeParametresiRepository.SaveChanges()
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;

                    response.Status = _numuneBelgeParametresiRepository.SaveChanges()
                    ? ResponseStatus.Success
                    : ResponseStatus.InvalidDatabase;
                }
            }
            #endregion


            // The sample-info record is built after the parameter loop. Passing null as the target
            // creates a new entity.
            var entity = NumuneBilgisiMapper.MapRequest(request, null, entityMevzuat, entityTablo, entityLabTabloParametresi);

            _numuneBilgisiRepository.Insert(entity, request.Guncelleyen);

            // This save overwrites the status left by the loop.
            response.Status = _numuneBilgisiRepository.SaveChanges()
                  ? ResponseStatus.Success
                  : ResponseStatus.InvalidDatabase;


            #region  Numune-Kabul-BelgeDetay

            // If the sample itself is not found, numbering and the status change are skipped, and
            // so is the analysis-laboratory update below.
            var numuneEntityGuncelle = _numuneRepository.SelectFirst(x => x.Uid == request.NumuneUid);

            if (numuneEntityGuncelle != null)
            {
                // Replaces NumuneNumarasi on the loaded entity with a newly generated number. The
                // next line copies that number into the request so the mapper writes it back.
                NumuneNumarasiOlustur(numuneEntityGuncelle);

                var requestEntityNumune = new NumuneRequest { Uid = request.NumuneUid, NumuneStatusuId = request.NumuneStatusuId, NumuneNumarasi = numuneEntityGuncelle.NumuneNumarasi };

                // The mapper applies the request's status and the generated number to the sample,
                // and the result replaces the local reference.
                numuneEntityGuncelle = NumuneMapper.MapRequestStatuGuncelleme(requestEntityNumune, numuneEntityGuncelle);//Numune statusunu onayla bir numune numarası oluştur.

                _numuneRepository.Update(numuneEntityGuncelle, request.Guncelleyen);
            }

            response.Status = _numuneRepository.SaveChanges()
                      ? ResponseStatus.Success
                      : ResponseStatus.InvalidDatabase;


            #endregion

            #region Analiz_Laboratuvar_StatüGüncelle

            // The mirror row is found through the AnalizLaboratuvarUid given in the request, not
            // the one stored on the sample.
            var entityAnalizLaboratuvar = _analizLaboratuvarRepository.SelectFirst(x => x.Uid == request.AnalizLaboratuvarUid);

            if (entityAnalizLaboratuvar != null && numuneEntityGuncelle != null)
            {
                // Only the status and the newly generated number are passed on, so the mirror
                // row's other fields stay as they are.
                var analizLaboratuvarRequest1 = new AnalizLaboratuvarRequest()
                {
                    Uid = request.AnalizLaboratuvarUid,
                    NumuneStatusuId = request.NumuneStatusuId,
                    Numara = numuneEntityGuncelle.NumuneNumarasi
                };

                entityAnalizLaboratuvar = AnalizLaboratuvarMapper.MapRequestGuncelleme(analizLaboratuvarRequest1, entityAnalizLaboratuvar);
                _analizLaboratuvarRepository.Update(entityAnalizLaboratuvar, request.Guncelleyen);
            }
            // This save runs even when nothing was updated, and its result becomes the status when
            // the on-site list below is empty.
            response.Status = _analizLaboratuvarRepository.SaveChanges()
                   ? ResponseStatus.Success
                   : ResponseStatus.InvalidDatabase;
            #endregion

            #region  Düzenlenecek-Liste

            // These DTO lists collect what is inserted, and the on-site list is returned in the
            // response Item.
            var numuneYerindeBakilanParametreDto = new List<NumuneYerindeBakilanParametreDto>();
            var analizLaboratuvarBelgeParametresiDto = new List<AnalizLaboratuvarBelgeParametresiDto>();

            // Count is read without a null check, so the request has to carry a list, even an
            // empty one.
            if (request.YerindeBakilanParametreleri.Count > 0)
            {
                foreach (var dto in request.YerindeBakilanParametreleri)
                {
                    // The rows are matched on the sample Uid, so this step removes the sample's
                    // whole earlier on-site list before new rows are added. The check and delete
                    // run once for each entry.
                    var entityYerindeGetir = _numuneYerindeBakilanParametreRepository.SelectFirst(x => x.YerindeBakilanParametreUid == request.NumuneUid);

                    if (entityYerindeGetir != null)
                    {
                        _numuneYerindeBakilanParametreRepository.Delete(x => x.YerindeBakilanParametreUid == request.NumuneUid);
                    }

                    var parametreEntity = _parametreRepository.SelectFirst(x => x.Uid == dto.ParametreUid);

                    // An unknown parameter ends the call. Rows queued for earlier entries in this
                    // loop have not been saved yet at this point.
                    if (parametreEntity == null)
                    {
                        response.Status = ResponseStatus.InvalidRelatedEntity;
                        response.Status.InnerDescription = "Parametre Bulunamadı" + dto.ParametreUid;
                        return response;
                    }

                    // The method is optional. When it is found, the method fields are filled in.
                    // When it is not, the else branch writes the same row without them.
                    var metotEntity = _metotRepository.SelectFirst(x => x.Uid == dto.MetotUid);

                    if (metotEntity != null)
                    {
                        // The row is keyed to the sample through YerindeBakilanParametreUid taken
                        // from the sample-info entity's NumuneUid, which is where the read and
                        // delete methods look.
                        NumuneYerindeBakilanParametre numuneYerindeBakilanParametresiGonder = new NumuneYerindeBakilanParametre()
                        {
                            YerindeBakilanParametreId = entity.Id,
                            YerindeBakilanParametreUid = entity.NumuneUid,
                            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                            ParametreId = parametreEntity.Id,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            MetotId = metotEntity.Id,
                            MetotUid = metotEntity.Uid,
                            Metot = metotEntity.Ad,
                            MetotAciklama = metotEntity.Aciklama,
                            LimitBirimiId = dto.LimitBirimiId,
                            LimitBirimi = dto.LimitBirimi,
                            Deger = dto.Deger,
                            Aciklama = dto.Aciklama,

                        };


                        numuneYerindeBakilanParametreDto.Add(new NumuneYerindeBakilanParametreDto()
                        {
                            YerindeBakilanParametreUid = entity.NumuneUid,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            MetotUid = metotEntity.Uid,
                            Metot = metotEntity.Ad,
                            MetotAciklama = metotEntity.Aciklama,
                            LimitBirimiId = dto.LimitBirimiId,
                            Deger = dto.Deger,
                            Aciklama = dto.Aciklama,
                        });

                        _numuneYerindeBakilanParametreRepository.Insert(numuneYerindeBakilanParametresiGonder, request.Guncelleyen);

                        // Each on-site entry is also written as an analysis-lab document parameter
                        // with the fixed description "Yerinde Analiz", so that record lists it
                        // with the lab-measured parameters. Id is set from the sample-info
                        // entity's Id.
                        var analizLaboratuvarBelgeParametresiGonder = new AnalizLaboratuvarBelgeParametresi()
                        {
                            Id = entity.Id,
                            AnalizLaboratuvarUid = request.AnalizLaboratuvarUid,
                            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                            ParametreId = parametreEntity.Id,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            LaboratuvarVarsayilanMetoduId = metotEntity.Id,
                            LaboratuvarVarsayilanMetoduUid = metotEntity.Uid,
                            LaboratuvarVarsayilanMetodu = metotEntity.Ad,
                            MetotAciklama = metotEntity.Aciklama,
                            LimitBirimiId = dto.LimitBirimiId,
                            LimitBirimi = dto.LimitBirimi,
                            Deger = dto.Deger,
                            Aciklama = "Yerinde Analiz",
                            AnaliziYapanUid = request.AnaliziYapanUid,
                            AnaliziYapanId = request.AnaliziYapanId,
                            AnaliziYapan = request.AnaliziYapan,
                        };


                        analizLaboratuvarBelgeParametresiDto.Add(new AnalizLaboratuvarBelgeParametresiDto()
                        {
                            AnalizLaboratuvarUid = request.AnalizLaboratuvarUid,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            LaboratuvarVarsayilanMetoduUid = metotEntity.Uid,
                            LaboratuvarVarsayilanMetodu = metotEntity.Ad,
                            MetotAciklama = metotEntity.Aciklama,
                            LimitBirimiId = dto.LimitBirimiId,
                            Deger = dto.Deger,
                            Aciklama = "Yerinde Analiz",
                            AnaliziYapanUid = request.AnaliziYapanUid,
                            AnaliziYapanId = request.AnaliziYapanId,
                            AnaliziYapan = request.AnaliziYapan,
                        });
                        _analizLaboratuvarBelgeParametresiRepository.Insert(analizLaboratuvarBelgeParametresiGonder, request.Guncelleyen);


                        #region Log

                        // KayitUid holds the sample Uid, so all audit rows for one sample's
                        // on-site list share the same key.
                        var requestLogEntity = new KayitLogRequest
                        {
                            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                            KayitUid = numuneYerindeBakilanParametresiGonder.YerindeBakilanParametreUid,
                            LogTuruId = Contract.Enumerations.LogTuru.Numune.Value,
                            IslemTuruId = Contract.Enumerations.IslemTuru.Insert.Value,
                            Aciklama = "Numune Yerinde Bakılan Parametreler Tablosu"
                        };

                        var entityLog = KayitLogMapper.MapRequest(requestLogEntity, null);

                        _kayitLogRepository.Insert(entityLog, request.Guncelleyen);

                        #endregion
                    }

                    else
                    {
                        // Same as the branch above but with no method id, Uid, name or
                        // description, because no method matched dto.MetotUid.
                        NumuneYerindeBakilanParametre numuneYerindeBakilanParametresiGonder = new NumuneYerindeBakilanParametre()
                        {
                            YerindeBakilanParametreId = entity.Id,
                            YerindeBakilanParametreUid = entity.NumuneUid,
                            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                            ParametreId = parametreEntity.Id,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            LimitBirimiId = dto.LimitBirimiId,
                            LimitBirimi = dto.LimitBirimi,
                            Deger = dto.Deger,
                            Aciklama = dto.Aciklama,

                        };

                        numuneYerindeBakilanParametreDto.Add(new NumuneYerindeBakilanParametreDto()
                        {
                            YerindeBakilanParametreUid = entity.NumuneUid,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            LimitBirimiId = dto.LimitBirimiId,
                            Deger = dto.Deger,
                            Aciklama = dto.Aciklama,
                        });

                        _numuneYerindeBakilanParametreRepository.Insert(numuneYerindeBakilanParametresiGonder, request.Guncelleyen);

                        var analizLaboratuvarBelgeParametresiGonder = new AnalizLaboratuvarBelgeParametresi()
                        {
                            Id = entity.Id,
                            AnalizLaboratuvarUid = request.AnalizLaboratuvarUid,
                            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                            ParametreId = parametreEntity.Id,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            LimitBirimiId = dto.LimitBirimiId,
                            LimitBirimi = dto.LimitBirimi,
                            Deger = dto.Deger,
                            Aciklama = "Yerinde Analiz",
                            AnaliziYapanUid = request.AnaliziYapanUid,
                            AnaliziYapanId = request.AnaliziYapanId,
                            AnaliziYapan = request.AnaliziYapan,
                        };


                        analizLaboratuvarBelgeParametresiDto.Add(new AnalizLaboratuvarBelgeParametresiDto()
                        {
                            AnalizLaboratuvarUid = request.AnalizLaboratuvarUid,
                            ParametreUid = parametreEntity.Uid,
                            Parametre = parametreEntity.Ad,
                            LimitBirimiId = dto.LimitBirimiId,
                            Deger = dto.Deger,
                            Aciklama = "Yerinde Analiz",
                            AnaliziYapanUid = request.AnaliziYapanUid,
                            AnaliziYapanId = request.AnaliziYapanId,
                            AnaliziYapan = request.AnaliziYapan,

                        });
                        _analizLaboratuvarBelgeParametresiRepository.Insert(analizLaboratuvarBelgeParametresiGonder, request.Guncelleyen);


                        #region Log

                        var requestLogEntity = new KayitLogRequest
                        {
                            Uid = StringHelper.ToNoDashString(Guid.NewGuid()),
                            KayitUid = numuneYerindeBakilanParametresiGonder.YerindeBakilanParametreUid,
                            LogTuruId = Contract.Enumerations.LogTuru.Numune.Value,
                            IslemTuruId = Contract.Enumerations.IslemTuru.Insert.Value,
                            Aciklama = "Numune Yerinde Bakılan Parametreler Tablosu"
                        };

                        var entityLog = KayitLogMapper.MapRequest(requestLogEntity, null);

                        _kayitLogRepository.Insert(entityLog, request.Guncelleyen);

                        #endregion
                    }

                }
                // The three repositories are saved once, after the loop, and each save overwrites
                // the status, so the audit-log save decides the final value.
                response.Status = _numuneYerindeBakilanParametreRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

                response.Status = _analizLaboratuvarBelgeParametresiRepository.SaveChanges()
               ? ResponseStatus.Success
               : ResponseStatus.InvalidDatabase;

                response.Status = _kayitLogRepository.SaveChanges()
                      ? ResponseStatus.Success
                      : ResponseStatus.InvalidDatabase;
            }
            #endregion

            if (response.Status.IsSuccess)
            {
                // The sample-info record and the on-site DTO list are mapped together and cast to
                // NumuneDto for the response.
                response.Item = (NumuneDto)NumuneBilgisiMapper.Map(entity, numuneYerindeBakilanParametreDto);//Yerinde Bakılan Parametrelerin Listesi
            }

            return response;
        }

        /// <summary>
        /// Reads the step-two sample-info record. request.Uid is compared with the record's
        /// NumuneUid, so the caller passes the sample Uid, not the sample-info Uid.
        /// </summary>
        public NumuneResponse GetNumuneAdim2Detay(NumuneBilgisiRequest request)
        {

            var response = new NumuneResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entity = _numuneBilgisiRepository.SelectFirst(x => x.NumuneUid == request.Uid);

            if (entity == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            // Maps is the single-argument mapper overload. The on-site list is not included in
            // this result.
            response.Item = (NumuneDto)NumuneBilgisiMapper.Maps(entity);
            response.Status = ResponseStatus.Success;


            return response;

        }
        #endregion

        #region NumuneBelgeParametresi

        /// <summary>
        /// Lists the document parameters of one sample, using request.Uid as the sample Uid. No
        /// matching rows gives Success with an empty Items list.
        /// </summary>
        public NumuneBelgeParametresiResponse GetNumuneBelgeParametreleri(NumuneBelgeParametresiRequest request)
        {

            var response = new NumuneBelgeParametresiResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityItems = _numuneBelgeParametresiRepository.SelectAll(x => x.NumuneUid == request.Uid);

            // This null check returns NotFound only when the repository returns null, not when it
            // returns an empty set.
            if (entityItems == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in entityItems)
            {
                response.Items.Add(NumuneBelgeParametresiMapper.Map(item));
            }

            response.Status = ResponseStatus.Success;

            return response;


        }


        #endregion

        #region Numune-Yerinde-Bakılan-Parametreler

        /// <summary>
        /// Lists the on-site parameters of one sample by comparing request.Uid with
        /// YerindeBakilanParametreUid, where AddNumuneAdim2 stores the sample Uid.
        /// </summary>
        public NumuneYerindeBakilanParametreResponse GetNumuneYerindeBakilanParametreler(NumuneYerindeBakilanParametreRequest request)
        {

            var response = new NumuneYerindeBakilanParametreResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            var entityItems = _numuneYerindeBakilanParametreRepository.SelectAll(x => x.YerindeBakilanParametreUid == request.Uid);

            if (entityItems == null)
            {
                response.Status = ResponseStatus.NotFound;
                return response;
            }

            foreach (var item in entityItems)
            {
                response.Items.Add(NumuneYerindeBakilanParametreMapper.Map(item));

            }

            response.Status = ResponseStatus.Success;

            return response;


        }

        /// <summary>
        /// Deletes on-site parameter rows by their own Uid, which normally removes a single entry,
        /// whereas DeleteNumune removes all entries of a sample.
        /// </summary>
        public NumuneYerindeBakilanParametreResponse DeleteYerindeBakilanParametreler(NumuneYerindeBakilanParametreRequest request)
        {

            var response = new NumuneYerindeBakilanParametreResponse();

            if (request.IsBaseNotValidToManipulate())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            _numuneYerindeBakilanParametreRepository.Delete(x => x.Uid == request.Uid);

            response.Status = _numuneYerindeBakilanParametreRepository.SaveChanges()
                ? ResponseStatus.Success
                : ResponseStatus.InvalidDatabase;

            return response;
        }
        #endregion

        #region NumuneMetodu
        /// <summary>
        /// Sets the sample number to "YY-CODE-NNNNN", where YY is the last two digits of the
        /// current year, CODE depends on the sample kind, and NNNNN is the last sample Id plus one,
        /// padded with zeros. It changes only the entity passed in, and the caller saves it.
        /// </summary>
        private void NumuneNumarasiOlustur(Numune entityNumuneCinsi)
        {
            // The sequence comes from the repository's last row Id, not from a separate counter.
            // Two calls before any new row is saved therefore produce the same number.
            var sonNumuneId = _numuneRepository.SelectLast();
            var numuneSayisi = sonNumuneId.Id;
            numuneSayisi = numuneSayisi + 1;

            // Left-pads with "0" until the text is five characters long: Id 41 gives 42, which
            // becomes "00042". Values with five or more digits stay as they are, so 123456 gives a
            // longer number.
            string kucuknumunesi = "0";
            string numunesayisi = numuneSayisi.ToString();
            if (numunesayisi.Length < 5)
            {
                for (int i = numunesayisi.Length; i < 5; i++)
                {
                    numunesayisi = kucuknumunesi + numunesayisi;
                }
            }

            // Each kind value is read once, and the entity's NumuneCinsiId is compared with them
            // in the order below. The first match decides the code.
            var suatiksu = NumuneCinsi.SuAtikSu.Value;
            var kati = NumuneCinsi.KatiAtik.Value;
            var komur = NumuneCinsi.Komur.Value;
            var prina = NumuneCinsi.Prina.Value;
            var toprak = NumuneCinsi.Toprak.Value;
            var icHava = NumuneCinsi.IcHava.Value;
            var disHava = NumuneCinsi.DisHava.Value;
            var yagmurSuyu = NumuneCinsi.YagmurSuyu.Value;
            var diger = NumuneCinsi.Diger.Value;
            var denizSuyu = NumuneCinsi.DenizSuyu.Value;
            var siviYakit = NumuneCinsi.SiviYakit.Value;

            // yılın son iki hanesi numune numarasının başına yazılır
            var yil = DateTime.Today.Year.ToString().Substring(2, 2);

            // SN- Su / Atık Su
            if (suatiksu == entityNumuneCinsi.NumuneCinsiId)
            {
                // Example: a water/wastewater kind with a next Id of 42 gives "YY-SN-00042", 11
                // characters long, which is the length the revision logic checks for.
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-SN-{1}", yil, numunesayisi);
            }
            // KA- Katı Atık
            else if (kati == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-KA-{1}", yil, numunesayisi);
            }
            // K- Kömür
            else if (komur == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-K-{1}", yil, numunesayisi);
            }
            // P- Pirina
            else if (prina == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-P-{1}", yil, numunesayisi);
            }
            // T- Toprak
            else if (toprak == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-T-{1}", yil, numunesayisi);
            }
            // IH- İç Ortam Havası
            else if (icHava == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-IH-{1}", yil, numunesayisi);
            }
            // DH- Dış Ortam Havası
            else if (disHava == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-DH-{1}", yil, numunesayisi);
            }
            // YS- Yağmur Suyu
            else if (yagmurSuyu == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-YS-{1}", yil, numunesayisi);
            }
            // D- Diğer
            else if (diger == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-D-{1}", yil, numunesayisi);
            }

            else if (denizSuyu == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-DS-{1}", yil, numunesayisi);
            }
            else if (siviYakit == entityNumuneCinsi.NumuneCinsiId)
            {
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-SY-{1}", yil, numunesayisi);
            }
            else
            {
                // A kind that matches none of the known values gets the generic code "N".
                entityNumuneCinsi.NumuneNumarasi = String.Format("{0}-N-{1}", yil, numunesayisi);
            }

        }
        #endregion

        #region Bildirim

        /// <summary>
        /// Returns the total number of sample rows, with no filter, as the Adet of a single
        /// BildirimDto in Items.
        /// </summary>
        public BildirimResponse getNumuneAdet(NumuneRequest request)
        {

            var response = new BildirimResponse();

            if (request.IsBaseNotValid())
            {
                response.Status = ResponseStatus.InvalidRequest;
                return response;
            }

            // Count() runs on the whole result of SelectAll, so every sample in the table is
            // counted.
            int Adet = _numuneRepository.SelectAll().Count();

            response.Items.Add(new BildirimDto() { Adet = Adet });

            response.Status = ResponseStatus.Success;

            return response;
        }

        #endregion

    }
}
