using System;
using System.Collections.Generic;
using System.Linq;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;

namespace zalraria.business
{
    public class DocumentService : IDocumentService
    {
        private readonly ZalraRiaDbContext _context;

        public DocumentService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        #region Not used by the API
        public DocumentDto CreateDocument(DocumentCreateRequest request) => throw new NotImplementedException();
        public bool DeleteDocument(FileDeleteRequest request) => throw new NotImplementedException();
        public DocumentDto GetDocument(ItemActionRequest request) => throw new NotImplementedException();
        public PagedDto<DocumentDto> GetDocuments(PagedDocumentRequest request) => throw new NotImplementedException();
        #endregion
    }
}
