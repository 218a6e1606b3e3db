/*
 * Pages the documents of a custom object by owner and an optional date range, under the
 * document-download permission action.
 */
using Zalbeno.Common.Enumerations;
using Zalbeno.Common.Models;
using System;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class PagedDocumentRequest : PagedActionRequest
    {
        [DataMember]
        public long CustomObjectId { get; set; }

        [DataMember]
        public string OwnedByPublicId { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }

        public PagedDocumentRequest()
        {
            // The inherited paging starts at page 0 with a size of 5000 for requests built in
            // code.
            PageNumber = 0;
            PageSize = 5000;
            ActionName = PermissionTypeAction.DocumentDownload;
        }
    }
}
