/*
 * WCF contract for permission checks on dynamic requests: Validate returns nothing, HasPermission
 * a bool, GetStrategyFor an IActionStrategy.
 */
using System.ServiceModel;
using Zalbeno.Common.Security;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IPermissionService
    {
        [OperationContract]
        void Validate(dynamic request);

        [OperationContract]
        bool HasPermission(dynamic request);

        [OperationContract]
        IActionStrategy GetStrategyFor(dynamic request);
    }
}
