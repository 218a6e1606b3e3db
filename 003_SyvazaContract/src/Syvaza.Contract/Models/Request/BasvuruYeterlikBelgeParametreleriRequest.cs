/*
 * Extends a single document-parameter request with a list of legislation uids and a stricter check
 * that also requires that list.
 */
using System.Collections.Generic;

using System.Linq;

using Syvaza.Core.Helpers;

namespace Syvaza.Contract.Models.Request

{
    public class BasvuruYeterlikBelgeParametreleriRequest : BasvuruYeterlikBelgeParametresiRequest
    {

        public List<string> Mevzuatlar { get; set; }

        /// <summary>
        /// Hides rather than overrides the base check, so a call through a
        /// BasvuruYeterlikBelgeParametresiRequest reference runs only the base test. A null or
        /// empty Mevzuatlar is invalid. With two entries where the second is rejected by IsNotUid,
        /// the loop returns true at i = 1.
        /// </summary>
        public new bool IsNotValid()
        {
            if (StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen)
                return true;

            if (Mevzuatlar == null || !Mevzuatlar.Any())
                return true;

            for (int i = 0; i< Mevzuatlar.Count; i++)
            {
                string mevzuat = Mevzuatlar[i];

                if (StringHelper.IsNotUid(mevzuat))
                    return true;
            }

            return false;
        }
    }
}
