// Stand-in for Microsoft.Web.Administration.ServerManager (IIS administration): the committed
// configuration is the file applicationHost.config in the folder named by WK_IIS_PASTA (default
// ~/.local/share/WK/iis); each new ServerManager reads it, CommitChanges writes its edits back.
using System;
using System.IO;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        private readonly XDocument configuracao;

        public ServerManager()
        {
            configuracao = File.Exists(Arquivo)
                ? XDocument.Load(Arquivo)
                : new XDocument(new XElement("configuration", new XElement("applicationPools"), new XElement("sites")));
            ApplicationPools = new ApplicationPoolCollection(configuracao.Root.Element("applicationPools"));
            Sites = new SiteCollection(configuracao.Root.Element("sites"));
        }

        /// <summary>The stand-in's folder: IIS configuration and the Windows features enabled.</summary>
        public static string Pasta => Environment.GetEnvironmentVariable("WK_IIS_PASTA") ??
                                      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "WK", "iis");

        private static string Arquivo => Path.Combine(Pasta, "applicationHost.config");

        public ApplicationPoolCollection ApplicationPools { get; }

        public SiteCollection Sites { get; }

        public void CommitChanges()
        {
            Directory.CreateDirectory(Pasta);
            configuracao.Save(Arquivo);
        }

        public void Dispose()
        {
        }
    }
}
