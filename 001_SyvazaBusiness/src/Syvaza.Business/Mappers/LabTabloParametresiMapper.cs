/*
 * Converts a LabTabloParametresi entity into a LabTabloParametresiDto for the contract layer; only
 * this one direction exists, and a single static method does all the work.
 */
using Syvaza.Contract.Models.Dto;
using Syvaza.Contract.Models.Request;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    public class LabTabloParametresiMapper
    {
        public static LabTabloParametresiDto Map(LabTabloParametresi item)
        {
            // Each related record travels as a uid plus its stored text (KapsamUid and Kapsam,
            // ParametreUid and Parametre, the default method pair), so the DTO can show names
            // without another lookup; LimitBirimiId is the only link passed as a plain id.
            var dto = new LabTabloParametresiDto
            {
                Uid = item.Uid,
                Guncelleyen = item.Guncelleyen,
                Aktif = item.Aktif,
                Aciklama = item.Aciklama,
                KapsamUid = item.KapsamUid,
                Kapsam = item.Kapsam,
                ParametreUid = item.ParametreUid,
                Parametre = item.Parametre,
                LimitBirimiId = item.LimitBirimiId,
                Bilgi1 = item.Bilgi1,
                Bilgi2 = item.Bilgi2,
                Bilgi3 = item.Bilgi3,
                Bilgi4 = item.Bilgi4,
                Bilgi5 = item.Bilgi5,
                LaboratuvarVarsayilanMetoduUid = item.LaboratuvarVarsayilanMetoduUid,
                LaboratuvarVarsayilanMetodu = item.LaboratuvarVarsayilanMetodu
            };
            return dto;
        }
    }
}
