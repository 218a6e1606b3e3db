using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    /// <summary>
    /// Carries both the input and the output fields of one stored procedure call, as the comments
    /// below mark.
    /// </summary>
    public class BelgeParamOlcumBelirsizligiDto : BaseDto
    {
        //Sp'nin output parametreleri
        public string DosyaUid { get; set; }
        public string DosyaAdi { get; set; }
        //yukarıdaki iki parametre bize lazım olan asıl parametreler
        //Sp'nin input parametreleri
        public string BelgeParametresiUid { get; set; }
        public string BasvuruUid { get; set; }
        public string ReferansTablo { get; set; }
        public bool IsDeleted { get; set; }
    }
}
