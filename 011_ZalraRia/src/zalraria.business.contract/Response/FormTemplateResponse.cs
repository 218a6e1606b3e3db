/*
 * Answers form template calls with an existence flag, a single template, a paged list of
 * templates, an output path and a download file name. Its status is of type OldResponseStatus.
 */
using Zalbeno.Common.Models;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Enum;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class FormTemplateResponse : BaseResponse<OldResponseStatus>
    {
        [DataMember]
        public bool IsExists { get; set; }

        [DataMember]
        public FormTemplateDto Item { get; set; }

        [DataMember]
        public PagedDto<FormTemplateDto> Items { get; set; }

        [DataMember]
        public string OutputPath { get; set; }

        [DataMember]
        public string FielDownloadName { get; set; }
    }
}
