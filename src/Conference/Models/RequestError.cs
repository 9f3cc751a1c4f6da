using System;

namespace Conference.Models
{
    internal class RequestError
    {
        public RequestError(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
