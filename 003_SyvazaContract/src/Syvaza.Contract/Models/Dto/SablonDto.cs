/*
 * Adds only a DosyaYolu path string to BaseDto.
 */
using Syvaza.Core.Models;

namespace Syvaza.Contract.Models.Dto
{
    public class SablonDto : BaseDto
    {
        public string DosyaYolu { get; set; }
    }
}
