/*
 * Request linking MKPM entries to an emission source measurement, with one check for single-record
 * edits and another for inserting several MKPMler at once.
 */
using System.Collections.Generic;
using Syvaza.Core.Helpers;
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Request
{
    public class EmisyonKaynakParametresiRequest : BaseRequest
    {
        public string EmisyonUid { get; set; }
        public string KaynakOlcumUid { get; set; }
        public List<string> MKPMler { get; set; }
        public string MKPMUid { get; set; }
        public int DegerTuruId { get; set; }

        public bool IsNotValid()
        {
            return (StringHelper.IsNotUid(Uid) || Guncelleyen < 1);
        }

        public bool IsNotValidForMultiInsert()
        {
            // By De Morgan's law this equals IsNotUid(EmisyonUid) || IsNotUid(KaynakOlcumUid) ||
            // Guncelleyen < 1. Both parent ids must pass, and the record's own Uid is not checked.
            return (!(!StringHelper.IsNotUid(EmisyonUid) && !StringHelper.IsNotUid(KaynakOlcumUid)) || Guncelleyen < 1);
        }
    }
}
