/*
 * Carries a single DelegationDto with a GetDelegationResponseStatus Status and the inherited
 * Message.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class GetDelegationResponse : BaseResponse<GetDelegationResponseStatus>
    {
        [DataMember]
        public DelegationDto Delegation { get; set; }
    }
}
