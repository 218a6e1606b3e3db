/*
 * Entity shapes for a company and the API tokens tied to it. ApiToken.CompanyId holds the int
 * Company.Id, the same int key that every CompanyId column in these services compares against.
 */
using System;

namespace zalraria.business.Entities
{
    public class Company
    {
        public int Id { get; set; }
        public string PublicId { get; set; }
        public string Name { get; set; }
        public string AppName { get; set; }
        public string Key { get; set; }
        public string Language { get; set; }
        public long AdminUserId { get; set; }
        public int MaxUserCount { get; set; }
        public bool IsActive { get; set; }
    }

    public class ApiToken
    {
        public long Id { get; set; }
        public int CompanyId { get; set; }
        public string TokenKey { get; set; }
        public long UsageCount { get; set; }
        public string Description { get; set; }
        public DateTime CreatedAt { get; set; }
        public bool IsActive { get; set; }
    }
}
