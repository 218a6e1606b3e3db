/*
 * Manages the qualification document parameters of an application (basvuru): creating or updating
 * one parameter together with its laboratory device links, storing test-instruction and
 * measurement-uncertainty file records, soft-deleting one or a filtered set of parameters, and
 * bulk-creating parameters from MKPM rows read straight from Oracle. Every method works through
 * repository fields and a connection string held by the partial class. Each public method first
 * rejects invalid requests, then maps and inserts or updates entities. It then turns the boolean
 * from SaveChanges into Success or InvalidDatabase, stopping at the first failure. The update
 * entry point only checks that the record exists and then runs the add path.
 */
using Syvaza.Business.Mappers;
using Syvaza.Contract;
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Contract.Models.Response;
using Syvaza.Core.Enumerations;
using Syvaza.Core.Helpers;
using Syvaza.Data.Entity;
using Syvaza.Data.Repository;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;

namespace Syvaza.Business
{
    public partial class BasvuruService: IBasvuruService
    {
        public BasvuruResponse AddYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request)
        {
            var rs = new BasvuruResponse();
            if (request.IsNotValid())
            {
                rs.Status = ResponseStatus.InvalidRequest;
                return rs;
            }

            // The MKPM row supplies the mevzuat, kapsam, parametre and metot data that the mapper
            // copies onto the parameter and onto each device link, so a missing row stops the call
            // before anything is written.
            var mkmp = _mkpmRepository.SelectFirst(x => x.Uid == request.MKPMUid);
            if(mkmp == null)
            {
                rs.Status = ResponseStatus.NotFound;
                rs.Status.InnerDescription = "MKPM Bulunamadı > " + request.MKPMUid;
                return rs;
            }

            // GuncellemeUid chooses the branch: with no matching record a new parameter is
            // inserted and forced to IsDeleted false; otherwise the existing entity is remapped in
            // place and updated.
            var belgeParamKayit = _basvuruBelgeParametresiRepository.SelectFirst(x => x.Uid == request.GuncellemeUid);            
            if (belgeParamKayit == null)
            {
                request.IsDeleted = false;
                belgeParamKayit = BasvuruBelgeParametresiMapper.MapRequest(request, null, mkmp);
                _basvuruBelgeParametresiRepository.Insert(belgeParamKayit, request.Guncelleyen);
                
            }
            else
            {
                BasvuruBelgeParametresiMapper.MapRequest(request, belgeParamKayit, mkmp);
                _basvuruBelgeParametresiRepository.Update(belgeParamKayit, request.Guncelleyen);

            }
            // The parameter is saved on its own first, so the device link steps below run only
            // after it is committed.
            rs.Status = _basvuruBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (!rs.Status.IsSuccess)
            {
                return rs;
            }

            // Only checks whether any link already exists for this application and parameter; the
            // actual removal below deletes every matching link by predicate.
            var belgeParametreDelete = _basvuruParametreCihaziRepository.SelectFirst(x => x.BasvuruUid == request.BasvuruUid && x.BelgeParametresiUid == request.GuncellemeUid);            

            // A non-null device list replaces the existing links, while a null list just clears
            // them. An empty list deletes the old links and inserts nothing.
            if (request.LaboratuvarCihazlari != null)
            {
                // Every device uid is checked before anything is deleted, so one unknown uid
                // returns InvalidRelatedEntity and leaves the current links as they are.
                foreach (string cihazUid in request.LaboratuvarCihazlari)
                {
                    if (_basvuruLaboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid) == null)
                    {
                        rs.Status = ResponseStatus.InvalidRelatedEntity;
                        rs.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return rs;
                    }
                }

                if (belgeParametreDelete != null)
                {
                    _basvuruParametreCihaziRepository.Delete(x => x.BasvuruUid == request.BasvuruUid && x.BelgeParametresiUid == request.GuncellemeUid);
                    rs.Status = _basvuruParametreCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                    if (!rs.Status.IsSuccess)
                    {
                        return rs;
                    }
                }

                // Each link is inserted and saved one at a time, so a failed save partway through
                // keeps the links already saved and returns InvalidDatabase.
                foreach (string cihazUid in request.LaboratuvarCihazlari)
                {
                    BasvuruLaboratuvarCihazi laboratuvarCihazi = _basvuruLaboratuvarCihaziRepository.SelectFirst(x => x.Uid == cihazUid);
                    if(laboratuvarCihazi == null)
                    {
                        rs.Status = ResponseStatus.InvalidRelatedEntity;
                        rs.Status.InnerDescription = "Laboratuvar Cihazı Bulunamadı (liste için) > " + cihazUid;
                        return rs;
                    }

                    var pcReqest = new BasvuruYeterlikParametreCihaziRequest() { Guncelleyen = 1 };
                    // The link is built from the just-saved parameter entity, the MKPM row and the
                    // device; the local request object only supplies the mapper's own input.
                    var belgeParametreCihazi = BasvuruParametreCihaziMapper.MapRequest(pcReqest, belgeParamKayit, null, mkmp, laboratuvarCihazi);
                    _basvuruParametreCihaziRepository.Insert(belgeParametreCihazi, request.Guncelleyen);
                    rs.Status = _basvuruParametreCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                    if (!rs.Status.IsSuccess)
                    {
                        return rs;
                    }
                }

            }
          
