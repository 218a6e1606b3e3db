/*
 * Carries a mandatory proficiency by assignment number and end date.
 */
using Syvaza.Core.Models;
using Syvaza.Core.Helpers;

using System;

namespace Syvaza.Contract.Models.Request
{
    public class ZorunluYeterlikRequest : BaseRequest
    {
        //Temel bilgiler
        public string AtamaNumarasi { get; set; }
        /// <summary>
        /// Non-nullable, so an omitted end date arrives as DateTime.MinValue.
        /// </summary>
        public DateTime BitisTarihi { get; set; }


        public bool IsNotValid()
        {
            return StringHelper.IsNotUid(Uid) || 0 >= Guncelleyen;
        }


    }
}
