/*
 * Lists one earlier document as an Id, a Numara, a Tarih and its Laboratuvar Uid and label,
 * declaring its own Id alongside whatever BaseDto carries.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;
    using System;
    #endregion Using Directives
    public class GecmisBelgelerDto : BaseDto
    {

        #region Properties

        public int Id { get; set; }
        public string Numara { get; set; }
        public DateTime Tarih { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }

        #endregion Properties
    }
}
