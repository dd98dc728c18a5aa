/*
 * Exception type for Symeria web service failures, with the three usual constructors passing
 * message and inner exception straight to Exception.
 */
using System;

namespace EvteLix.Exceptions
{
    public class SymeriaWebserviceException : Exception
    {
        public SymeriaWebserviceException()
            : base()
        {

        }
        public SymeriaWebserviceException(string message)
            : base(message)
        {

        }

        public SymeriaWebserviceException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
