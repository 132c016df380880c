// Stand-in for Microsoft.Web.Administration's application pools (IIS administration).
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// Only Integrated is defined here. The real enum also has Classic.
    /// </summary>
    public enum ManagedPipelineMode
    {
        Integrated = 0
    }

    public enum ProcessModelIdentityType
    {
        SpecificUser = 3
    }

    public sealed class ApplicationPoolCollection : ConfigurationElementCollectionBase<ApplicationPool>
    {
        internal ApplicationPoolCollection(XElement elemento) : base(elemento, "add", e => new ApplicationPool(e))
        {
        }

        public ApplicationPool this[string name] => this.FirstOrDefault(p => p.Name == name);

        public ApplicationPool Add(string name) => Novo(new XAttribute("name", name));
    }

    public sealed class ApplicationPool : ConfigurationElement
    {
        internal ApplicationPool(XElement elemento) : base(elemento)
        {
        }

        public string Name => Le("name");

        public string ManagedRuntimeVersion { get => Le("managedRuntimeVersion"); set => Grava("managedRuntimeVersion", value); }

        public bool Enable32BitAppOnWin64 { get => Le("enable32BitAppOnWin64") == "true"; set => Grava("enable32BitAppOnWin64", value ? "true" : "false"); }

        public ManagedPipelineMode ManagedPipelineMode { get => Le("managedPipelineMode", ManagedPipelineMode.Integrated); set => Grava("managedPipelineMode", value); }

        public ApplicationPoolProcessModel ProcessModel => new ApplicationPoolProcessModel(Filho("processModel"));
    }

    public sealed class ApplicationPoolProcessModel : ConfigurationElement
    {
        internal ApplicationPoolProcessModel(XElement elemento) : base(elemento)
        {
        }

        /// <summary>
        /// When the attribute is unset, this gives 0, which has no name in this stub. IIS gives
        /// ApplicationPoolIdentity, its schema default.
        /// </summary>
        public ProcessModelIdentityType IdentityType { get => Le("identityType", default(ProcessModelIdentityType)); set => Grava("identityType", value); }

        public string UserName { get => Le("userName"); set => Grava("userName", value); }

        public string Password { get => Le("password"); set => Grava("password", value); }
    }
}
