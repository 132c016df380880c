// Stand-in for Mono's xsp4 web server: the application's domain and its HTTP listener.
namespace Xsp4
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Web;
    using System.Web.Hosting;

    /// <summary>Lives in the application's domain and hands each request to the runtime.</summary>
    public class Servidor : MarshalByRefObject
    {
        private HttpListener ouvinte;

        /// <summary>The application's domain, made by ASP.NET; this assembly must lie in the site's bin folder.</summary>
        public static Servidor Cria(string raiz)
        {
            return (Servidor)ApplicationHost.CreateApplicationHost(typeof(Servidor), "/", raiz);
        }

        public void Inicia(string prefixo)
        {
            ouvinte = new HttpListener();
            ouvinte.Prefixes.Add(prefixo);
            ouvinte.Start();
            new Thread(() =>
            {
                while (ouvinte.IsListening)
                {
                    var contexto = ouvinte.GetContext();
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try
                        {
                            HttpRuntime.ProcessRequest(new Requisicao(contexto));
                        }
                        catch (Exception e)
                        {
                            Console.Error.WriteLine(e);
                            contexto.Response.StatusCode = 500;
                            contexto.Response.Close();
                        }
                    });
                }
            }) { IsBackground = true }.Start();
        }

        public override object InitializeLifetimeService() => null;
    }
}
