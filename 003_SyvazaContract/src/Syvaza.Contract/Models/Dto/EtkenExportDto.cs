/*
 * Single-column export row holding only laboratory text.
 */
namespace Syvaza.Contract.Models.Dto
{
    public class EtkenExportDto
    {
        public string Laboratuvar { get; set; }
    }
}
