/*
 * Pairs one user with one parameter, each given as int id, uid and display name; one instance
 * holds exactly one such pair.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class ParametreYetkiliKullaniciDto : BaseDto
    {
        public int KullaniciId { get; set; }

        public string KullaniciUid { get; set; }

        public string Kullanici { get; set; }

        public int ParametreId { get; set; }

        public string ParametreUid { get; set; }

        public string Parametre { get; set; }
    }
}
