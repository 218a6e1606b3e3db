/*
 * Closes BaseResponse over EmisyonOlcumDegeriDto and adds no members of its own.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Response
{
    public class EmisyonOlcumDegeriResponse : BaseResponse<EmisyonOlcumDegeriDto>
    {
    }
}
