// Stands in for WCF's TransportWithMessageCredential security, which Mono's WCF does not implement: before each
// request it writes the wsse:Security header with the token serializer of the endpoint's ClientCredentials
// (CreateSecurityTokenManager().CreateSecurityTokenSerializer(...)), so the caller's own serializer makes the token.
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Security;
using System.Xml;

namespace SOC
{
    public class CabecalhoSegurancaBehavior : IEndpointBehavior, IClientMessageInspector
    {
        public const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private ServiceEndpoint endpoint;

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            this.endpoint = endpoint;
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var credenciais = endpoint.Behaviors.Find<ClientCredentials>();
            var serializador = credenciais.CreateSecurityTokenManager().CreateSecurityTokenSerializer(MessageSecurityVersion.Default.SecurityTokenVersion);
            var token = new UserNameSecurityToken(credenciais.UserName.UserName, credenciais.UserName.Password);
            request.Headers.Add(new Cabecalho(serializador, token));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private class Cabecalho : MessageHeader
        {
            private readonly System.IdentityModel.Selectors.SecurityTokenSerializer serializador;
            private readonly SecurityToken token;

            public Cabecalho(System.IdentityModel.Selectors.SecurityTokenSerializer serializador, SecurityToken token)
            {
                this.serializador = serializador;
                this.token = token;
            }

            public override string Name => "Security";

            public override string Namespace => Wsse;

            /// <summary>
            /// Only the token is written: there is no wsu:Timestamp, and MustUnderstand keeps
            /// MessageHeader's default of false. WCF's own message-credential security also writes
            /// a timestamp and marks the Security header mustUnderstand.
            /// </summary>
            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                serializador.WriteToken(writer, token);
            }
        }
    }
}