            else
            {
                if (belgeParametreDelete != null)
                {                                       
                    _basvuruParametreCihaziRepository.Delete(x => x.BasvuruUid == request.BasvuruUid && x.BelgeParametresiUid == request.GuncellemeUid);
                    rs.Status = _basvuruParametreCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                }
            }

            // On success the caller gets a full application response rebuilt from storage, not rs.
            // When the list is null and no links existed, rs still holds the Success from saving
            // the parameter.
            if (rs.Status.IsSuccess)
            {
                var basvuru = GetBasvuruRequest(request.BasvuruUid, request.Guncelleyen);
                var tempRs = GetBasvuruResponse(basvuru);
                return tempRs;
            }

            return rs;
        }

        public BasvuruResponse UpdateYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request)
        {
            var rs = new BasvuruResponse();
            if (request.IsNotValid())
            {
                rs.Status = ResponseStatus.InvalidRequest;
                return rs;
            }

            // Checking existence here means an update can never reach the insert branch of the add
            // method.
            if (!_basvuruBelgeParametresiRepository.Any(x => x.Uid == request.GuncellemeUid))
            {
                rs.Status = ResponseStatus.NotFound;
                rs.Status.InnerDescription = "Belge Parametresi Bulunamadı > " + request.GuncellemeUid;
                return rs;
            }

            // Validation runs a second time inside the add method. Its response, including the
            // reloaded application, is returned unchanged.
            return AddYeterlikBelgeParametresi(request);
        }

        public BelgeParamDeneyTalimatlariResponse AddBasvuruBelgeParametresiDeneyTalimatlariDosya(BelgeParamDeneyTalimatlariRequest request)
        {
            var rs = new BelgeParamDeneyTalimatlariResponse();
            if (request.IsNotValid())
            {
                rs.Status = ResponseStatus.InvalidRequest;
                return rs;
            }

            // Passing null as the target makes the mapper create a new entity rather than fill an
            // existing one.
            var item = BelgeParamDeneyTalimatlariMapper.MapRequest(request, null);
            _belgeParamDeneyTalimatlariRepository.Insert(item, request.Guncelleyen);

            rs.Status = _belgeParamDeneyTalimatlariRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (rs.Status.IsSuccess)
            {
                // The DTO is mapped only after a successful save, so Item stays unset on a
                // database failure.
                rs.Item = BelgeParamDeneyTalimatlariMapper.Map(item);
            }

            return rs;
        }

        public BelgeParamOlcumBelirsizligiResponse AddBasvuruBelgeParametresiOlcumBelirsizligiDosya(BelgeParamOlcumBelirsizligiRequest request)
        {
            var rs = new BelgeParamOlcumBelirsizligiResponse();
            if (request.IsNotValid())
            {
                rs.Status = ResponseStatus.InvalidRequest;
                return rs;
            }

            // Follows the same insert, save and map-on-success pattern as the test-instruction
            // file method, using the uncertainty repository.
            var item = BelgeParamOlcumBelirsizligiMapper.MapRequest(request, null);
            _belgeParamOlcumBelirsizligiRepository.Insert(item, request.Guncelleyen);

            rs.Status = _belgeParamOlcumBelirsizligiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            if (rs.Status.IsSuccess)
            {
                rs.Item = BelgeParamOlcumBelirsizligiMapper.Map(item);
            }

            return rs;
        }

        public BasvuruResponse DeleteToplamKayittanYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request, string searchString, string mevzuat, string kapsam, string parametre, string metot)
        {
            var rs = new BasvuruResponse();
            if (request.IsNotValid())
            {
                rs.Status = ResponseStatus.InvalidRequest;
                return rs;
            }


            // Starts from every parameter of the application whose uid is request.Uid. Each
            // non-empty filter below narrows the set further, and the filters combine with AND.
            var belgeParametreleri = _basvuruBelgeParametresiRepository.SelectAll(x => x.BasvuruUid == request.Uid);            
            if(!string.IsNullOrEmpty(searchString))
            {                
                // The free-text term matches if it appears anywhere in any of the four text
                // columns; for example "ISO" matches a row whose Metot contains "ISO 17025".
                belgeParametreleri = belgeParametreleri.Where(s => s.Mevzuat.Contains(searchString)
                                    || s.Kapsam.Contains(searchString) || s.Parametre.Contains(searchString)
                                    || s.Metot.Contains(searchString));
            }
            if (!string.IsNullOrEmpty(mevzuat))
            {                
                // The uid filters use Contains rather than equality, so a partial uid also
                // matches; for example "AB" would match a MevzuatUid of "XABY".
                belgeParametreleri = belgeParametreleri.Where(s => s.MevzuatUid.Contains(mevzuat));
            }
            if (!string.IsNullOrEmpty(kapsam))
            {
                belgeParametreleri = belgeParametreleri.Where(s => s.KapsamUid.Contains(kapsam));
            }
            if (!string.IsNullOrEmpty(parametre))
            {
                belgeParametreleri = belgeParametreleri.Where(s => s.ParametreUid.Contains(parametre));
            }
            if (!string.IsNullOrEmpty(metot))
            {
                belgeParametreleri = belgeParametreleri.Where(s => s.MetotUid.Contains(metot));
            }
            // Deletion is soft: rows only get IsDeleted set to true and are kept in the table, and
            // their device links are not touched.
            foreach (var item in belgeParametreleri)
            {
                item.IsDeleted = true;
                _basvuruBelgeParametresiRepository.Update(item, request.Guncelleyen);
                
                _basvuruBelgeParametresiRepository.Update(item, request.Guncelleyen);
            }
            rs.Status = _basvuruParametreCihaziRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            // The returned status comes from the parameter repository's save, which is the one
            // holding the flagged rows.
            rs.Status = _basvuruBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
            return rs;
        }

        /// <summary>
        /// This method does not call IsNotValid. It relies on the lookup below, which needs both
        /// the parameter uid and the application uid to match.
        /// </summary>
        public BasvuruResponse DeleteYeterlikBelgeParametresi(BasvuruYeterlikBelgeParametresiRequest request)
        {
            var rs = new BasvuruResponse();
        
            var belgeParametre = _basvuruBelgeParametresiRepository.SelectFirst(x => x.Uid == request.Uid && x.BasvuruUid==request.BasvuruUid);
            
            if (belgeParametre == null)
            {
                rs.Status = ResponseStatus.NotFound;
                return rs;
            }

            // Soft delete: the row stays in storage with IsDeleted set.
            belgeParametre.IsDeleted = true;
            _basvuruBelgeParametresiRepository.Update(belgeParametre, request.Guncelleyen);
            rs.Status = _basvuruBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;

            return rs;
        }

        public BasvuruResponse AddYeterlikBelgeParametreleri(BasvuruYeterlikBelgeParametreleriRequest request)
        {
            var rs = new BasvuruResponse();

            if (request.IsNotValid())
            {
                rs.Status = ResponseStatus.InvalidRequest;
                return rs;
            }

            // The application must exist, since its mapped form becomes the response item and its
            // uid becomes the owner of every new parameter.
            var basvuru = _basvuruRepository.SelectFirst(x => x.Uid == request.Uid);
            if(basvuru == null)
            {
                rs.Status = ResponseStatus.InvalidRelatedEntity;
                rs.Status.InnerDescription = "Başvuru Bulunamadı > " + request.Uid;
                return rs;
            }

            foreach (var mevzuatUid in request.Mevzuatlar)
            {
                var mevzuatlist = _mevzuatRepository.SelectAll(x=>x.Uid == mevzuatUid);
                if(mevzuatlist == null)
                {
                    rs.Status = ResponseStatus.InvalidRelatedEntity;
                    rs.Status.InnerDescription = "Mevzuat Bulunamadı > " + mevzuatUid;
                    return rs;
                }
            }            

            // The response is built from the application before any inserts, and each new
            // parameter is appended to its BelgeParametreleri list below.
            var basvuruResponse = BasvuruMapper.Map(basvuru);

            try
            {
                // The using block disposes the connection on every exit path, including the early
                // return and a thrown exception.
                using (OracleConnection objConnection = new OracleConnection(_connectionString))
                {
                    #region SQL
                    StringBuilder c = new StringBuilder();
                    int count = request.Mevzuatlar.Count;
                    var parameters = new List<OracleParameter>();

                    // Each mevzuat uid is bound as its own named parameter instead of being
                    // spliced into the SQL. For two uids the builder holds ":p0,:p1," and the
                    // trimmed s1 is ":p0,:p1".
                    for (int i = 0; i < count; i++)
                    {
                        String colName = request.Mevzuatlar[i];
                        c.AppendFormat(":p{0},", i);
                        parameters.Add(new OracleParameter("p" + i, colName));
                    }
                    // The trim drops the trailing comma. If an empty list reached this point,
                    // Substring would get a length of minus one and throw, and the catch below
                    // would report InvalidDatabase.
                    string s1 = c.ToString().Substring(0, (c.ToString().Length - 1));
                    OracleCommand objCmdSelect = new OracleCommand(
                        "SELECT LAB_YETERLIK.\"MKPM\".\"MetotId\",LAB_YETERLIK.\"MKPM\".\"MetotUid\",LAB_YETERLIK.\"MKPM\".\"Metot\",LAB_YETERLIK.\"MKPM\".\"Parametre\",LAB_YETERLIK.\"MKPM\".\"ParametreUid\",LAB_YETERLIK.\"MKPM\".\"ParametreId\",LAB_YETERLIK.\"MKPM\".\"Kapsam\",LAB_YETERLIK.\"MKPM\".\"KapsamUid\",LAB_YETERLIK.\"MKPM\".\"KapsamId\",LAB_YETERLIK.\"MKPM\".\"Mevzuat\",LAB_YETERLIK.\"MKPM\".\"MevzuatUid\",LAB_YETERLIK.\"MKPM\".\"MevzuatId\",LAB_YETERLIK.\"MKPM\".\"Id\",LAB_YETERLIK.\"MKPM\".\"Uid\",LAB_YETERLIK.\"MKPM\".\"MetotAciklama\" " +
                        "FROM LAB_YETERLIK.\"MKPM\" " +
                        "WHERE LAB_YETERLIK.\"MKPM\".\"MevzuatUid\" IN( " + s1 + " )",
                        objConnection);
                    // ODP.NET binds parameters by position unless BindByName is true. Setting it
                    // makes the :pN placeholders match the parameter names.
                    objCmdSelect.BindByName = true;
                    foreach (var parameter in parameters)
                    {
                        objCmdSelect.Parameters.Add(parameter);
                    }

                    #endregion

                    var mkpmlist = new List<MKPM>();

                    objConnection.Open();
                    OracleDataReader objDR = objCmdSelect.ExecuteReader();
                    if (objDR.HasRows)
                    {
                        while (objDR.Read())
                        {
                            // Columns are read by ordinal, so these indexes must follow the SELECT
                            // list order. A database null in any column makes the typed getter
                            // throw, which ends in the InvalidDatabase catch.
                            MKPM mkpm = new MKPM()
                            {
                                MetotId = objDR.GetInt32(0),
                                MetotUid = objDR.GetString(1),
                                Metot = objDR.GetString(2),
                                Parametre = objDR.GetString(3),
                                ParametreUid = objDR.GetString(4),
                                ParametreId = objDR.GetInt32(5),
                                Kapsam = objDR.GetString(6),
                                KapsamUid = objDR.GetString(7),
                                KapsamId = objDR.GetInt32(8),
                                Mevzuat = objDR.GetString(9),
                                MevzuatUid = objDR.GetString(10),
                                MevzuatId = objDR.GetInt32(11),
                                Id = objDR.GetInt32(12),
                                Uid = objDR.GetString(13),
                                MetotAciklama = objDR.GetString(14)
                            };
                            mkpmlist.Add(mkpm);
                        }
                    }   
                    // The reader is closed before the inserts, which go through the repository
                    // rather than this connection.
                    objDR.Close();

                    foreach (var item in mkpmlist)
                    {                        
                        // Every MKPM row yields one new parameter, with its own dashless Guid uid
                        // and the request's application as owner.
                        var entity = BasvuruBelgeParametresiMapper.MapRequest(request, null, item);

                        entity.BasvuruUid = request.Uid;                        
                        entity.Uid = StringHelper.ToNoDashString(Guid.NewGuid());
                        _basvuruBelgeParametresiRepository.Insert(entity, request.Guncelleyen);
                        basvuruResponse.BelgeParametreleri.Add(BasvuruBelgeParametresiMapper.Map(entity));
                    }
                    
                    // All new parameters are committed by a single save, so the response item is
                    // set only if that one save succeeds.
                    rs.Status = _basvuruBelgeParametresiRepository.SaveChanges() ? ResponseStatus.Success : ResponseStatus.InvalidDatabase;
                    if (rs.Status.IsSuccess)
                    {
                        rs.Item = basvuruResponse;
                    }
                    return rs;

                }

            }
            catch (Exception)
            {
                rs.Status = ResponseStatus.InvalidDatabase;
                return rs;
            }
        }       
    }
}
