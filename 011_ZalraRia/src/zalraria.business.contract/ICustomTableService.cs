/*
 * Declares the WCF contract for custom table fields and their values: creating, updating,
 * deleting, ordering and toggling fields, name and uniqueness checks, and reading a table. Every
 * operation returns a bool or a collection except GetTable, which returns CustomTableResponse.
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
    public interface ICustomTableService
    {
        [OperationContract]
        bool CreateCustomTableField(TableFieldRequest request);

        [OperationContract]
        bool UpdateCustomTableField(TableFieldRequest request);

        [OperationContract]
        IEnumerable<FieldDto> GetCustomTableFields(ItemRequest request);

        [OperationContract]
        IEnumerable<TableValueDto> GetCustomTableValues(ItemRequest request);

        [OperationContract]
        bool DeleteCustomTableField(ItemActionRequest request);

        /// <summary>
        /// Uses ChangeStatusFieldRequest rather than the ChangeStatusActionRequest of other status
        /// toggles.
        /// </summary>
        [OperationContract]
        bool ChangeStatusCustomTableField(ChangeStatusFieldRequest request);

        /// <summary>
        /// Of the three ordering operations, this one takes ChangeOrderRequest, while the next two
        /// share ChangeFieldOrderRequest and differ only by operation name.
        /// </summary>
        [OperationContract]
        bool ChangeCustomTableFieldOrder(ChangeOrderRequest request);

        [OperationContract]
        bool ChangeOrderTableField(ChangeFieldOrderRequest request);

        [OperationContract]
        bool ChangeOrderTableFieldItems(ChangeFieldOrderRequest request);

        [OperationContract]
        bool IsCustomTableFieldNameExists(ItemActionRequest request);

        [OperationContract]
        bool IsCustomTableFieldFormulaNameExists(ItemActionRequest request);

        [OperationContract]
        bool IsCustomTableFieldDeletable(ItemActionRequest request);

        /// <summary>
        /// Takes its own FieldUniqueValueRequest, unlike the name checks above that use
        /// ItemActionRequest.
        /// </summary>
        [OperationContract]
        bool IsTableValueUnique(FieldUniqueValueRequest request);

        [OperationContract]
        CustomTableResponse GetTable(CustomTableRequest request);
    }
}
