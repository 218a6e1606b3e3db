/*
 * Declares the WCF contract for kanban views. Create and update use KanbanViewRequest, single and
 * per-custom-object reads use ItemActionRequest, and the paged list uses PagedActionRequest;
 * changes and checks report a bool.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IKanbanViewService
    {
        #region KanbanView

        [OperationContract]
        bool CreateKanbanView(KanbanViewRequest request);

        [OperationContract]
        bool UpdateKanbanView(KanbanViewRequest request);

        [OperationContract]
        KanbanViewDto GetKanbanView(ItemActionRequest request);

        [OperationContract]
        PagedDto<KanbanViewDto> GetKanbanViews(PagedActionRequest request);

        [OperationContract]
        IEnumerable<KanbanViewDto> GetKanbanViewsByCustomObjectId(ItemActionRequest request);

        [OperationContract]
        bool DeleteKanbanView(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusKanbanView(ChangeStatusActionRequest request);

        /// <summary>
        /// This and UpdateFieldValue are the two operations the kanban contract has beyond its map
        /// view counterpart. UpdateFieldValue takes UpdateFieldRequest, not the UpdateValueRequest
        /// of the field contract's operation with the same name.
        /// </summary>
        [OperationContract]
        bool IsFieldUsedAsKanbanViewColumn(ItemActionRequest request);

        [OperationContract]
        bool UpdateFieldValue(UpdateFieldRequest request);

        [OperationContract]
        bool IsNameExists(ItemActionRequest request);

        #endregion
    }
}
