/*
 * Persisted entry holding Browser, Ip and Url strings on top of BaseEntity.
 */
namespace Syvaza.Data.Entity
{
    public class LoginLog : BaseEntity
    {
        public string Browser { get; set; }
        public string Ip { get; set; }
        public string Url { get; set; }
    }
}
