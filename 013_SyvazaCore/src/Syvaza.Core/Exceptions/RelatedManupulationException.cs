/*
 * Exception type that only passes a message to Exception.
 */
using System;

namespace Syvaza.Core.Exceptions
{
    public class RelatedManupulationException : Exception
    {
        public RelatedManupulationException(string message) : base(message)
        {
        }
    }
}
