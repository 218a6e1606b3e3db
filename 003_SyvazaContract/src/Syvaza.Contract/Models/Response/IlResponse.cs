/*
 * Stands alone, outside BaseResponse, holding an IlDto list and a ResponseStatus value.
 */
using System.Collections.Generic;
using Syvaza.Contract.Models.Dto;
using Syvaza.Core.Enumerations;

namespace Syvaza.Contract.Models.Response
{
    public class IlResponse
    {
        public List<IlDto> Items { get; set; }
        public ResponseStatus Status { get; set; }

        public IlResponse()
        {
            // Items starts as an empty list, so readers need no null check.
            Items = new List<IlDto>();
        }
    }
}
