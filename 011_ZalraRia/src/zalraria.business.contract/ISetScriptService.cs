/*
 * WCF contract for set scripts: create and update take a SetScriptRequest, single-item calls take
 * an ItemActionRequest, and listings come paged, paged with an is-active filter, or unpaged for a
 * view via GetSetScriptsForView. Create, update, delete and status change return only a bool.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface ISetScriptService
    {
        [OperationContract]
        bool CreateSetScript(SetScriptRequest request);

        [OperationContract]
        bool DeleteSetScript(ItemActionRequest request);

        [OperationContract]
        bool UpdateSetScript(SetScriptRequest request);

        [OperationContract]
        SetScriptDto GetSetScript(ItemActionRequest request);

        [OperationContract]
        IEnumerable<SetScriptDto> GetSetScriptsForView(ItemActionRequest request);

        [OperationContract]
        PagedDto<SetScriptDto> GetSetScripts(PagedActionRequest request);

        [OperationContract]
        PagedDto<SetScriptDto> GetSetScriptsWithIsActive(PagedActionWithIsActiveRequest request);

        [OperationContract]
        bool ChangeStatusSetScript(ChangeStatusActionRequest request);
    }
}
