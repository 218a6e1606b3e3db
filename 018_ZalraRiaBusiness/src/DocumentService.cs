/*
 * Creates and reads document rows for the current company. CreateDocument saves a Document built
 * from the request and returns it as a DTO, and GetDocument finds one by company and PublicId.
 * Both map through ToDto, which adds the owner's name from the Users table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalbeno.Common.Models;
using zalraria.business.contract;
using zalraria.business.contract.Dto;
using zalraria.business.contract.Request;
using zalraria.business.contract.Response;
using zalraria.business.Entities;

namespace zalraria.business
{
    public class DocumentService : IDocumentService
    {
        private readonly ZalraRiaDbContext _context;

        public DocumentService(ZalraRiaDbContext context)
        {
            _context = context;
        }

        // A document's record for a file already stored (encrypted) at Path; its extension comes from its name.
        public DocumentDto CreateDocument(DocumentCreateRequest request)
        {
            // A request that fails IsNotValid gives null, and nothing is saved.
            if (request.IsNotValid()) return null;

            // Path.GetExtension keeps the dot, so a Name of "report.pdf" stores ".pdf" and a name
            // without an extension stores empty text; CreatedAt is local server time.
            var document = new Document
            {
                CompanyId = (int)request.CurrentCompanyId,
                PublicId = request.PublicId,
                Name = request.Name,
                Path = request.Path,
                Extention = System.IO.Path.GetExtension(request.Name),
                MimeType = request.MimeType,
                CustomObjectPublicId = request.CustomObjectPublicId,
                FieldPublicId = request.FieldPublicId,
                OwnedBy = request.CurrentUserId,
                CreatedAt = DateTime.Now
            };
            _context.Documents.Add(document);
            // The row is saved before ToDto builds the DTO from it.
            _context.SaveChanges();
            return ToDto(document);
        }

        public DocumentDto GetDocument(ItemActionRequest request)
        {
            var companyId = (int)request.CurrentCompanyId;
            // Scoped to the current company, so another company's PublicId finds nothing and null
            // is returned.
            var document = _context.Documents.FirstOrDefault(x => x.CompanyId == companyId && x.PublicId == request.PublicId);
            return document == null ? null : ToDto(document);
        }

        private DocumentDto ToDto(Document document)
        {
            // The owner is looked up by key; a missing user leaves OwnerName null instead of
            // failing.
            var owner = _context.Users.Find(document.OwnedBy);
            // DocumentId repeats PublicId, and IsActive is always true since Document has no
            // active flag of its own.
            return new DocumentDto
            {
                Id = document.Id,
                PublicId = document.PublicId,
                DocumentId = document.PublicId,
                Name = document.Name,
                IsActive = true,
                OwnedBy = document.OwnedBy,
                OwnerName = owner == null ? null : owner.FirstName + " " + owner.LastName,
                CustomObjectPublicId = document.CustomObjectPublicId,
                FieldPublicId = document.FieldPublicId,
                Path = document.Path,
                MimeType = document.MimeType,
                Extention = document.Extention,
                CreatedAt = document.CreatedAt
            };
        }

        #region Not used by the API
        public bool DeleteDocument(FileDeleteRequest request) => throw new NotImplementedException();
        public PagedDto<DocumentDto> GetDocuments(PagedDocumentRequest request) => throw new NotImplementedException();
        #endregion
    }
}
