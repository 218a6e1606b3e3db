/*
 * Declares the WCF contract for custom objects: field types and operators, the custom objects
 * themselves, their fields, page layouts, and schema export and import. Most operations return
 * bare bools, a string, single DTOs, DTO collections or PagedDto<PageLayoutDto>; only the three
 * page-layout reads and the schema export and import return dedicated response types.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface ICustomObjectService
    {
        /// <summary>
        /// GetFieldTypes and GetTableFieldTypes share request and return types, so only the
        /// operation called distinguishes them.
        /// </summary>
        [OperationContract]
        IEnumerable<FieldTypeDto> GetFieldTypes(ItemActionRequest request);

        [OperationContract]
        IEnumerable<FieldTypeDto> GetTableFieldTypes(ItemActionRequest request);

        [OperationContract]
        IEnumerable<CustomOperatorDto> GetCustomOperators(ItemActionRequest request);

        [OperationContract]
        IEnumerable<CustomOperatorDto> GetCustomOperatorsByFieldTypeName(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusFieldType(ChangeStatusActionRequest request);


        /// <summary>
        /// The parameter is named model, not request; WCF uses parameter names as message element
        /// names, so renaming it changes the wire format seen by existing clients.
        /// </summary>
        [OperationContract]
        bool ChangeStatusOperator(ChangeStatusActionRequest model);

        /// <summary>
        /// CreateCustomObject and UpdateCustomObject share CustomObjectRequest and report only a
        /// bool.
        /// </summary>
        [OperationContract]
        bool CreateCustomObject(CustomObjectRequest request);

        [OperationContract]
        bool UpdateCustomObject(CustomObjectRequest request);

        [OperationContract]
        CustomObjectDto GetCustomObject(ItemActionRequest request);

        [OperationContract]
        CustomObjectDto GetCustomObjectByKeyName(ItemActionRequest request);

        [OperationContract]
        IEnumerable<CustomObjectDto> GetCustomObjects(ItemActionRequest request);

        /// <summary>
        /// Unlike the company deletes, DeleteCustomObject takes a plain ItemActionRequest; its
        /// parameter name model carries the same wire-format constraint as in ChangeStatusOperator.
        /// </summary>
        [OperationContract]
        bool DeleteCustomObject(ItemActionRequest model);

        [OperationContract]
        bool ChangeStatusCustomObject(ChangeStatusActionRequest request);

        [OperationContract]
        bool IsCustomObjectDeletable(ItemActionRequest request);

        [OperationContract]
        bool IsCustomObjectNameExists(ItemActionRequest request);

        /// <summary>
        /// GetCustomObjectKey is the only operation here that returns a bare string.
        /// </summary>
        [OperationContract]
        string GetCustomObjectKey(ItemActionRequest request);

        [OperationContract]
        IEnumerable<FieldDto> GetFields(ItemActionRequest request);

        /// <summary>
        /// The page-layout operations take ItemRequest rather than the ItemActionRequest used
        /// elsewhere in this contract.
        /// </summary>
        [OperationContract]
        PageLayoutResponse CreateNewPageLayout(ItemRequest request);

        [OperationContract]
        PageLayoutResponse GetPageLayout(ItemRequest request);

        [OperationContract]
        PageLayoutResponse GetPageLayoutInfo(ItemRequest request);

        [OperationContract]
        bool SavePageLayoutInfo(PageLayoutRequest request);

        [OperationContract]
        PagedDto<PageLayoutDto> GetPageLayouts(PagedActionRequest request);

        [OperationContract]
        bool CopyPageLayout(ItemRequest request);

        /// <summary>
        /// Same request and response types as GetPageLayouts.
        /// </summary>
        [OperationContract]
        PagedDto<PageLayoutDto> GetPageLayoutsCustomObjectId(PagedActionRequest request);

        [OperationContract]
        bool DeletePage(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusPage(ChangeStatusActionRequest request);

        [OperationContract]
        bool ChangeStatusPageMain(ChangeStatusActionRequest request);

        #region

        /// <summary>
        /// ExportSchema and ImportSchema form a pair with their own request and response types.
        /// </summary>
        [OperationContract]
        ExportSchemaResponse ExportSchema(ExportSchemaRequest request);

        [OperationContract]
        ImportSchemaResponse ImportSchema(ImportSchemaRequest request);

        #endregion
    }
}
