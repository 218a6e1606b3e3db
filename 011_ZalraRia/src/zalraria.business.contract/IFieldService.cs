/*
 * Declares the WCF contract for field definitions and their values. Create and update share
 * FieldRequest, and reads return FieldDto-based shapes. A group of bool operations checks names,
 * deletability and value uniqueness. The wizard controlling-item lists return PagedKeyValue pages,
 * and detail search criteria have their own response type.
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
    public interface IFieldService
    {
        [OperationContract]
        bool CreateField(FieldRequest request);

        [OperationContract]
        bool UpdateField(FieldRequest request);

        /// <summary>
        /// GetFields, GetAllFields and GetActiveFields share one signature, so any difference
        /// between them lies in the implementation and in what the request carries.
        /// </summary>
        [OperationContract]
        IEnumerable<FieldDto> GetFields(ItemActionRequest request);

        [OperationContract]
        IEnumerable<FieldDto> GetAllFields(ItemActionRequest request);

        [OperationContract]
        IEnumerable<FieldDto> GetActiveFields(ItemActionRequest request);

        [OperationContract]
        FieldDto GetField(ItemActionRequest request);

        [OperationContract]
        FieldWithOperatorDto GetFieldWithOperator(ItemActionRequest request);

        [OperationContract]
        IEnumerable<FieldDto> GetRollupFieldsByLookupObjectId(ItemActionRequest request);

        /// <summary>
        /// Takes ItemRequest, not ItemActionRequest, and returns a FieldValueDto rather than a
        /// field definition.
        /// </summary>
        [OperationContract]
        FieldValueDto GetFieldValue(ItemRequest request);

        [OperationContract]
        bool DeleteField(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusField(ChangeStatusFieldRequest request);

        /// <summary>
        /// Ordering fields and ordering field items share ChangeFieldOrderRequest; in the same way,
        /// ChangeStatusField and ChangeStatusDetailSearch share ChangeStatusFieldRequest.
        /// </summary>
        [OperationContract]
        bool ChangeOrderField(ChangeFieldOrderRequest request);

        [OperationContract]
        bool ChangeOrderFieldItems(ChangeFieldOrderRequest request);

        [OperationContract]
        bool IsFieldNameExists(ItemActionRequest request);

        [OperationContract]
        bool IsFieldFormulaNameExists(ItemActionRequest request);

        [OperationContract]
        bool IsFieldDeletable(ItemActionRequest request);

        [OperationContract]
        IEnumerable<FieldItemDto> GetFieldItems(ItemActionRequest request);

        /// <summary>
        /// The three controlling-item operations share FieldWizardRequest and PagedKeyValue, and
        /// their signatures differ only in name.
        /// </summary>
        [OperationContract]
        PagedKeyValue GetPredefinedControlingItems(FieldWizardRequest request);

        [OperationContract]
        PagedKeyValue GetLookupControlingItems(FieldWizardRequest request);

        [OperationContract]
        PagedKeyValue GetOrganizationalUnitControlingItems(FieldWizardRequest request);

        [OperationContract]
        bool IsFieldValueUnique(FieldUniqueValueRequest request);

        [OperationContract]
        bool UpdateFieldValue(UpdateValueRequest request);

        /// <summary>
        /// Criteria are read with an ItemRequest here and with a DetailSearchCriteriaRequest for
        /// editing, both returning DetailSearchCriteriaResponse; saving takes that same edit
        /// request and reports only a bool.
        /// </summary>
        [OperationContract]
        DetailSearchCriteriaResponse GetDetailSearchCriterias(ItemRequest request);
        [OperationContract]
        DetailSearchCriteriaResponse GetDetailSearchCriteriasForEdit(DetailSearchCriteriaRequest request);
        [OperationContract]
        bool SaveDetailSearchCriterias(DetailSearchCriteriaRequest request);

        [OperationContract]
        bool ChangeStatusDetailSearch(ChangeStatusFieldRequest request);
    }
}
