using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    /// <summary>
    /// One requested scope, parameter and method row of an application, each carried as an id, a
    /// uid and a name.
    /// </summary>
    public class BasvuruBelgeParametreleriDto : BaseDto
    {
        public string BasvuruUid { get; set; }
        //belgede bizim istediğimiz metotlar listeleri dönüyor, ilişki id leriyle, aşağıda da ad, bu birleştirilip dönülecek, en son bu nesne dönülecek.
        public int KapsamId { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public int ParametreId { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public int MetotId { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        /// <summary>
        /// The unit and both limits are free strings here, not a LimitBirimi id.
        /// </summary>
        public string Limitbirimi { get; set; }
        public string Altlimit { get; set; }
        public string Ustlimit { get; set; }
        public string Deneytalimatlari { get; set; }
        public string OlcumBelirsizligiveMetotTeyidi { get; set; }
        public string MetotAciklama { get; set; }
    }
}
