/*
 * Closes BaseResponse over NobetDto and adds no members of its own.
 */
using Syvaza.Core.Models;
using Syvaza.Contract.Models.Dto;

namespace Syvaza.Contract.Models.Response
{
    public class NobetResponse : BaseResponse<NobetDto>
    {
    }
}
