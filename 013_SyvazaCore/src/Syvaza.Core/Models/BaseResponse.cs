/*
 * Response wrappers with a ResponseStatus and items; both constructors start Items empty, while
 * Status and Item stay null until set.
 */
using System.Collections.Generic;
using Syvaza.Core.Enumerations;

namespace Syvaza.Core.Models
{
    public class BaseResponse<T> where T : BaseDto
    {
        public ResponseStatus Status { get; set; }
        public T Item { get; set; }
        public List<T> Items { get; set; }

        public BaseResponse()
        {
            Items = new List<T>();
        }
    }

    /// <summary>
    /// Same shape without Item and without the BaseDto constraint on T.
    /// </summary>
    public class BaseResponseNotBaseDto<T>
    {
        public ResponseStatus Status { get; set; }
        public List<T> Items { get; set; }

        public BaseResponseNotBaseDto()
        {
            Items = new List<T>();
        }
    }
}
