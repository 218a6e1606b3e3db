using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    /// <summary>
    /// Başvuru Tamamla İçin
    /// </summary>
    public class BasvuruTamamlaRequest : BaseRequest
    {
    }
}
