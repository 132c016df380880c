// Stand-in for Google.Apis.Services.BaseClientService and Google.Apis.Requests.ClientServiceRequest
// (Google.Apis): a service built from a credential, and a request run by Execute().
using System;
using Google.Apis.Auth.OAuth2;

namespace Google.Apis.Services
{
    public abstract class BaseClientService
    {
        protected BaseClientService(Initializer initializer)
        {
            HttpClientInitializer = initializer.HttpClientInitializer;
            ApplicationName = initializer.ApplicationName;
        }

        public UserCredential HttpClientInitializer { get; }
        public string ApplicationName { get; }

        public class Initializer
        {
            public UserCredential HttpClientInitializer { get; set; }
            public string ApplicationName { get; set; }
        }
    }
}

namespace Google.Apis.Requests
{
    public abstract class ClientServiceRequest<TResponse>
    {
        protected Func<TResponse> Executa;

        protected ClientServiceRequest(Func<TResponse> executa)
        {
            Executa = executa;
        }

        /// <summary>
        /// Runs the delegate in-process, where the real class sends an HTTP request. This stub has
        /// no ExecuteAsync.
        /// </summary>
        public TResponse Execute() => Executa();
    }
}
