/*
 * Carries only a province id and has no base type or validation.
 */
namespace Syvaza.Contract.Models.Request
{
    public class IlceRequest
    {
        public int IlId { get; set; }
    }
}
