/*
 * Carries one parameter row of an AnalizYeterlik record between layers, pairing each referenced
 * Kapsam, Metot, Parametre and Laboratuvar Uid with its display text, next to its Deger value.
 */
namespace Syvaza.Contract.Models.Dto
{
    #region Using Directives

    using Syvaza.Core.Models;

    #endregion Using Directives

    public class AnalizYeterlikBelgeParametresiDto : BaseDto
    {
        #region Properties

        public string AnalizYeterlikUid { get; set; }
        public string KapsamUid { get; set; }
        public string Kapsam { get; set; }
        public string MetotUid { get; set; }
        public string Metot { get; set; }
        public string ParametreUid { get; set; }
        public string Parametre { get; set; }
        public string Deger { get; set; }
        public string LaboratuvarUid { get; set; }
        public string Laboratuvar { get; set; }
        public bool DedeksiyonLimit { get; set; }
        /// <summary>
        /// LimitBirimiId is a plain int, so it reads 0 when unset, and DedeksiyonLimit defaults to
        /// false.
        /// </summary>
        public int LimitBirimiId { get; set; }
        public string MetotAciklama { get; set; }

        #endregion Properties
    }
}
