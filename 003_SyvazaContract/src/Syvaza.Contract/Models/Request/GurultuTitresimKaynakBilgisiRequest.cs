/*
 * Carries one noise or vibration source of an emission record: coordinates, measurement location
 * and a note.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request
{
    public class GurultuTitresimKaynakBilgisiRequest : BaseRequest
    {
        
        public string EmisyonUid { get; set; }
        /// <summary>
        /// Coordinates are strings, so no numeric format is enforced here.
        /// </summary>
        public string KoordinatX { get; set; }
        public string KoordinatY { get; set; }
        public int OlcumYeriId { get; set; }
        public string OlcumYeri { get; set; }
        public string Aciklama { get; set; }

        /// <summary>
        /// Only Uid and Guncelleyen are checked.
        /// </summary>
        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }

    }
}
