/*
 * Carries one analysis-result parameter (scope, parameter, method, laboratory, value, unit) and a
 * check that uses only inherited fields.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class AnalizYeterlikBelgeParametresiRequest: BaseRequest
    {
        public string AnalizUid { get; set; }
        public string KapsamUid { get; set; }
        public string ParametreUid { get; set; }
        public string MetotUid { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Deger { get; set; }
        public bool DedeksiyonLimit { get; set; }
        public string AnalizKayitNumarasi { get; set; }
        public string Birim { get; set; }

        /// <summary>
        /// Returns true (invalid) when StringHelper.IsNotUid rejects Uid or Guncelleyen is zero or
        /// negative. None of the properties declared here are checked.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }


    }
}
