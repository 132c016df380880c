// Stand-in for Google.GoogleApiException and Google.Apis.Requests.RequestError (Google.Apis):
// the error an API call throws, with the HTTP status code in Error.Code.
using System;

namespace Google
{
    public class GoogleApiException : Exception
    {
        public GoogleApiException(string serviceName, string message) : base(message)
        {
            ServiceName = serviceName;
            Error = new Google.Apis.Requests.RequestError();
        }

        internal GoogleApiException(string serviceName, int codigo, string message) : this(serviceName, message)
        {
            Error.Code = codigo;
            Error.Message = message;
        }

        public string ServiceName { get; }

        public Google.Apis.Requests.RequestError Error { get; set; }
    }
}

namespace Google.Apis.Requests
{
    public class RequestError
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }
}
