/*
 * Declares the WCF contract for map views, following the kanban view contract without its
 * column-usage check and field-value update. MapViewRequest drives create and update,
 * ItemActionRequest drives reads, deletes and the name check, and listing returns a PagedDto page.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IMapViewService
    {
        #region MapView

        [OperationContract]
        bool CreateMapView(MapViewRequest request);

        [OperationContract]
        bool UpdateMapView(MapViewRequest request);

        [OperationContract]
        MapViewDto GetMapView(ItemActionRequest request);

        [OperationContract]
        PagedDto<MapViewDto> GetMapViews(PagedActionRequest request);

        [OperationContract]
        IEnumerable<MapViewDto> GetMapViewsByCustomObjectId(ItemActionRequest request);

        [OperationContract]
        bool DeleteMapView(ItemActionRequest request);

        [OperationContract]
        bool ChangeStatusMapView(ChangeStatusActionRequest request);

        /// <summary>
        /// IsNameExists also appears on the kanban contract; separate service contracts do not
        /// clash, but a second operation with this name inside this contract would.
        /// </summary>
        [OperationContract]
        bool IsNameExists(ItemActionRequest request);

        #endregion
    }
}
