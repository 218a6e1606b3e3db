/*
 * Request for a parameter value checked on site for a sample, together with its limit unit.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class NumuneYerindeBakilanParametreRequest : BaseRequest
    {
        public string YerindeBakilanParametreUid { get; set; }
        public string ParametreUid { get; set; }
        public int LimitBirimiId { get; set; }
        public string LimitBirimi { get; set; }
        public string Deger { get; set; }

        public bool IsNotValid()
        {
            // Deger is free text and is not checked; only Uid and Guncelleyen decide the result.
            return (Core.Helpers.StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }
    }
}
