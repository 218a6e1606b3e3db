using Syvaza.Core.Exceptions;

namespace Syvaza.Contract.Exceptions
{
    /// <summary>
    /// Başvuru silme hataları için yazıldı
    /// </summary>
    public class DeleteBasvuruException : RelatedManupulationException
    {
        /// <summary>
        /// Passes the message to RelatedManupulationException and adds no other state.
        /// </summary>
        public DeleteBasvuruException(string message) : base(message)
        {

        }
    }
}
