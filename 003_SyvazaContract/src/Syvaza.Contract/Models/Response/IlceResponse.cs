/*
 * Stands alone, outside BaseResponse, holding an IlceDto list and a ResponseStatus value.
 */
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Models.Response
{
    public class IlceResponse
    {
        public List<IlceDto> Items { get; set; }
        public ResponseStatus Status { get; set; }

        public IlceResponse()
        {
            // Items starts as an empty list, so readers need no null check.
            Items = new List<IlceDto>();
        }
    }
}
