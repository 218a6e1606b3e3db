/*
 * Generic reply shape: an IsOk flag, Message text and any object as Result.
 */
namespace zalraria.api.Models
{
    public class Response
    {
        public bool IsOk { get; set; }
        public string Message { get; set; }
        public object Result { get; set; }
    }
}
