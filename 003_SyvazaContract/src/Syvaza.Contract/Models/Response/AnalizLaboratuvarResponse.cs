/*
 * Closes BaseResponse over AnalizLaboratuvarDto and adds a raw byte array, Data.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Response
{
    public class AnalizLaboratuvarResponse : BaseResponse<AnalizLaboratuvarDto>
    {
        public byte[] Data { get; set; }
    }
}
