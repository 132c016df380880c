// Stand-in for Microsoft.Web.Administration's sites, their applications and bindings (IIS
// administration). Start and Stop act at once on the committed configuration, as IIS does.
using System;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// The real enum also has Starting, Stopping and Unknown. This stub has just the two settled
    /// states.
    /// </summary>
    public enum ObjectState
    {
        Started = 1,
        Stopped = 3
    }

    public sealed class SiteCollection : ConfigurationElementCollectionBase<Site>
    {
        internal SiteCollection(XElement elemento) : base(elemento, "site", e => new Site(e))
        {
        }

        public Site this[string name] => this.FirstOrDefault(s => s.Name == name);

        /// <summary>A new site has its root application on the folder and an http binding on the port.</summary>
        public Site Add(string name, string physicalPath, int port)
        {
            var site = Novo(new XAttribute("name", name));
            // Unlike IIS, this stub assigns no site id and gives the root application no virtual
            // directory. The physical path sits on the application element itself.
            site.Applications.Add("/", physicalPath);
            site.Bindings.Novo(new XAttribute("protocol", "http"), new XAttribute("bindingInformation", "*:" + port + ":"));
            return site;
        }
    }

    public sealed class Site : ConfigurationElement
    {
        internal Site(XElement elemento) : base(elemento)
        {
        }

        public string Name => Le("name");

        public ApplicationCollection Applications => new ApplicationCollection(Elemento);

        public BindingCollection Bindings => new BindingCollection(Filho("bindings"));

        public ApplicationDefaults ApplicationDefaults => new ApplicationDefaults(Filho("applicationDefaults"));

        public VirtualDirectoryDefaults VirtualDirectoryDefaults => new VirtualDirectoryDefaults(Filho("virtualDirectoryDefaults"));

        public ObjectState State => Le("state", ObjectState.Started);

        public ObjectState Start() => Muda(ObjectState.Started);

        public ObjectState Stop() => Muda(ObjectState.Stopped);

        private ObjectState Muda(ObjectState estado)
        {
            var servidor = new ServerManager();
            var site = servidor.Sites[Name] ?? throw new InvalidOperationException("O site " + Name + " não existe.");
            site.Grava("state", estado);
            servidor.CommitChanges();
            Grava("state", estado);
            return estado;
        }
    }

    public sealed class ApplicationCollection : ConfigurationElementCollectionBase<Application>
    {
        internal ApplicationCollection(XElement elemento) : base(elemento, "application", e => new Application(e))
        {
        }

        public Application this[string path] => this.FirstOrDefault(a => a.Path == path);

        public Application Add(string path, string physicalPath) =>
            Novo(new XAttribute("path", path), new XAttribute("physicalPath", physicalPath));
    }

    public sealed class Application : ConfigurationElement
    {
        internal Application(XElement elemento) : base(elemento)
        {
        }

        public string Path => Le("path");

        public string ApplicationPoolName { get => Le("applicationPool"); set => Grava("applicationPool", value); }
    }

    public sealed class ApplicationDefaults : ConfigurationElement
    {
        internal ApplicationDefaults(XElement elemento) : base(elemento)
        {
        }

        public string ApplicationPoolName { get => Le("applicationPool"); set => Grava("applicationPool", value); }
    }

    public sealed class VirtualDirectoryDefaults : ConfigurationElement
    {
        internal VirtualDirectoryDefaults(XElement elemento) : base(elemento)
        {
        }

        public string UserName { get => Le("userName"); set => Grava("userName", value); }

        public string Password { get => Le("password"); set => Grava("password", value); }
    }

    /// <summary>
    /// An https binding added here keeps its certificate hash and store as attributes of the
    /// binding element. Nothing is registered with HTTP.sys, as IIS does.
    /// </summary>
    public sealed class BindingCollection : ConfigurationElementCollectionBase<Binding>
    {
        internal BindingCollection(XElement elemento) : base(elemento, "binding", e => new Binding(e))
        {
        }

        /// <summary>An https binding to the certificate of that hash in that store.</summary>
        public Binding Add(string bindingInformation, byte[] certificateHash, string certificateStoreName) =>
            Novo(new XAttribute("protocol", "https"), new XAttribute("bindingInformation", bindingInformation),
                new XAttribute("certificateHash", Convert.ToBase64String(certificateHash)),
                new XAttribute("certificateStoreName", certificateStoreName));
    }

    public sealed class Binding : ConfigurationElement
    {
        internal Binding(XElement elemento) : base(elemento)
        {
        }

        public string Protocol => Le("protocol");

        public string BindingInformation => Le("bindingInformation");

        public byte[] CertificateHash => Le("certificateHash") is string hash ? Convert.FromBase64String(hash) : null;
    }
}
