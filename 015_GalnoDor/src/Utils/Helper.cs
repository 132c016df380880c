/*
 * Builds clients for the remote CR service and hashes passwords before they are sent. The endpoint
 * is chosen at run time by probing two configured addresses in parallel and taking the first that
 * answers OK, so each new client costs network calls and throws when neither responds. Settings
 * come from environment variables, then appSettings, then the defaults given here.
 */
using System.IO;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net;
using System.Configuration;
using System.Text;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalnoDor.CRService;

namespace GalnoDor.Utils
{
    public static class Helper
    {
        /// <summary>
        /// XOR mask applied to every byte of the password hash; changing it or the prefix below
        /// changes every hash Cryptography produces for the same password.
        /// </summary>
        private const byte WKCYPHER = 0xAD;
        private const string WKPWDPREFIX = @"PWD_CR_WK_";

        public static CRServiceClient GetCRServiceClient()
        {
            // GetEndPoint is called with no argument, so every client triggers endpoint discovery
            // and may throw.
            var client = new CRServiceClient(GetBasicHttpBinding(), GetEndPoint());

            return client;
        }

        public static BasicHttpBinding GetBasicHttpBinding()
        {
            var basicHttp = new BasicHttpBinding();
            basicHttp.Name = "basicHttpBinding";
            // One-minute send timeout; incoming messages larger than 0x1400 bytes are rejected.
            basicHttp.SendTimeout = new TimeSpan(0, 1, 0);
            basicHttp.MaxBufferSize = 0x00001400;
            basicHttp.MaxReceivedMessageSize = 0x00001400;
            basicHttp.TransferMode = TransferMode.StreamedResponse;

            return basicHttp;
        }

        public static EndpointAddress GetEndPoint(string endpointAddressDefault = "")
        {
            if (!String.IsNullOrEmpty(endpointAddressDefault))
                return new EndpointAddress(endpointAddressDefault);

            var wkEndpoint = "";

            var wkEndpointAddress1 = Configuracao("WK_CR_ENDERECO1", @"http://primary.service-host.example/CR-WCF/CRService.svc");
            var wkEndpointAddress2 = Configuracao("WK_CR_ENDERECO2", @"http://secondary.service-host.example/CR-WCF/CRService.svc");

            var tasks = new List<Task<Tuple<HttpStatusCode, string>>>
            {
                Task.Factory.StartNew(() => GetResponseFromEndpoint(wkEndpointAddress1, "GET")),
                Task.Factory.StartNew(() => GetResponseFromEndpoint(wkEndpointAddress2, "GET"))
            };

            while (tasks.Count > 0)
            {
                // Indexes refer to the shrinking list: if the first address returns 404 and is
                // removed, the second becomes index 0 on the next wait. A 6-second wait with
                // nothing finished ends the search.
                var indexReady = Task.WaitAny(tasks.ToArray(), 6000);

                if (indexReady == -1) // timeout
                    break;

                var task = tasks[indexReady];
                if (task.IsCompleted && task.Result.Item1 == HttpStatusCode.OK)
                {
                    wkEndpoint = task.Result.Item2;
                    break;
                }

                tasks.RemoveAt(indexReady);
            }

            // No address answered OK, so the method always throws from here; the extra check only
            // picks which message is shown.
            if (String.IsNullOrWhiteSpace(wkEndpoint))
            {
                // validando acesso a internet
                var googleEndpoint = Configuracao("WK_CR_VERIFICA_INTERNET", @"https://www.google.com/");
                // The ?? in Configuracao only falls through on null, so a blank appSettings value
                // skips this connectivity probe.
                if (!String.IsNullOrWhiteSpace(googleEndpoint))
                {
                    var response = GetResponseFromEndpoint(googleEndpoint, "HEAD");
                    if (response.Item1 != HttpStatusCode.OK)
                        throw new Exception("Não foi possível acessar o servidor remoto. Por favor verifique a conexão com a internet.");
                }

                throw new Exception("Não foi possível acessar o servidor remoto da Fornecedora Exemplo.");
            }

            return new EndpointAddress(wkEndpoint);
        }

        // A setting: the environment variable, else the program's appSettings key of the same name.
        private static string Configuracao(string nome, string padrao)
        {
            return Environment.GetEnvironmentVariable(nome) ?? ConfigurationManager.AppSettings[nome] ?? padrao;
        }

        public static string Cryptography(string senha)
        {
            var basait = System.Text.Encoding.UTF8.GetBytes(WKPWDPREFIX + senha);
            var wHash = new System.Security.Cryptography.SHA512Managed();
            // SHA-512 yields 64 bytes; after the XOR they are Base64-encoded to an 88-character
            // string, identical for identical input.
            var baSaida = wHash.ComputeHash(basait);

            for (int j = 0; j < baSaida.Length; j++)
            {
                baSaida[j] = (byte)(baSaida[j] ^ WKCYPHER);
            }
            var saida = System.Convert.ToBase64String(baSaida);
            return saida;
        }

        private static Tuple<HttpStatusCode, string> GetResponseFromEndpoint(string endpointAddress, string method = "GET")
        {
            var request = (HttpWebRequest)WebRequest.Create(endpointAddress);
            // 5-second request timeout, shorter than the 6-second wait in GetEndPoint, so a
            // stalled probe normally ends first.
            request.Timeout = 5000;
            request.UseDefaultCredentials = true;
            request.Method = method;

            try
            {
                using (HttpWebResponse resp = (HttpWebResponse)request.GetResponse())
                {
                    return Tuple.Create(resp.StatusCode, endpointAddress);
                }
            }
            catch (WebException)
            {
                // HttpWebRequest throws WebException for error statuses, timeouts and name
                // failures alike; all become NotFound, which callers treat simply as not OK.
                return Tuple.Create(HttpStatusCode.NotFound, endpointAddress);
            }
        }


    }
}
