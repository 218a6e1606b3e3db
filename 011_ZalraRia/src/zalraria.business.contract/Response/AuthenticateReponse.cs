/*
 * Extends ZalbenoResponse with four strings: the user's PublicId and UserName, plus the
 * ActiveLanguage and ActiveTheme settings.
 */
using Zalbeno.Common.Models;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Response
{
    [DataContract]
    public class AuthenticateReponse : ZalbenoResponse
    {
        [DataMember]
        public string PublicId { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string ActiveLanguage { get; set; }
        [DataMember]
        public string ActiveTheme { get; set; }
    }
}
