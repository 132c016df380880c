// Stand-in for Mono's xsp4 web server: one HTTP request, as the ASP.NET runtime reads and answers it.
namespace Xsp4
{
    using System;
    using System.IO;
    using System.Net;
    using System.Web;
    using System.Web.Hosting;

    public class Requisicao : SimpleWorkerRequest
    {
        private readonly HttpListenerContext contexto;
        private readonly MemoryStream corpo = new MemoryStream();
        private bool enviado;

        public Requisicao(HttpListenerContext contexto)
            : base(contexto.Request.Url.AbsolutePath.TrimStart('/'), contexto.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.contexto = contexto;
        }

        public override string GetHttpVerbName() => contexto.Request.HttpMethod;

        public override string GetRawUrl() => contexto.Request.RawUrl;

        public override string GetRemoteAddress() => contexto.Request.RemoteEndPoint.Address.ToString();

        public override int GetRemotePort() => contexto.Request.RemoteEndPoint.Port;

        public override string GetLocalAddress() => contexto.Request.LocalEndPoint.Address.ToString();

        public override int GetLocalPort() => contexto.Request.LocalEndPoint.Port;

        public override string GetKnownRequestHeader(int index) => contexto.Request.Headers[GetKnownRequestHeaderName(index)];

        public override string GetUnknownRequestHeader(string name) => contexto.Request.Headers[name];

        /// <summary>
        /// Lists every request header, known ones included, whereas HttpWorkerRequest expects here
        /// only the headers outside its known set.
        /// </summary>
        public override string[][] GetUnknownRequestHeaders()
        {
            var cabecalhos = contexto.Request.Headers;
            var lista = new string[cabecalhos.Count][];
            for (int i = 0; i < cabecalhos.Count; i++)
                lista[i] = new[] { cabecalhos.GetKey(i), cabecalhos[i] };
            return lista;
        }

        public override byte[] GetPreloadedEntityBody() => null;

        public override bool IsEntireEntityBodyIsPreloaded() => false;

        public override int ReadEntityBody(byte[] buffer, int size) => contexto.Request.InputStream.Read(buffer, 0, size);

        public override void SendStatus(int statusCode, string statusDescription)
        {
            contexto.Response.StatusCode = statusCode;
            contexto.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) => SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) || name.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                return;
            if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                contexto.Response.ContentType = value;
            else if (name.Equals("Location", StringComparison.OrdinalIgnoreCase))
                contexto.Response.RedirectLocation = value;
            else
                contexto.Response.Headers.Add(name, value);
        }

        public override void SendResponseFromMemory(byte[] data, int length) => corpo.Write(data, 0, length);

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var arquivo = File.OpenRead(filename))
            {
                arquivo.Position = offset;
                var dados = new byte[length];
                corpo.Write(dados, 0, arquivo.Read(dados, 0, (int)length));
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length) => throw new NotSupportedException();

        /// <summary>The runtime's last flush ends the request: the whole body goes out with its length.</summary>
        public override void FlushResponse(bool finalFlush)
        {
            // A non-final flush sends nothing, unlike HttpWorkerRequest.FlushResponse, which sends
            // pending output to the client, so a response is never streamed.
            if (finalFlush)
                EndOfRequest();
        }

        public override void EndOfRequest()
        {
            if (enviado)
                return;
            enviado = true;
            contexto.Response.ContentLength64 = corpo.Length;
            corpo.WriteTo(contexto.Response.OutputStream);
            contexto.Response.Close();
        }
    }
}
