/*
 * Adds no members; it only fixes the status type to UpdateCompanyResponseStatus.
 */
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class UpdateCompanyResponse : BaseResponse<Enum.UpdateCompanyResponseStatus>
    {
    }
}
