/*
 * Serves a token-authenticated JSON API over a company's custom objects, records, fields,
 * documents, users and groups, acting as the company's admin user in most service calls. Before
 * any action runs, OnActionExecuting resolves the Authorization header to a company through the
 * company service and stores it in CurrentCompany; if that fails, the action is replaced by a 401.
 * Actions then check incoming public ids against CurrentCompany.CustomObjects, swap them for
 * internal Ids, build request objects stamped with company id, admin user id and usually culture,
 * and pass them to one of the injected business services. Callers send 1-based page numbers, and
 * every action that takes a pageNumber turns it into the services' 0-based PageNumber. Service
 * results go back as JSON, while rejections use the HttpStatusCodeResult helpers at the end.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Helpers;
using Zalbeno.Common.Models;
using NLog;
using zalraria.api.contract;
using zalraria.api.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using zalraria.utils;
using Newtonsoft.Json;

namespace zalraria.api.Controllers
{
    /// <summary>
    /// Every action reads CurrentCompany, so it relies on OnActionExecuting having run first. From
    /// it the actions use Id, AdminUserId, Culture, Key and CustomObjects. CustomObjects is keyed
    /// by custom-object public id, and each value exposes an internal Id and a FormulaName.
    /// </summary>
    public class V1Controller : BaseController
    {
        /// <summary>
        /// One helper per controller instance. Upload uses it to encrypt incoming files with
        /// CurrentCompany.Key, and GetDocument uses it to decrypt them with the same key. The two
        /// authentication actions that decrypt a password create their own instance instead.
        /// </summary>
        private readonly EncryptionHelper _encryptionHelper = new EncryptionHelper();
        private readonly IDocumentService _documentService;
        private readonly IMembershipService _membershipService;
        private readonly IViewFilterService _viewFilterService;
        private readonly IDataSummaryService _dataSummaryService;
        private readonly IRecordService _recordService;
        private readonly ILookupRelationService _lookupRelationService;
        private readonly ICompanyService _companyService;
        private readonly IFieldService _fieldService;
        private readonly ICustomTableService _customTableService;

        /// <summary>
        /// Only stores the injected services. Which service an action calls decides where its
        /// request goes: records, fields, view filters, data summaries, documents, custom tables,
        /// company users and groups, or membership.
        /// </summary>
        public V1Controller(IMembershipService membershipService, IViewFilterService viewFilterService,
            IDataSummaryService dataSummaryService, IRecordService recordService,
            ILookupRelationService lookupRelationService, ICompanyService companyService,
            IFieldService fieldService, IDocumentService documentService, ICustomTableService customTableService)
        {
            _documentService = documentService;
            _customTableService = customTableService;
            _membershipService = membershipService;
            _viewFilterService = viewFilterService;
            _dataSummaryService = dataSummaryService;
            _recordService = recordService;
            _lookupRelationService = lookupRelationService;
            _companyService = companyService;
            _fieldService = fieldService;
        }

        /// <summary>
        /// Runs before every action in this controller, the authentication actions included, so
        /// each call must carry a company token. Assigning filterContext.Result short-circuits MVC,
        /// so on any failure the action body never runs and the client gets a bare 401.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var lastToken = filterContext.RequestContext.HttpContext.Request.Headers["Authorization"];
            // An absent header reads as null from the header collection and is rejected before the
            // service is called.
            if (lastToken == null)
            {
                ReturnNotAuthenticated(filterContext);
                return;
            }

            // A header that is present but empty or whitespace is rejected the same way, so the
            // service never sees a blank token.
            if (string.IsNullOrWhiteSpace(lastToken))
            {
                ReturnNotAuthenticated(filterContext);
                return;
            }

            // The whole header value is used verbatim as the token, with no scheme prefix removed.
            // For example, a header value "abc" is looked up as PublicId "abc", and a value with a
            // prefix would be looked up including that prefix.
            var token = lastToken;
            var authenticateRequest = new AuthenticateRequest { PublicId = token };

            var currentCompanyTokenResponse = _companyService.GetCurrentCompanyInfoByToken(authenticateRequest);

            // Any of three outcomes means no usable company: no response, a non-success status, or
            // a success without a company. All three give the same 401, so the client cannot tell
            // them apart.
            if (currentCompanyTokenResponse == null ||
                currentCompanyTokenResponse.Status != GetCurrentCompanyInfoByTokenResponseStatus.Success ||
                currentCompanyTokenResponse.CurrentCompany == null)
            {
                ReturnNotAuthenticated(filterContext);
                return;
            }

            // CurrentCompany must be set before base.OnActionExecuting and before the action runs,
            // because every action reads it without checking for null.
            CurrentCompany = currentCompanyTokenResponse.CurrentCompany;
            base.OnActionExecuting(filterContext);
        }


        /// <summary>
        /// Accepts a multipart file and stores it encrypted on disk under a per-company, per-year,
        /// per-month folder. It then records a document row that points at that file and is
        /// optionally tied to a custom object. It returns the new document's id, name and
        /// extension.
        /// </summary>
        [HttpPost]
        public ActionResult Upload(HttpPostedFileBase file, string id = "")
        {
            // If the document service returns null, this default Response is still sent as a 200
            // JSON body, with IsOk and Result left unset.
            var result = new Response();

            // ContentLength below 1 covers empty uploads as well as a missing part, so a zero-byte
            // file is rejected with 400.
            if (file == null || file.ContentLength < 1) return ReturnBadRequest("file is missing");

            try
            {
                // The same dash-free GUID is used as the stored file name and as the document's
                // PublicId. This keeps the row and the encrypted file paired one to one.
                var uniqueId = Guid.NewGuid().ToNoDashString();
                var today = DateTime.Today;
                // The folder is CompanyFilesPath/{company Id}/{four-digit year}/{two-digit month}.
                // For example, company 42 uploading in month three lands in .../42/<year>/03.
                var newFilePath = Path.Combine(
                                    ConfigurationManager.AppSettings["CompanyFilesPath"],
                                    CurrentCompany.Id.ToString(),
                                    today.ToString("yyyy"),
                                    today.ToString("MM"));
                // The file name is the GUID with a ".set" extension, joined with a backslash. The
                // client's original file name is kept only in the document row.
                var filePath = $"{newFilePath}\\{uniqueId}.set";

                // The file is encrypted before the document row is created, so a failed encryption
                // jumps to the catch and no document is recorded.
                _encryptionHelper.EncryptFile(file.InputStream, filePath, CurrentCompany.Key);

                var request = new DocumentCreateRequest
                {
                    CurrentCompanyId = CurrentCompany.Id,
                    CurrentUserId = CurrentCompany.AdminUserId,
                    PublicId = uniqueId,
                    Path = filePath,
                    Name = file.FileName,
                };

                // The upload is linked to a custom object only when id is well-formed and belongs
                // to this company. Any other id, including the default empty string, silently
                // leaves the document unlinked instead of failing.
                if (id.IsPublicId() && CurrentCompany.CustomObjects.ContainsKey(id))
                {
                    request.CustomObjectPublicId = id;
                }

                var document = _documentService.CreateDocument(request);
                if (document != null)
                {
                    result.IsOk = true;
                    result.Message = "file_uploaded";
                    result.Result = new
                    {
                        documentId = document.DocumentId,
                        name = document.Name,
                        extention = document.Extention
                    };
                }
            }
            catch (Exception)
            {
                // Any exception from path building, encryption or document creation becomes a 500
                // with a fixed message. The exception itself is not logged or returned.
                return ReturnServerError("an error has occurred while uploading file");
            }

            return Json(result, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Streams a stored document back as plain content. It looks up the document row, decrypts
        /// its file into a temporary file, loads those bytes into memory, deletes the temporary
        /// file and returns the bytes as a download.
        /// </summary>
        [HttpGet]
        public async Task<ActionResult> GetDocument(string id)
        {
            // Malformed ids are rejected as a bad request before any lookup. A well-formed id that
            // the service cannot find gives 404 below.
            if (id.IsNotPublicId()) return ReturnBadRequest("id is missing");

            var request = new ItemActionRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = id
            };
            var fileResponse = _documentService.GetDocument(request);

            if (fileResponse == null)
            {
                return ReturnNotFound();
            }

            // Decrypted copies go to a per-company "_Temp" folder next to the encrypted files.
            var newTempPath = Path.Combine(ConfigurationManager.AppSettings["CompanyFilesPath"],
                CurrentCompany.Id.ToString(), "_Temp");

            // A fresh GUID plus the stored extension makes each temporary name unique, so
            // concurrent downloads of the same document do not overwrite each other.
            var output = $"{newTempPath}\\{Guid.NewGuid()}{fileResponse.Extention}";

            // A document row whose encrypted file is gone also answers 404, so the client cannot
            // tell a missing row from a missing file.
            if (!System.IO.File.Exists(fileResponse.Path))
            {
                return ReturnNotFound();
            }

            // decrypt
            _encryptionHelper.DecryptFile(fileResponse.Path, output, CurrentCompany.Key);


            // The whole plaintext is read into memory before the temporary file is deleted. The
            // returned stream therefore holds no file handle, and deleting the file cannot cut the
            // download short.
            byte[] content = System.IO.File.ReadAllBytes(output);
            var stream = new MemoryStream(content);

            // The delete runs on a thread-pool task but is awaited, so the response is only built
            // after the temporary plaintext file has been removed.
            await Task.Factory.StartNew(() =>
            {
                System.IO.File.Delete(output);
            });


            // The generic content type together with FileDownloadName makes the client treat the
            // result as a download named after the original upload.
            var file = new FileStreamResult(stream, "application/x-unknown") { FileDownloadName = fileResponse.Name };


            return file;
        }

        /// <summary>
        /// Returns one page of records of a custom object, narrowed by a saved or ad-hoc view
        /// filter, sorted by an optional field, and searched by the free-text q.
        /// </summary>
        [HttpGet]
        public ActionResult Records(string customObjectId, string filterId, string orderingFieldId, int pageSize = 100,
            int pageNumber = 1, bool isAsc = false, string q = "")
        {
            if (string.IsNullOrWhiteSpace(customObjectId) || !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            // The public custom-object id from the query string is swapped for the internal Id
            // that the record service expects.
            var customObjectId1 = CurrentCompany.CustomObjects[customObjectId].Id;

            // Asks the view-filter service whether filterId names an ad-hoc filter, such as one
            // made by RecordsByField. The answer travels in IsAdHoc, so the record service knows
            // which kind of filter to load.
            var isAdHoc = _viewFilterService.IsAdHocFilter(new ItemActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = filterId
            });

            // PageNumber is shifted to 0-based. For example, pageNumber=3 with pageSize=100 asks
            // the service for PageNumber 2, which holds the rows numbered 201 to 300 counting from
            // one.
            var request = new FilteredRequest
            {
                IsAdHoc = isAdHoc,
                OrderingFieldPublicId = orderingFieldId,
                IsAscending = isAsc,
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = customObjectId1,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                PublicId = filterId,
                Value = q
            };

            var records = _recordService.GetRecordsWithFilter(request);

            return Json(records, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists records on the far side of a lookup relation for one parent record. It resolves
        /// the relation, then the looked-up object and the relation's field, and optionally takes
        /// filtering and ordering from the relation's view filter.
        /// </summary>
        [HttpGet]
        public ActionResult RelationRecords(string relationId, string recordId, int pageSize = 100,
            int pageNumber = 1, bool isAsc = false, string q = "")
        {
            if (string.IsNullOrWhiteSpace(relationId))
            {
                return ReturnBadRequest("relationId argument missing");
            }

            // Fetches the relation by its public id. The result supplies the lookup object, the
            // field, and an optional view filter.
            var lookupRelation = _lookupRelationService.GetLookupRelation(new ItemActionRequest
            {
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCompanyId = CurrentCompany.Id,
                PublicId = relationId
            });

            // The relation's lookup object is found through the company's custom-object map. Its
            // internal Id becomes the object whose records are listed.
            var lookupObject = CurrentCompany.CustomObjects[lookupRelation.LookupObjectPublicId];

            if (lookupObject == null)
            {
                return ReturnBadRequest("lookup relation object missing");
            }


            // The relation's field is loaded only to learn whether it is a table field, which is
            // passed on as IsTableRelation.
            var field = _fieldService.GetField(new ItemActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = lookupRelation.FieldPublicId
            });

            // ParentRecordId carries the caller's recordId as given, so the service limits the
            // list to records related to that parent.
            var request = new FilteredRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = lookupObject.Id,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                ParentRecordId = recordId,
                IsTableRelation = field.IsTableField,
                Value = q
            };


            // Ordering and filter id come only from the relation's own view filter. Without one,
            // the request keeps OrderingFieldPublicId and PublicId unset and IsAscending at its
            // default.
            ViewFilterDto viewFilter = null;

            if (lookupRelation.ViewFilterPublicId.IsPublicId())
            {
                viewFilter = _viewFilterService.GetViewFilter(new ItemActionRequest
                {
                    CurrentUserId = CurrentCompany.AdminUserId,
                    CurrentCompanyId = CurrentCompany.Id,
                    PublicId = lookupRelation.ViewFilterPublicId
                });
            }

            if (viewFilter != null)
            {
                request.IsAscending = viewFilter.IsAscending;
                request.OrderingFieldPublicId = viewFilter.OrderingFieldPublicId;
                request.PublicId = viewFilter.PublicId;
            }

            var records = _recordService.GetRecordsWithFilter(request);

            return Json(records, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns a single record of a custom object by its public id, tagged as coming from the
        /// API.
        /// </summary>
        [HttpGet]
        public ActionResult Record(string customObjectId, string recordId)
        {
            if (recordId.IsNotPublicId())
                return ReturnBadRequest("recordId argument missing");
            if (customObjectId.IsNotPublicId())
                return ReturnBadRequest("customObjectId argument missing");
            // A well-formed custom-object id that the company does not own gets the same message
            // as a malformed one.
            if (CurrentCompany.CustomObjects.ContainsKey(customObjectId) == false)
                return ReturnBadRequest("customObjectId argument missing");

            var objectId = CurrentCompany.CustomObjects[customObjectId].Id;

            var request = new zalraria.business.contract.Request.ItemRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = objectId,
                RequestFrom = RequestFrom.API,
                PublicId = recordId
            };

            var record = _recordService.GetRecord(request);

            return Json(record, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns one custom table that belongs to a record. All three ids must be well-formed,
        /// and the custom object must belong to the company.
        /// </summary>
        [HttpGet]
        public ActionResult TableRecord(string tableId, string customObjectId, string recordId)
        {
            if (tableId.IsNotPublicId())
                return ReturnBadRequest("tableId argument missing");
            if (recordId.IsNotPublicId())
                return ReturnBadRequest("recordId argument missing");
            if (customObjectId.IsNotPublicId())
                return ReturnBadRequest("customObjectId argument missing");
            if (CurrentCompany.CustomObjects.ContainsKey(customObjectId) == false)
                return ReturnBadRequest("customObjectId argument missing");

            var objectId = CurrentCompany.CustomObjects[customObjectId].Id;

            // tableId is sent as PublicId and the record id as RecordPublicId, while the object is
            // sent by its internal Id.
            var request = new CustomTableRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = objectId,
                RecordPublicId = recordId,
                PublicId = tableId
            };

            var table = _customTableService.GetTable(request);

            return Json(table, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Finds a record by matching value against the field or key named by id. Both strings go
        /// to the record service unchanged, as PublicId and Value.
        /// </summary>
        [HttpGet]
        public ActionResult RecordByUniqueField(string customObjectId, string id, string value)
        {
            if (id.IsNotPublicId())
                return ReturnBadRequest("id argument missing");
            if (string.IsNullOrWhiteSpace(value))
                return ReturnBadRequest("value argument missing");
            // Here the custom-object id must also be well-formed, unlike FileInfo and
            // DeleteRecord, which only check that it is not blank before the ownership check.
            if (!customObjectId.IsPublicId() || !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
                return ReturnBadRequest("customObjectId argument missing");

            var objectId = CurrentCompany.CustomObjects[customObjectId].Id;

            var request = new zalraria.business.contract.Request.ItemRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = objectId,
                PublicId = id,
                Value = value
            };

            var record = _recordService.GetRecordByUniqueField(request);

            return Json(record, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the field value that the field service reports for fieldId within the given
        /// custom object. No record id is sent with the request.
        /// </summary>
        [HttpGet]
        public ActionResult FileInfo(string customObjectId, string fieldId)
        {
            if (string.IsNullOrWhiteSpace(fieldId))
                return ReturnBadRequest("fieldId argument missing");
            if (string.IsNullOrWhiteSpace(customObjectId) || !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
                return ReturnBadRequest("customObjectId argument missing");

            var objectId = CurrentCompany.CustomObjects[customObjectId].Id;

            var request = new zalraria.business.contract.Request.ItemRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = objectId,
                PublicId = fieldId,
            };

            var fieldValue = _fieldService.GetFieldValue(request);

            return Json(fieldValue, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Imports one spreadsheet row. Display text for lookup, dropdown and predefined fields,
        /// including such cells inside table fields, is converted into stored keys. The values are
        /// then keyed by internal field Id, and the record is updated if prm.RecordId already
        /// exists or created otherwise.
        /// </summary>
        [HttpPost]
        public ActionResult RecordFromExcel(RecordRequestParameters prm)
        {
            if (string.IsNullOrWhiteSpace(prm.CustomObjectId) ||
                !CurrentCompany.CustomObjects.ContainsKey(prm.CustomObjectId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            var customObjectId1 = CurrentCompany.CustomObjects[prm.CustomObjectId].Id;
            var request = new ItemActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                Id = customObjectId1,
            };
            // Only active fields take part. The same list is searched again later for a table
            // field's column definitions, which are found by IsTableField and TableId.
            var customFields = _fieldService.GetAllFields(request).Where(x => x.IsActive).ToList();

            var fieldsValues = new Dictionary<long, object>();
            var tableValues = new Dictionary<long, List<TableFormData>>();
            // Keys that match no active field, and null values, are skipped silently. The Record
            // action rejects unknown keys instead.
            foreach (var fieldsValue in prm.FieldsValues)
            {
                var field = customFields.FirstOrDefault(x => x.PublicId == fieldsValue.Key);
                if (field != null && fieldsValue.Value != null)
                {
                    var theValue = fieldsValue.Value.ToString();
                    // Blank text skips every conversion but still falls through to fieldsValues,
                    // so a blank cell is stored as that blank text.
                    if (Zalbeno.Common.Helpers.StringHelper.IsNotEmpty(theValue))
                    {
                        // Lookup text is searched among the lookup's allowed values, and all
                        // matching keys are joined with "|". For example, "Acme" matching two
                        // records with keys k1 and k2 becomes "k1|k2".
                        if (field.FieldType == FieldTypes.Lookup.ToString())
                        {
                            var lookupFieldValues = _dataSummaryService.GetLookupFieldValues(new LookupSummaryRequest
                            {
                                CurrentCompanyId = CurrentCompany.Id,
                                CurrentUserId = CurrentCompany.AdminUserId,
                                CustomObjectId = customObjectId1,
                                CurrentCulture = CurrentCompany.Culture,
                                IsApiRequest = true,
                                Type = PermissionTypeCustomObject.Write,
                                ViewFilterPublicId = field.ViewFilterPublicId,
                                Query = theValue,
                                PublicId = field.PublicId
                            });

                            if (lookupFieldValues != null && lookupFieldValues.Items.Any())
                            {
                                theValue = string.Join("|",
                                    lookupFieldValues.Items.Select(x => x.Key));
                            }
                            else if (theValue.IsNotPublicId())
                            {
                                // With no match, text that is not itself a public id is blanked.
                                // Text that already looks like a public id is kept, so a sheet may
                                // hold either labels or keys.
                                theValue = string.Empty;
                            }
                        }
                        else if (field.FieldType == FieldTypes.Dropdown.ToString())
                        {
                            // Searches up to 100 dropdown items with the cell text as query, then
                            // needs an exact, case-sensitive match on the item's label. For
                            // example, "open" does not match an item labelled "Open".
                            var fieldItems = _dataSummaryService.GetFieldItems(new DataSummaryRequest
                            {
                                CurrentCompanyId = CurrentCompany.Id,
                                CurrentUserId = CurrentCompany.AdminUserId,
                                CurrentCulture = CurrentCompany.Culture,
                                CustomObjectId = customObjectId1,
                                IsApiRequest = true,
                                PublicId = field.PublicId,
                                Query = theValue,
                                PageNumber = 0,
                                PageSize = 100
                            });

                            // When the service returns no page at all, the raw cell text is kept
                            // unchanged rather than blanked.
                            if (fieldItems != null)
                            {
                                var fieldItem = fieldItems.Items.FirstOrDefault(x =>
                                    x.Value == theValue);
                                if (fieldItem != null)
                                {
                                    theValue = fieldItem.Key;
                                }
                                else if (theValue.IsNotPublicId())
                                {
                                    theValue = string.Empty;
                                }
                            }
                        }
                        else if (field.FieldType == FieldTypes.Predefined.ToString())
                        {
                            // Predefined fields are searched through the field's
                            // PredefinedPublicId rather than its own PublicId, and no custom
                            // object is sent. Matching and blanking follow the dropdown rules.
                            var predefinedItems = _dataSummaryService.GetPredefinedItems(new DataSummaryActionRequest
                            {
                                CurrentCompanyId = CurrentCompany.Id,
                                CurrentUserId = CurrentCompany.AdminUserId,
                                CurrentCulture = CurrentCompany.Culture,
                                IsApiRequest = true,
                                PublicId = field.PredefinedPublicId,
                                Query = theValue,
                                PageNumber = 0,
                                PageSize = 100
                            });

                            if (predefinedItems != null)
                            {
                                var predefinedItem = predefinedItems.Items.FirstOrDefault(x =>
                                    x.Value == theValue);
                                if (predefinedItem != null)
                                {
                                    theValue = predefinedItem.Key;
                                }
                                else if (theValue.IsNotPublicId())
                                {
                                    theValue = string.Empty;
                                }
                            }
                        }
                        else if (field.FieldType == FieldTypes.Table.ToString())
                        {
                            // A table cell holds a JSON array of rows, and each row's RowRecord
                            // maps column public ids to cell text. Only columns whose TableId
                            // equals this field's Id are considered.
                            var customFieldsOfTable =
                                customFields.Where(x => x.IsTableField && x.TableId == field.Id);
                            // Malformed JSON makes JsonConvert throw here, and nothing in this
                            // action catches it.
                            var tableData = JsonConvert.DeserializeObject<List<TableFormData>>(theValue);
                            foreach (var tableRowValue in tableData)
                            {
                                foreach (var record in tableRowValue.RowRecord)
                                {
                                    // Cells whose key is not a column of this table keep their
                                    // text as sent.
                                    var fieldInfo = customFieldsOfTable.FirstOrDefault(x => x.PublicId == record.Key);
                                    if (fieldInfo != null)
                                    {
                                        var recordFieldValue = record.Value;
                                        // Table cells are converted with the same lookup, dropdown
                                        // and predefined rules as top-level fields. Requests carry
                                        // the parent custom object's Id and the column's own ids.
                                        if (fieldInfo.FieldType == FieldTypes.Lookup.ToString())
                                        {
                                            var lookupFieldValues = _dataSummaryService.GetLookupFieldValues(
                                                new LookupSummaryRequest
                                                {
                                                    CurrentCompanyId = CurrentCompany.Id,
                                                    CurrentUserId = CurrentCompany.AdminUserId,
                                                    CustomObjectId = customObjectId1,
                                                    CurrentCulture = CurrentCompany.Culture,
                                                    IsApiRequest = true,
                                                    Type = PermissionTypeCustomObject.Write,
                                                    ViewFilterPublicId = fieldInfo.ViewFilterPublicId,
                                                    Query = recordFieldValue,
                                                    PublicId = fieldInfo.PublicId
                                                });

                                            if (lookupFieldValues != null &&
                                                lookupFieldValues.Items.Any())
                                            {
                                                recordFieldValue = string.Join("|",
                                                    lookupFieldValues.Items.Select(x => x.Key));
                                            }
                                            else if (recordFieldValue.IsNotPublicId())
                                            {
                                                recordFieldValue = string.Empty;
                                            }
                                        }
                                        else if (fieldInfo.FieldType == FieldTypes.Dropdown.ToString())
                                        {
                                            var fieldItems = _dataSummaryService.GetFieldItems(new DataSummaryRequest
                                            {
                                                CurrentCompanyId = CurrentCompany.Id,
                                                CurrentUserId = CurrentCompany.AdminUserId,
                                                CurrentCulture = CurrentCompany.Culture,
                                                CustomObjectId = customObjectId1,
                                                IsApiRequest = true,
                                                PublicId = fieldInfo.PublicId,
                                                Query = recordFieldValue,
                                                PageNumber = 0,
                                                PageSize = 100
                                            });

                                            if (fieldItems != null)
                                            {
                                                var fieldItem =
                                                    fieldItems.Items.FirstOrDefault(x =>
                                                        x.Value == recordFieldValue);
                                                if (fieldItem != null)
                                                {
                                                    recordFieldValue = fieldItem.Key;
                                                }
                                                else if (recordFieldValue.IsNotPublicId())
                                                {
                                                    recordFieldValue = string.Empty;
                                                }
                                            }
                                        }
                                        else if (fieldInfo.FieldType == FieldTypes.Predefined.ToString())
                                        {
                                            var predefinedItems = _dataSummaryService.GetPredefinedItems(
                                                new DataSummaryActionRequest
                                                {
                                                    CurrentCompanyId = CurrentCompany.Id,
                                                    CurrentUserId = CurrentCompany.AdminUserId,
                                                    CurrentCulture = CurrentCompany.Culture,
                                                    IsApiRequest = true,
                                                    PublicId = fieldInfo.PredefinedPublicId,
                                                    Query = recordFieldValue,
                                                    PageNumber = 0,
                                                    PageSize = 100
                                                });

                                            if (predefinedItems != null)
                                            {
                                                var predefinedItem =
                                                    predefinedItems.Items.FirstOrDefault(x =>
                                                        x.Value == recordFieldValue);
                                                if (predefinedItem != null)
                                                {
                                                    recordFieldValue = predefinedItem.Key;
                                                }
                                                else if (recordFieldValue.IsNotPublicId())
                                                {
                                                    recordFieldValue = string.Empty;
                                                }
                                            }
                                        }

                                        // The converted text is written back into the deserialized
                                        // row, so tableData itself now holds keys instead of
                                        // labels.
                                        record.Value = recordFieldValue;
                                    }
                                }
                            }

                            // The converted rows are kept under the table field's internal Id. The
                            // table field's original JSON text still goes into fieldsValues below
                            // as well.
                            tableValues.Add(field.Id, tableData);
                        }
                    }

                    // Every accepted field is added under its internal Id. For non-empty lookup,
                    // dropdown and predefined fields this is the converted key text, for other
                    // types it is the original text.
                    fieldsValues.Add(field.Id, theValue);
                }
            }

            // prm.RecordId decides between create and update. A record found under that id in this
            // object is updated; otherwise a new one is created.
            var existingRecord = _recordService.GetRecord(new zalraria.business.contract.Request.ItemRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                CustomObjectId = customObjectId1,
                PublicId = prm.RecordId,
                RequestFrom = RequestFrom.ReadExcel
            });

            if (existingRecord == null)
            {
                // A missing RecordId gets a fresh dash-free GUID. IsForcingSave is only passed on
                // create, never on update.
                var request1 = new zalraria.business.contract.Request.RecordRequest()
                {
                    CurrentCompanyId = CurrentCompany.Id,
                    CurrentUserId = CurrentCompany.AdminUserId,
                    CurrentCulture = CurrentCompany.Culture,
                    IsApiRequest = true,
                    CustomObjectId = customObjectId1,
                    PublicId = prm.RecordId ?? Guid.NewGuid().ToNoDashString(),
                    IsForcingSave = prm.IsForcingSave,
                    FieldsValues = fieldsValues,
                    TablesValues = tableValues,
                    RequestFrom = RequestFrom.ReadExcel
                };

                var recordResponse = _recordService.CreateRecord(request1);
                return Json(recordResponse, JsonRequestBehavior.DenyGet);
            }

            var updateRequest = new UpdateRecordRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                CustomObjectId = customObjectId1,
                PublicId = prm.RecordId,
                FieldsValues = fieldsValues,
                TablesValues = tableValues,
                RequestFrom = RequestFrom.ReadExcel
            };


            var response = _recordService.UpdateRecord(updateRequest);
            return Json(response, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Saves a record from raw values keyed by field public id. Every key must name an active
        /// field; the record is then created or updated depending on whether prm.RecordId already
        /// exists. Values are passed through without the label-to-key conversion that
        /// RecordFromExcel does.
        /// </summary>
        [HttpPost]
        public ActionResult Record(RecordRequestParameters prm)
        {
            if (string.IsNullOrWhiteSpace(prm.CustomObjectId) ||
                !CurrentCompany.CustomObjects.ContainsKey(prm.CustomObjectId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            var customObjectId1 = CurrentCompany.CustomObjects[prm.CustomObjectId].Id;

            var request = new ItemActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                Id = customObjectId1,
            };
            // Uses GetFields here, while RecordFromExcel uses GetAllFields; both then keep only
            // active fields.
            var customFields = _fieldService.GetFields(request).Where(x => x.IsActive).ToList();

            // All fails if even one key is unknown, so a single unknown key rejects the whole
            // request with 400. An empty FieldsValues passes, because All over an empty set is
            // true.
            var isFieldsExist = prm.FieldsValues.All(fieldsValue =>
                customFields.Any(x => x.PublicId == fieldsValue.Key));

            if (isFieldsExist == false)
                return ReturnBadRequest("fields argument missing");


            // The existence check uses RequestFrom.API. RecordFromExcel uses ReadExcel, so the
            // service can tell the two callers apart.
            var record = _recordService.GetRecord(new zalraria.business.contract.Request.ItemRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                CustomObjectId = customObjectId1,
                PublicId = prm.RecordId,
                RequestFrom = RequestFrom.API
            });

            if (record == null)
            {
                var request1 = new zalraria.business.contract.Request.RecordRequest()
                {
                    CurrentCompanyId = CurrentCompany.Id,
                    CurrentUserId = CurrentCompany.AdminUserId,
                    CurrentCulture = CurrentCompany.Culture,
                    IsApiRequest = true,
                    CustomObjectId = customObjectId1,
                    PublicId = prm.RecordId ?? Guid.NewGuid().ToNoDashString(),
                    IsForcingSave = prm.IsForcingSave,
                    RequestFrom = RequestFrom.API
                };

                // MapFieldValues adds into the request's FieldsValues and TablesValues, so both
                // collections must already exist on a freshly constructed request.
                MapFieldValues(prm, customFields, request1);

                var response1 = _recordService.CreateRecord(request1);
                return Json(response1, JsonRequestBehavior.DenyGet);
            }

            var updateRequest = new UpdateRecordRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                CustomObjectId = customObjectId1,
                PublicId = prm.RecordId,
                RequestFrom = RequestFrom.API
            };
            MapFieldValues(prm, customFields, updateRequest);

            var response = _recordService.UpdateRecord(updateRequest);
            return Json(response, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Checks a candidate record without saving it. Values are keyed by field FormulaName
        /// rather than public id, and labels are converted to keys. The resulting name-to-value map
        /// goes to the record service with a Read permission type.
        /// </summary>
        [HttpPost]
        public ActionResult ValidateRecord(RecordRequestParameters prm)
        {
            if (string.IsNullOrWhiteSpace(prm.CustomObjectId) ||
                !CurrentCompany.CustomObjects.ContainsKey(prm.CustomObjectId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            var customObjectId1 = CurrentCompany.CustomObjects[prm.CustomObjectId].Id;

            var request = new ItemActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                Id = customObjectId1,
            };
            var customFields = _fieldService.GetFields(request).Where(x => x.IsActive).ToList();
            var fieldsValues = new Dictionary<string, string>();


            foreach (var fieldsValue in prm.FieldsValues)
            {
                // FormulaName is compared with ordinal, case-sensitive equality, and keys that
                // name no active field are dropped.
                var field = customFields.FirstOrDefault(x => x.FormulaName == fieldsValue.Key);
                if (field != null)
                {
                    var fieldName = fieldsValue.Key;
                    var theValue = fieldsValue.Value.ToString();
                    // Lookup text is matched against records of the field's lookup object through
                    // the record service, not the data-summary search used by RecordFromExcel. The
                    // matching records' PublicIds are joined with "|".
                    if (field.FieldType == FieldTypes.Lookup.ToString())
                    {
                        var records = _recordService.GetLookupRecordsWithFieldValue(new zalraria.business.contract.Request.ItemRequest
                        {
                            CurrentCompanyId = CurrentCompany.Id,
                            CurrentUserId = CurrentCompany.AdminUserId,
                            CustomObjectId = customObjectId1,
                            CurrentCulture = CurrentCompany.Culture,
                            Type = PermissionTypeCustomObject.Write,
                            Value = theValue,
                            Id = CurrentCompany.CustomObjects[field.LookupObjectPublicId].Id
                        });
                        // A lookup, dropdown or predefined value that cannot be resolved is left
                        // out of the map entirely rather than blanked.
                        if (records == null || !records.Any())
                        {
                            continue;
                        }

                        theValue = string.Join("|",
                            records.Select(x => x.PublicId));
                    }
                    else if (field.FieldType == FieldTypes.Dropdown.ToString())
                    {
                        var fieldItems = _dataSummaryService.GetFieldItems(new DataSummaryRequest
                        {
                            CurrentCompanyId = CurrentCompany.Id,
                            CurrentUserId = CurrentCompany.AdminUserId,
                            CurrentCulture = CurrentCompany.Culture,
                            CustomObjectId = customObjectId1,
                            PublicId = field.PublicId,
                            Query = theValue,
                            PageNumber = 0,
                            PageSize = 100
                        });
                        if (fieldItems == null)
                        {
                            continue;
                        }

                        var fieldItem = fieldItems.Items.FirstOrDefault(x => x.Value == theValue);
                        if (fieldItem == null)
                        {
                            continue;
                        }

                        theValue = fieldItem.Key;
                    }
                    else if (field.FieldType == FieldTypes.Predefined.ToString())
                    {
                        var predefinedItems = _dataSummaryService.GetPredefinedItems(new DataSummaryActionRequest
                        {
                            CurrentCompanyId = CurrentCompany.Id,
                            CurrentUserId = CurrentCompany.AdminUserId,
                            CurrentCulture = CurrentCompany.Culture,
                            PublicId = field.PredefinedPublicId,
                            Query = theValue,
                            PageNumber = 0,
                            PageSize = 100
                        });
                        if (predefinedItems == null)
                        {
                            continue;
                        }

                        var predefinedItem = predefinedItems.Items.FirstOrDefault(x => x.Value == theValue);
                        if (predefinedItem == null)
                        {
                            continue;
                        }

                        theValue = predefinedItem.Key;
                    }


                    fieldsValues.Add(fieldName, theValue);
                }
            }

            // Both the public and the internal custom-object id are sent. Fields of other types
            // reach the service with their text unchanged.
            var request1 = new ValidateRecordRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectPublicId = prm.CustomObjectId,
                CustomObjectId = customObjectId1,
                CurrentCulture = CurrentCompany.Culture,
                Type = PermissionTypeCustomObject.Read,
                Values = fieldsValues
            };

            var response = _recordService.ValidateRecord(request1);
            return Json(response, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Copies the submitted values into a record request, keyed by internal field Id, for
        /// fields that are in customFields. A table field is also deserialized into rows, so its
        /// value ends up in both FieldsValues and TablesValues.
        /// </summary>
        private static void MapFieldValues(RecordRequestParameters prm, List<FieldDto> customFields,
            zalraria.business.contract.Request.RecordRequest request)
        {
            foreach (var f in customFields)
            {
                if (prm.FieldsValues.ContainsKey(f.PublicId))
                {
                    var fieldsValue = prm.FieldsValues[f.PublicId];
                    // Null values are skipped, so sending null for a field leaves it out of the
                    // request rather than clearing it.
                    if (fieldsValue != null) request.FieldsValues.Add(f.Id, fieldsValue);
                }
            }

            // Each table field's submitted value must turn, through ToString, into a JSON array of
            // TableFormData rows. Unlike RecordFromExcel, no cell conversion takes place.
            var tableFields = customFields.Where(x => x.FieldType == FieldTypes.Table.ToString()).ToList();
            foreach (var f in tableFields)
            {
                if (!prm.FieldsValues.ContainsKey(f.PublicId)) continue;

                var tableValue =
                    JsonConvert.DeserializeObject<List<TableFormData>>(prm.FieldsValues[f.PublicId].ToString());
                request.TablesValues.Add(f.Id, tableValue);
            }
        }

        /// <summary>
        /// Same validation and mapping as the Record POST, but it always asks for an update of
        /// prm.RecordId without first checking that the record exists, and it passes no
        /// IsForcingSave.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateRecord(RecordRequestParameters prm)
        {
            if (string.IsNullOrWhiteSpace(prm.CustomObjectId) ||
                !CurrentCompany.CustomObjects.ContainsKey(prm.CustomObjectId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            var customObjectId1 = CurrentCompany.CustomObjects[prm.CustomObjectId].Id;

            var request = new ItemActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                Id = customObjectId1,
            };
            var customFields = _fieldService.GetFields(request).Where(x => x.IsActive).ToList();

            var isFieldsExist = prm.FieldsValues.All(fieldsValue =>
                customFields.Any(x => x.PublicId == fieldsValue.Key));

            if (isFieldsExist == false)
                return ReturnBadRequest("fields argument missing");

            var request1 = new UpdateRecordRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                CustomObjectId = customObjectId1,
                PublicId = prm.RecordId,
                RequestFrom = RequestFrom.API
            };
            MapFieldValues(prm, customFields, request1);

            var response = _recordService.UpdateRecord(request1);
            return Json(response, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Deletes one record of a custom object by its public id. The record id is only checked
        /// for blankness, and the service's response is returned as is.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteRecord(string customObjectId, string recordId)
        {
            if (string.IsNullOrWhiteSpace(recordId))
                return ReturnBadRequest("recordId argument missing");
            if (string.IsNullOrWhiteSpace(customObjectId) || !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
                return ReturnBadRequest("customObjectId argument missing");


            var objectId = CurrentCompany.CustomObjects[customObjectId].Id;

            var request11 = new DeleteRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                CustomObjectId = objectId,
                PublicId = recordId
            };

            var response11 = _recordService.DeleteRecord(request11);
            return Json(response11, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sets one field of one record to value. value itself is not checked and may be null or
        /// empty, and is handed to the field service unchanged.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateFieldValue(string customObjectId, string recordId, string fieldId,
            string value)
        {
            if (string.IsNullOrWhiteSpace(recordId))
                return ReturnBadRequest("recordId argument missing");
            if (string.IsNullOrWhiteSpace(fieldId))
                return ReturnBadRequest("fieldId argument missing");
            if (string.IsNullOrWhiteSpace(customObjectId) || !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
                return ReturnBadRequest("customObjectId argument missing");


            var objectId = CurrentCompany.CustomObjects[customObjectId].Id;

            var request11 = new UpdateValueRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                IsApiRequest = true,
                RequestFrom = RequestFrom.API,
                CustomObjectId = objectId,
                RecordPublicId = recordId,
                PublicId = fieldId,
                Value = value,
            };

            var response11 = _fieldService.UpdateFieldValue(request11);
            return Json(response11, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Updates a user found by public id. Email and language are copied from the stored user
        /// onto the request before saving, so this action cannot change them. Only whether the
        /// update succeeded is returned, as a JSON boolean.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateUser(CompanyUserRequest request)
        {
            if (string.IsNullOrWhiteSpace(request.PublicId))
                return ReturnBadRequest("publicId argument missing");

            var itemRequest = new ItemActionRequest
            {
                PublicId = request.PublicId,
            };
            itemRequest.CurrentCompanyId = CurrentCompany.Id;
            itemRequest.CurrentUserId = CurrentCompany.AdminUserId;
            itemRequest.CurrentCulture = CurrentCompany.Culture;

            request.CurrentCompanyId = CurrentCompany.Id;
            request.CurrentUserId = CurrentCompany.AdminUserId;

            var getUser = _companyService.GetUser(itemRequest);
            // A missing response and a response without a user both count as an unknown user.
            if (getUser?.User == null)
            {
                return ReturnBadRequest("user not found");
            }

            request.Email = getUser.User.Email;
            request.Language = getUser.User.ActiveLanguage;
            var response = _companyService.UpdateUser(request);
            return Json(response.Status == UpdateUserResponseStatus.Success, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Creates a user with a server-made public id, active from the start, with the culture
        /// fixed to "tr-TR" and Language set to that culture's two-letter code. Both group-id
        /// strings must be non-blank.
        /// </summary>
        [HttpPost]
        public ActionResult CreateUser(CompanyUserRequest request)
        {
            if (string.IsNullOrWhiteSpace(request.PermissionGroupPublicIds))
                return ReturnBadRequest("PermissionGroupPublicIds argument missing");
            if (string.IsNullOrWhiteSpace(request.UserGroupPublicIds))
                return ReturnBadRequest("UserGroupPublicIds argument missing");

            var cultureInfo = new System.Globalization.CultureInfo("tr-TR");

            // Any PublicId the caller sent is overwritten, and the generated one is returned on
            // success.
            request.PublicId = System.Guid.NewGuid().ToNoDashString();
            request.CurrentUserId = CurrentCompany.AdminUserId;
            request.CurrentCompanyId = CurrentCompany.Id;
            request.IsActive = true;
            request.CurrentCulture = cultureInfo;
            request.Language = cultureInfo.TwoLetterISOLanguageName;

            var response = _companyService.AddUser(request);

            if (response.Status == AddUserResponseStatus.Success)
                return Json(request.PublicId, JsonRequestBehavior.DenyGet);

            // Failure answers 200 with an empty JSON string, so callers must check for an empty
            // result instead of an error status.
            return Json(string.Empty, JsonRequestBehavior.DenyGet);
        }


        /// <summary>
        /// Creates an active user group with a server-made public id and the fixed "tr-TR" culture.
        /// Name is required; the other fields are copied from the caller, and the new id or an
        /// empty string is returned.
        /// </summary>
        [HttpPost]
        public ActionResult CreateUserGroup(GroupRequest request)
        {
            if (string.IsNullOrWhiteSpace(request.Name))
                return ReturnBadRequest("UserGroupName argument missing");

            var cultureInfo = new System.Globalization.CultureInfo("tr-TR");

            var addGroupRequest = new UserGroupRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = cultureInfo,
                ParentPublicId = request.ParentPublicId,

                PublicId = System.Guid.NewGuid().ToNoDashString(),
                IsActive = true,
                Name = request.Name,
                Description = request.Description,
                SpecificCode1 = request.SpecificCode1,
                SpecificCode2 = request.SpecificCode2,
                SpecificCode3 = request.SpecificCode3,
                AdminPublicIds = request.AdminPublicIds,
            };

            var response = _companyService.AddUserGroup(addGroupRequest);

            if (response.Status == AddUserGroupResponseStatus.Success)
                return Json(addGroupRequest.PublicId, JsonRequestBehavior.DenyGet);

            return Json(string.Empty, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Stores an ad-hoc view filter from the caller's criteria and expression and returns its
        /// new public id. That id can be passed as filterId to Records, where IsAdHocFilter
        /// recognizes it.
        /// </summary>
        [HttpPost]
        public ActionResult RecordsByField(
            RecordSearchRequestParameters prm)
        {
            if (string.IsNullOrWhiteSpace(prm.CustomObjectPublicId) ||
                !CurrentCompany.CustomObjects.ContainsKey(prm.CustomObjectPublicId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            // The custom-object id is only checked against the company's objects. The filter
            // request itself carries the view-filter id, the criteria and the criteria expression.
            var request = new AdHocViewFilterRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = Guid.NewGuid().ToNoDashString(),
                ViewFilterPublicId = prm.ViewFilterPublicId,
                FilterExpressions = prm.Criterias,
                CriteriaExpression = prm.CriteriaExpression
            };

            if (_viewFilterService.CreateAdHocViewFilter(request) == false)
            {
                // A rejected filter returns an empty JSON string with status 200, not an error
                // status.
                return Json(string.Empty, JsonRequestBehavior.AllowGet);
            }

            return Json(request.PublicId, JsonRequestBehavior.DenyGet);
        }


        /// <summary>
        /// Signs in a user through a group. The password arrives transformed and is passed through
        /// Decrypt3Des with groupId as the second argument before it reaches the membership
        /// service.
        /// </summary>
        [HttpGet]
        public ActionResult AuthenticateWithGroup(string email, string password, string groupId)
        {
            if (!EmailHelper.IsEmail(email))
                return ReturnBadRequest("email argument missing");
            if (string.IsNullOrWhiteSpace(password))
                return ReturnBadRequest("password argument missing");
            // groupId must be exactly 32 characters, the same length test used for user and group
            // ids in the actions below.
            if (string.IsNullOrWhiteSpace(groupId) || groupId.Length != 32)
                return ReturnBadRequest("groupId argument missing");

            var encryptionHelper = new EncryptionHelper();
            var request = new AuthenticateRequest { Email = email, Password = encryptionHelper.Decrypt3Des(password, groupId), PublicId = groupId };

            var current = _membershipService.AuthenticateWithGroup(request);
            return Json(current, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult AuthenticateWithPermissionGroup(string email, string password, string groupId)
        {
            if (!EmailHelper.IsEmail(email))
                return ReturnBadRequest("email argument missing");
            if (string.IsNullOrWhiteSpace(password))
                return ReturnBadRequest("password argument missing");
            if (string.IsNullOrWhiteSpace(groupId) || groupId.Length != 32)
                return ReturnBadRequest("groupId argument missing");

            var encryptionHelper = new EncryptionHelper();
            var request = new AuthenticateRequest { Email = email, Password = encryptionHelper.Decrypt3Des(password, groupId), PublicId = groupId };

            var current = _membershipService.AuthenticateWithPermissionGroup(request);
            return Json(current, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Authenticates a user of a custom object by matching field values. data must be a JSON
        /// object of string pairs, and it is forwarded as FiledValues together with the company id.
        /// </summary>
        [HttpGet]
        public ActionResult AuthenticateWithFieldValue(string customObjectPublicId, string data)
        {
            if (!customObjectPublicId.IsPublicId())
                return ReturnBadRequest("email argument missing");

            // Invalid JSON in data throws here; null data gives a null dictionary, which is
            // forwarded as is.
            var values = JsonConvert.DeserializeObject<Dictionary<string, string>>(data);

            var request = new AuthenticateFieldValueRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CustomObjectPublicId = customObjectPublicId,
                FiledValues = values
            };

            var currentUser = _membershipService.AuthenticateWithFieldValue(request);
            return Json(currentUser, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// Checks whether a user may perform a system action. The user's public id is resolved to
        /// an internal Id, and actionName is turned into a PermissionTypeAction value.
        /// </summary>
        [HttpGet]
        public ActionResult CheckPermissionForAction(string userId, string actionName = "SystemRead")
        {
            if (string.IsNullOrWhiteSpace(userId) || userId.Length != 32)
                return ReturnBadRequest("userId argument missing");

            var request = new CheckPermissionRequest()
            {
                CurrentUserId = _companyService.GetUser(new ItemActionRequest { CurrentCompanyId = CurrentCompany.Id, PublicId = userId }).User?.Id ?? 0,
                CurrentCulture = CurrentCompany.Culture,
                CurrentCompanyId = CurrentCompany.Id,
                IsCustomObjectPermissionCheck = false,
                TypeActionName = (PermissionTypeAction)Enum.Parse(typeof(PermissionTypeAction), actionName)
            };

            var result = _membershipService.CheckPermission(request);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Checks one of the custom-object permissions, such as the default "Read", for a user on a
        /// custom object. The object is looked up in the company's map after only a length check on
        /// its id.
        /// </summary>
        [HttpGet]
        public ActionResult CheckPermissionForCustomObject(string userId, string customObjectId, string type = "Read")
        {
            if (string.IsNullOrWhiteSpace(userId) || userId.Length != 32)
                return ReturnBadRequest("userId argument missing");
            if (string.IsNullOrWhiteSpace(customObjectId) || customObjectId.Length != 32)
                return ReturnBadRequest("customObjectId argument missing");

            var objectId = CurrentCompany.CustomObjects[customObjectId].Id;

            var request = new CheckPermissionRequest()
            {
                CurrentUserId = _companyService.GetUser(new ItemActionRequest { CurrentCompanyId = CurrentCompany.Id, PublicId = userId }).User?.Id ?? 0,
                CurrentCulture = CurrentCompany.Culture,
                CurrentCompanyId = CurrentCompany.Id,
                CustomObjectId = objectId,
                IsCustomObjectPermissionCheck = true,
                PermissionTypeCustomObject = (PermissionTypeCustomObject)
                    Enum.Parse(typeof(PermissionTypeCustomObject), type)
            };

            var result = _membershipService.CheckPermission(request);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Asks whether a user belongs to a user group: the user id travels as PublicId and the
        /// group id as ParentPublicId.
        /// </summary>
        [HttpGet]
        public ActionResult IsUserInGroup(string userId, string groupId)
        {
            if (string.IsNullOrWhiteSpace(userId) || userId.Length != 32)
                return ReturnBadRequest("userId argument missing");
            if (string.IsNullOrWhiteSpace(groupId) || groupId.Length != 32)
                return ReturnBadRequest("groupId argument missing");

            var request = new ItemActionRequest()
            {
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                CurrentCompanyId = CurrentCompany.Id,
                PublicId = userId,
                ParentPublicId = groupId,
            };

            var result = _companyService.IsUserInGroup(request);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same as IsUserInGroup but for permission groups. The company service receives the same
        /// request shape.
        /// </summary>
        [HttpGet]
        public ActionResult IsUserInPermissionGroup(string userId, string groupId)
        {
            if (string.IsNullOrWhiteSpace(userId) || userId.Length != 32)
                return ReturnBadRequest("userId argument missing");
            if (string.IsNullOrWhiteSpace(groupId) || groupId.Length != 32)
                return ReturnBadRequest("groupId argument missing");

            var request = new ItemActionRequest()
            {
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                CurrentCompanyId = CurrentCompany.Id,
                PublicId = userId,
                ParentPublicId = groupId,
            };

            var result = _companyService.IsUserInPermissionGroup(request);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Looks up a user by email within the company. The address is only validated by
        /// EmailHelper.IsEmail before it is sent as Value.
        /// </summary>
        [HttpGet]
        public ActionResult UserByEmail(string email)
        {
            if (!EmailHelper.IsEmail(email))
                return ReturnBadRequest("email argument missing");

            var request = new ItemActionRequest()
            {
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                CurrentCompanyId = CurrentCompany.Id,
                Value = email,
            };

            var result = _companyService.GetUserByEmail(request);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Passes a "domain/user" string as Email to the membership service, with no password. For
        /// example, domain "domainA" and user "user1" become "domainA/user1".
        /// </summary>
        [HttpGet]
        public ActionResult AuthenticateWithLdap(string domain, string user)
        {
            if (string.IsNullOrWhiteSpace(domain))
                return ReturnBadRequest("domain argument missing");
            if (string.IsNullOrWhiteSpace(user))
                return ReturnBadRequest("user argument missing");

            var email = $"{domain}/{user}";

            var request = new AuthenticateRequest { Email = email };

            var response = _membershipService.Authenticate(request);
            return Json(response, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Plain email and password sign-in through the membership service. The request's user
        /// agent is passed along with the credentials.
        /// </summary>
        [HttpGet]
        public ActionResult Authenticate(string email, string password)
        {
            if (!EmailHelper.IsEmail(email))
                return ReturnBadRequest("email argument missing");
            if (string.IsNullOrWhiteSpace(password))
                return ReturnBadRequest("password argument missing");

            var request = new AuthenticateRequest { Email = email, Password = password, UserAgent = Request.UserAgent };

            var response = _membershipService.Authenticate(request);
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the company service's answer for one user by public id, after checking the id's
        /// format.
        /// </summary>
        [HttpGet]
        public ActionResult UserById(string userId)
        {
            if (userId.IsNotPublicId())
                return ReturnBadRequest("userId argument missing");

            var request = new ItemActionRequest()
            {
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                CurrentCompanyId = CurrentCompany.Id,
                PublicId = userId
            };

            var response = _companyService.GetUser(request);
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists records of the custom object whose FormulaName matches, ignoring case. When no
        /// filterId is given, the object's default view filter is used, and no search text or
        /// ordering field is sent.
        /// </summary>
        [HttpGet]
        public ActionResult RecordsWithFormulaName(string customObjectFormulaName, string filterId = "",
            int pageSize = 100, int pageNumber = 1,
            bool isAsc = false)
        {
            if (string.IsNullOrWhiteSpace(customObjectFormulaName))
            {
                return ReturnBadRequest("customObjectFormulaName argument missing");
            }

            // The name is lowercased once here, and each object's FormulaName is lowercased when
            // compared. For example, "Orders" matches an object whose FormulaName is "ORDERS".
            customObjectFormulaName = customObjectFormulaName.ToLower();

            if (CurrentCompany.CustomObjects.Select(x => x.Value.FormulaName.ToLower()).All(x =>
                x != customObjectFormulaName))
            {
                return ReturnBadRequest("customObjectFormulaName argument missing");
            }

            // The earlier check guarantees a match, so First cannot come up empty. If several
            // objects share the name, the first in the map's order wins.
            var pairs = CurrentCompany.CustomObjects.Values.First(x => x.FormulaName.ToLower() == customObjectFormulaName);

            var customObjectId1 = pairs.Id;

            if (string.IsNullOrWhiteSpace(filterId))
            {
                filterId = _viewFilterService.GetDefaultViewFilter(new zalraria.business.contract.Request.ItemRequest()
                {
                    CurrentCompanyId = CurrentCompany.Id,
                    CurrentUserId = CurrentCompany.AdminUserId,
                    CustomObjectId = customObjectId1
                }).PublicId;
            }

            var request = new FilteredRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = customObjectId1,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                PublicId = filterId,
                IsAscending = isAsc
            };

            var records = _recordService.GetRecordsWithFilter(request);

            return Json(records, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Pages through organizational units (users, groups and the like). The type is named by
        /// name and the filter type by filterType; filterType falls back to name when blank.
        /// </summary>
        [HttpGet]
        public ActionResult SystemLookupItems(string publicId, string name, string filterType, string groupIds,
            bool includeItSelf = true,
            int depth = 1, int pageSize = 100, int pageNumber = 1, string q = "")
        {
            if (string.IsNullOrWhiteSpace(name))
                return ReturnBadRequest("name argument missing");
            if (string.IsNullOrWhiteSpace(filterType))
                filterType = name;

            var request = new OrganizationalUnitItemRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                Value = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                OrganizationalUnit =
                    (OrganizationalUnits)Enum.Parse(typeof(OrganizationalUnits), name),
                OrganizationalUnitFilterType =
                    (OrganizationalUnits)Enum.Parse(typeof(OrganizationalUnits), filterType),
                Depth = (OrganizationalUnitQueryDepths)depth,
                IsIncludeItSelf = includeItSelf,
                PublicId = publicId,
                ParentPublicId = groupIds
            };

            var items = _dataSummaryService.GetOrganizationalUnitItems(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists the company's custom objects one page at a time, filtered by the free-text q, with
        /// no id check.
        /// </summary>
        [HttpGet]
        public JsonResult CustomObjects(int pageSize = 100, int pageNumber = 1, string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetCustomObjects(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists view filters of one custom object. SystemViewFilters builds the identical request
        /// and differs only in the service method it calls.
        /// </summary>
        [HttpGet]
        public ActionResult ViewFilters(string customObjectId, int pageSize = 100, int pageNumber = 1,
            string q = "")
        {
            if (string.IsNullOrWhiteSpace(customObjectId) || !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            var customObjectId1 = CurrentCompany.CustomObjects[customObjectId].Id;

            var request = new DataSummaryRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = customObjectId1,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetViewFilters(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult SystemViewFilters(string customObjectId, int pageSize = 100, int pageNumber = 1,
            string q = "")
        {
            if (string.IsNullOrWhiteSpace(customObjectId) || !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
            {
                return ReturnBadRequest("customObjectId argument missing");
            }

            var customObjectId1 = CurrentCompany.CustomObjects[customObjectId].Id;

            var request = new DataSummaryRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = customObjectId1,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetSystemViewFilters(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The custom-object public id is passed straight to the data-summary service as PublicId,
        /// without the ownership check used by ViewFilters.
        /// </summary>
        [HttpGet]
        public JsonResult Fields(string customObjectId, int pageSize = 100, int pageNumber = 1,
            string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = customObjectId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetFields(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Like Fields, with the requested field type passed as Value so the service can narrow the
        /// list to that type.
        /// </summary>
        [HttpGet]
        public JsonResult FieldsByType(string customObjectId, string type, int pageSize = 100,
            int pageNumber = 1,
            string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                Value = type,
                PublicId = customObjectId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetFieldsByType(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists fields of one table of a custom object. The table's id travels as ParentPublicId,
        /// while the object's id stays in PublicId.
        /// </summary>
        [HttpGet]
        public JsonResult TableFields(string customObjectId, string tableId, int pageSize = 100, int pageNumber = 1,
            string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = customObjectId,
                ParentPublicId = tableId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetTableFields(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same request as TableFields, but asks for the table fields' formula entries instead of
        /// the fields.
        /// </summary>
        [HttpGet]
        public JsonResult TableFieldFormulas(string customObjectId, string tableId, int pageSize = 100,
            int pageNumber = 1,
            string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = customObjectId,
                ParentPublicId = tableId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetTableFieldFormulas(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns formula entries for a custom object's fields, one page at a time, searched by q.
        /// </summary>
        [HttpGet]
        public JsonResult FieldFormulas(string customObjectId, int pageSize = 100, int pageNumber = 1,
            string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = customObjectId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetFieldFormulas(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// FieldFormulas narrowed to a field type, which is passed as Value, just as FieldsByType
        /// does for plain fields.
        /// </summary>
        [HttpGet]
        public JsonResult FieldFormulasByType(string customObjectId, string type, int pageSize = 100,
            int pageNumber = 1,
            string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = customObjectId,
                Value = type,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetFieldFormulasByType(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists formula entries for a view filter. Here the custom-object id goes in
        /// ParentPublicId and the filter id in PublicId, the reverse of the Table* actions.
        /// </summary>
        [HttpGet]
        public JsonResult FilterFieldFormulas(string customObjectId, string filterId, int pageSize = 100,
            int pageNumber = 1,
            string q = "")
        {
            if (customObjectId.IsNotPublicId() || filterId.IsNotPublicId() ||
                !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
            {
                // Returning null from an MVC action produces an empty 200 response, so bad ids do
                // not yield a 400 here.
                return null;
            }

            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                ParentPublicId = customObjectId,
                PublicId = filterId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetViewFilterFieldFormulas(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Returns selectable items for a field. Boolean fields get a fixed two-item page of "True"
        /// and "False", and other fields are answered by the data-summary service within the
        /// field's own custom object.
        /// </summary>
        [HttpGet]
        public JsonResult FieldItems(string customFieldId, int pageSize = 100, int pageNumber = 1, string q = "")
        {
            var pagedKeyValue = new PagedKeyValue();

            var request = new DataSummaryRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                PublicId = customFieldId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var fieldDtoRequest = new ItemActionRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CurrentCulture = CurrentCompany.Culture,
                PublicId = customFieldId
            };

            var field = _fieldService.GetField(fieldDtoRequest);

            if (field == null)
            {
                // An unknown field returns an empty PagedKeyValue rather than an error.
                return Json(pagedKeyValue, JsonRequestBehavior.AllowGet);
            }

            // The type is compared by FieldTypeId here, while the record actions compare the
            // FieldType name string.
            if (field.FieldTypeId == FieldTypes.Boolean.GetId())
            {
                var t = "True";
                var f = "False";

                pagedKeyValue = new PagedKeyValue(1, 2, 2, new List<KeyValue>
                {
                    new KeyValue(t, t), new KeyValue(f, f),
                });
            }
            else
            {
                // The field's own CustomObjectPublicId supplies the object Id, so the caller does
                // not pass a custom-object id.
                request.CustomObjectId = CurrentCompany.CustomObjects[field.CustomObjectPublicId].Id;

                pagedKeyValue = _dataSummaryService.GetFieldItems(request);
            }

            return Json(pagedKeyValue, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Searches allowed values of a lookup field within a view filter, optionally narrowed by
        /// the controlling record. All three ids must be well-formed and the object must belong to
        /// the company; controllingRecordId is passed as given.
        /// </summary>
        [HttpGet]
        public ActionResult LookupFieldValues(string customObjectPublicId, string id, string filterId,
            string controllingRecordId, int pageSize = 100, int pageNumber = 1, string q = "")
        {
            if (customObjectPublicId.IsNotPublicId() || id.IsNotPublicId() ||
                !CurrentCompany.CustomObjects.ContainsKey(customObjectPublicId) || filterId.IsNotPublicId())
            {
                return ReturnBadRequest("customObjectPublicId is missing");
            }


            var request = new LookupSummaryRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = id,
                CustomObjectId = CurrentCompany.CustomObjects[customObjectPublicId].Id,
                ViewFilterPublicId = filterId,
                RecordPublicId = controllingRecordId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };


            var pagedKeyValue = _dataSummaryService.GetLookupFieldValues(request);

            return Json(pagedKeyValue, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns dependent items for a controlled field. The caller's controllingFieldId goes in
        /// ControllingPublicId and controllingFieldPublicId in ParentPublicId, together with the
        /// custom object's internal Id.
        /// </summary>
        [HttpGet]
        public ActionResult DependencyItems(string controllingFieldPublicId, string customObjectPublicId,
            string controllingFieldId, int pageSize = 100,
            int pageNumber = 1, string q = "")
        {
            if (customObjectPublicId.IsNotPublicId() || !CurrentCompany.CustomObjects.ContainsKey(customObjectPublicId))
            {
                return ReturnBadRequest("customObjectPublicId is missing");
            }

            var customObjectInfo = CurrentCompany.CustomObjects[customObjectPublicId];

            var request = new DependecyFieldSummaryRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                CustomObjectId = customObjectInfo.Id,
                ControllingPublicId = controllingFieldId,
                ParentPublicId = controllingFieldPublicId
            };


            var pagedKeyValue = _dataSummaryService.GetDependencyItems(request);

            return Json(pagedKeyValue, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns items of the predefined list named by parentId, one page at a time, searched by
        /// q, with no id validation.
        /// </summary>
        [HttpGet]
        public JsonResult PredifinedItems(string parentId, int pageSize = 100, int pageNumber = 1,
            string q = "")
        {
            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = parentId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetPredefinedItems(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns predefined items that depend on a controlling item. parentId names the list as
        /// ParentPublicId and controllingId is sent as PublicId.
        /// </summary>
        [HttpGet]
        public JsonResult PredifinedDependencyItems(string parentId, string controllingId, int pageSize = 100,
            int pageNumber = 1,
            string q = "")
        {
            var request = new DependecyFieldSummaryRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                PublicId = controllingId,
                ParentPublicId = parentId
            };

            var items = _dataSummaryService.GetPredefinedDependencyItems(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// A static logger named "orgunit", shared by all instances; in this class only
        /// OrganizationalUnitItems writes to it.
        /// </summary>
        private static readonly NLog.ILogger _logger = LogManager.GetLogger("orgunit");

        /// <summary>
        /// Like SystemLookupItems, but pageSize has no default and filterType is not defaulted. It
        /// logs each request, and on the first page it can put placeholder keys for the current
        /// user in front of the results.
        /// </summary>
        [HttpGet]
        public JsonResult OrganizationalUnitItems(string publicId, string name, string filterType, string groupIds,
            int pageSize, int pageNumber = 1, string q = "",
            bool includeItSelf = true, int depth = 1, bool isAddCurrentKeys = false)
        {
            var request = new OrganizationalUnitItemRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PublicId = publicId,
                Value = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                OrganizationalUnit =
                    (OrganizationalUnits)Enum.Parse(typeof(OrganizationalUnits), name),
                OrganizationalUnitFilterType =
                    (OrganizationalUnits)Enum.Parse(typeof(OrganizationalUnits), filterType),
                Depth = (OrganizationalUnitQueryDepths)depth,
                IsIncludeItSelf = includeItSelf,
                ParentPublicId = groupIds
            };

            // The full request, including company and user ids and the search text, is serialized
            // into the "orgunit" log at Info level before the service call.
            _logger.Info(JsonConvert.SerializeObject(request));

            var items = _dataSummaryService.GetOrganizationalUnitItems(request);

            // Placeholders are added only when asked for and only on page 1, so page 1 can hold
            // more items than pageSize. For example, with pageSize=10, a User page can return 12
            // items.
            if (isAddCurrentKeys && pageNumber == 1)
            {
                switch (request.OrganizationalUnit)
                {
                    case OrganizationalUnits.User:
                        // Each Insert goes to position 0, so the last one inserted comes first:
                        // User lists start CURRENT_USER, then CURRENT_USER_S_ADMIN, then the
                        // service's items.
                        items.Items.Insert(0, new KeyValue("CURRENT_USER_S_ADMIN", "CURRENT_USER_S_ADMIN"));
                        items.Items.Insert(0, new KeyValue("CURRENT_USER", "CURRENT_USER"));
                        break;
                    // Group and permission-group lists get one placeholder each; any other unit
                    // type gets none.
                    case OrganizationalUnits.Group:
                        items.Items.Insert(0, new KeyValue("CURRENT_USER_GROUPS", "CURRENT_USER_GROUPS"));
                        break;
                    case OrganizationalUnits.PermissionGroup:
                        items.Items.Insert(0, new KeyValue("CURRENT_USER_PERMISION_GROUPS", "CURRENT_USER_PERMISION_GROUPS"));
                        break;
                }

                return Json(items, JsonRequestBehavior.AllowGet);
            }

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists the fields used by a view filter. Its validation, including the null return that
        /// gives an empty 200, and its id placement match FilterFieldFormulas.
        /// </summary>
        [HttpGet]
        public JsonResult FilterFields(string customObjectId, string filterId,
            int pageSize = 100, int pageNumber = 1,
            string q = "")
        {
            if (customObjectId.IsNotPublicId() ||
                filterId.IsNotPublicId() ||
                !CurrentCompany.CustomObjects.ContainsKey(customObjectId))
            {
                return null;
            }

            var request = new DataSummaryActionRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                ParentPublicId = customObjectId,
                PublicId = filterId,
                Query = q,
                PageNumber = pageNumber - 1,
                PageSize = pageSize
            };

            var items = _dataSummaryService.GetViewFilterFields(request);

            return Json(items, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Turns a lookup value into the keys of matching records in the lookup object. The result
        /// always echoes the value; Key holds the matches joined by "|" and stays unset when
        /// nothing matches.
        /// </summary>
        [HttpGet]
        public ActionResult GetLookupFieldKeyByValue(string customObjectPublicId, string lookupObjectPublicId,
            string value)
        {
            if (customObjectPublicId.IsNotPublicId() || lookupObjectPublicId.IsNotPublicId() ||
                CurrentCompany.CustomObjects.ContainsKey(customObjectPublicId) == false)
            {
                return ReturnBadRequest("customObjectPublicId is missing");
            }

            var result = new KeyValue { Value = value };

            var customObjectId = CurrentCompany.CustomObjects[customObjectPublicId].Id;
            var records = _recordService.GetLookupRecordsWithFieldValue(new zalraria.business.contract.Request.ItemRequest
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                CustomObjectId = customObjectId,
                CurrentCulture = CurrentCompany.Culture,
                Type = PermissionTypeCustomObject.Write,
                Value = value,
                Id = CurrentCompany.CustomObjects[lookupObjectPublicId].Id
            });

            if (records == null || !records.Any())
            {
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // For example, value "Acme" matching records with public ids a1 and a2 gives Key
            // "a1|a2".
            result.Key = string.Join("|",
                records.Select(x => x.PublicId));

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns one user by public id. The id is forwarded without a format check, and the
        /// answer is whatever the company service returns.
        /// </summary>
        [HttpGet]
        public JsonResult GetUser(string publicId, int pageSize = 100)
        {
            var request = new ItemActionRequest()
            {
                PublicId = publicId
            };

            request.CurrentCompanyId = CurrentCompany.Id;
            request.CurrentUserId = CurrentCompany.AdminUserId;
            request.CurrentCulture = CurrentCompany.Culture;

            var response = _companyService.GetUser(request);

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Always asks for the first page, since PageNumber is fixed at 0; only its size and the
        /// search text q come from the caller.
        /// </summary>
        [HttpGet]
        public JsonResult GetUsers(int pageSize = 100, string q = "")
        {
            var request = new PagedActionRequest()
            {
                PageNumber = 0,
                PageSize = pageSize,
                Value = q
            };

            request.CurrentCompanyId = CurrentCompany.Id;
            request.CurrentUserId = CurrentCompany.AdminUserId;
            request.CurrentCulture = CurrentCompany.Culture;

            var response = _companyService.GetUsers(request);

            return Json(response, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Pages users, optionally narrowed to one user group, one permission group, or both. By
        /// default only active users are returned.
        /// </summary>
        [HttpGet]
        public JsonResult GetUsersWithGroups(int pageSize = 100, string q = "", int pageNumber = 1,
            string userGroupPublicId = "", string permissionGroupPublicId = "", bool isActive = true)
        {
            var request = new UsersWithIsActiveRequest()
            {
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                Value = q,
                UserGroupPublicId = userGroupPublicId,
                PermissionGroupPublicId = permissionGroupPublicId
            };

            request.CurrentCompanyId = CurrentCompany.Id;
            request.CurrentUserId = CurrentCompany.AdminUserId;
            request.CurrentCulture = CurrentCompany.Culture;
            request.IsActive = isActive;

            var response = _companyService.GetUsersWithGroups(request);

            return Json(response, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Returns one user group by public id; GetPermissionGroup below does the same for
        /// permission groups.
        /// </summary>
        [HttpGet]
        public JsonResult GetUserGroup(string publicId, int pageSize = 100)
        {
            var request = new ItemActionRequest()
            {
                PublicId = publicId
            };

            request.CurrentCompanyId = CurrentCompany.Id;
            request.CurrentUserId = CurrentCompany.AdminUserId;
            request.CurrentCulture = CurrentCompany.Culture;


            var response = _companyService.GetUserGroup(request);

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public JsonResult GetPermissionGroup(string publicId, int pageSize = 100)
        {
            var request = new ItemActionRequest()
            {
                PublicId = publicId
            };

            request.CurrentCompanyId = CurrentCompany.Id;
            request.CurrentUserId = CurrentCompany.AdminUserId;
            request.CurrentCulture = CurrentCompany.Culture;


            var response = _companyService.GetPermissionGroup(request);

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Pages the company's user groups by search text, using the organizational-unit request
        /// shape. GetPermissionGroups does the same for permission groups.
        /// </summary>
        [HttpGet]
        public JsonResult GetUserGroups(int pageSize = 100, string q = "", int pageNumber = 1)
        {
            var request = new OrganizationalUnitItemRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                Value = q
            };

            var response = _companyService.GetUserGroups(request);

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public JsonResult GetPermissionGroups(int pageSize = 100, string q = "", int pageNumber = 1)
        {
            var request = new OrganizationalUnitItemRequest()
            {
                CurrentCompanyId = CurrentCompany.Id,
                CurrentUserId = CurrentCompany.AdminUserId,
                PageNumber = pageNumber - 1,
                PageSize = pageSize,
                Value = q
            };

            var response = _companyService.GetPermissionGroups(request);

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Used only from OnActionExecuting. Setting Result there stops MVC from running the action
        /// and sends a bare 401.
        /// </summary>
        private static void ReturnNotAuthenticated(ActionExecutingContext filterContext)
        {
            filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.Unauthorized);
        }

        /// <summary>
        /// The message becomes the HTTP status description, not a response body, so clients see it
        /// only in the status line.
        /// </summary>
        private static HttpStatusCodeResult ReturnBadRequest(string message)
        {
            return new HttpStatusCodeResult(HttpStatusCode.BadRequest, message);
        }

        /// <summary>
        /// Sends a 500 with the given message as status description. In this class it is used only
        /// by Upload.
        /// </summary>
        private static HttpStatusCodeResult ReturnServerError(string message)
        {
            return new HttpStatusCodeResult(HttpStatusCode.InternalServerError, message);
        }

        /// <summary>
        /// Sends a 404 with no description or body. In this class it is used only by GetDocument.
        /// </summary>
        private static HttpStatusCodeResult ReturnNotFound()
        {
            return new HttpStatusCodeResult(HttpStatusCode.NotFound);
        }
    }
}
