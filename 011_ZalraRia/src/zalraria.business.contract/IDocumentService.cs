/*
 * Declares the WCF contract for documents: creation returns the resulting DocumentDto, deletion
 * takes a FileDeleteRequest and reports a bool, and listing returns a PagedDto<DocumentDto> page
 * driven by PagedDocumentRequest.
 */
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using Zalbeno.Common.Models;
using System.ServiceModel;

namespace zalraria.business.contract
{
    [ServiceContract]
    public interface IDocumentService
    {

        [OperationContract]
        DocumentDto CreateDocument(DocumentCreateRequest request);

        [OperationContract]
        bool DeleteDocument(FileDeleteRequest request);

        [OperationContract]
        DocumentDto GetDocument(ItemActionRequest request);

        [OperationContract]
        PagedDto<DocumentDto> GetDocuments(PagedDocumentRequest request);
    }
}
