/*
 * Installs, checks and removes the proxy web application under the same Default Web Site the API
 * installer uses. InstalaWS creates the RadarProxy pool and adds an HTTPS binding from an embedded
 * certificate when the site has none. It then maps /RadarProxy to the caller's folder. It neither
 * creates the site nor touches the registry flag. InstalaSilentMode activates IIS features and
 * installs the .NET 5 bundle and the C++ runtime before InstalaWS, with no credential validation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Web.Administration;

namespace WKInstalaRadarAPIWeb.Utils;

internal static class InstalaWS_Proxy
{
    /// <summary>
    /// Only InstalaSilentMode sets this; once true, InstalaWS failures return false without a
    /// message box.
    /// </summary>
    private static bool bSilentMode;
    private static readonly string ProxyPool = "RadarProxy";
    private static readonly string ProxyApplication = "RadarProxy";
    /// <summary>
    /// This is the same site as the API installer uses, so an HTTPS binding added there satisfies
    /// the check in InstalaWS.
    /// </summary>
    private static readonly string ProxyWebSite = "Default Web Site";

    /// <summary>
    /// The site is checked before the application because ProxyApplicationEstaInstalada indexes the
    /// site by name.
    /// </summary>
    private static bool ProxyEstaInstalado()
    {
        if (!InstalaWSHelper.IISExecutando()) return false;
        if (!ProxyPoolEstaInstalada()) return false;
        if (!ProxyWebSiteEstaInstalado()) return false;
        if (!ProxyApplicationEstaInstalada()) return false;
        return true;
    }

    private static bool ProxyPoolEstaInstalada()
    {
        return new ServerManager().ApplicationPools.Any(x => x.Name == ProxyPool);
    }

    public static bool ProxyApplicationEstaInstalada()
    {
        return new ServerManager().Sites[ProxyWebSite].Applications.Any(x => x.Path == "/" + ProxyApplication);
    }

    private static bool ProxyWebSiteEstaInstalado()
    {
        return new ServerManager().Sites.Any(x => x.Name == ProxyWebSite);
    }

    public static string GetWSEndereco()
    {
        if (!ProxyEstaInstalado()) return "Proxy não instalado.";

        return $"https://{InstalaWSHelper.GetLocalIPAddress()}/RadarProxy/v1";
    }

    /// <summary>
    /// Removes the application and its pool in one commit; the registry flag is left as it is.
    /// </summary>
    public static void DesinstalaWS()
    {
        if (ProxyWebSiteEstaInstalado() && ProxyApplicationEstaInstalada())
        {
            var serverManager = new ServerManager();
            var site = serverManager.Sites[ProxyWebSite];

            site.Applications.Remove(site.Applications["/" + ProxyApplication]);
            serverManager.ApplicationPools.Remove(serverManager.ApplicationPools[ProxyPool]);
            serverManager.CommitChanges();
        }
    }

    /// <summary>
    /// The runtime installers run regardless of their outcome, and only InstalaWS decides the
    /// returned code. InstalaWS takes pathProxy ahead of the credentials.
    /// </summary>
    public static InstalaWSHelper.TipoErroValidacao InstalaSilentMode(string nomeUsuario, string senhaUsuario,
        string pathProxy)
    {
        bSilentMode = true;
        InstalaWSHelper.AtivarIIS();
        InstalaWSHelper.InstalaNetCore5();
        InstalaWSHelper.InstalaRedistCPlusPlus();

        if (!InstalaWS(pathProxy, nomeUsuario, senhaUsuario)) return InstalaWSHelper.TipoErroValidacao.ERR_INSTALACAO_WS;

        WKRadar.GravaLog("Processo finalizado");
        return InstalaWSHelper.TipoErroValidacao.ERR_NENHUM;
    }

    internal static bool InstalaWS(string pathProxy, string user, string password)
    {
        try
        {
            var serverManager = new ServerManager();

            if (!ProxyPoolEstaInstalada())
            {
                var applicationPool = serverManager.ApplicationPools.Add(ProxyPool);
                applicationPool.ManagedRuntimeVersion = "v4.0";
                applicationPool.Enable32BitAppOnWin64 = false;
                applicationPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                applicationPool.ProcessModel.IdentityType = ProcessModelIdentityType.SpecificUser;
                applicationPool.ProcessModel.UserName = user;
                applicationPool.ProcessModel.Password = password;
                WKRadar.GravaLog("Criando AppPool no IIS");
            }
            else
            {
                WKRadar.GravaLog("AppPool já existe no IIS");
            }

            var webSite = serverManager.Sites[ProxyWebSite];

            // There is no caller-supplied certificate here: the embedded pfx is always used.
            if (!InstalaWSHelper.ProtocoloHTTPSHabilitado(webSite))
            {
                var certPath = WKRadar.GetEmbebedResourceTempFile("certTeste2100.pfx");

                var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(certPath, "<PROXY_CERTIFICATE_PASSWORD>",
                    System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet |
                    System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable |
                    System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet);
                var storeDefaultWebSite = new System.Security.Cryptography.X509Certificates.X509Store(
                    System.Security.Cryptography.X509Certificates.StoreName.My,
                    System.Security.Cryptography.X509Certificates.StoreLocation.LocalMachine);
                storeDefaultWebSite.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite |
                                         System.Security.Cryptography.X509Certificates.OpenFlags.OpenExistingOnly);
                storeDefaultWebSite.Add(cert);

                // After the commit, a fresh ServerManager and a new site lookup give the
                // application step re-read configuration. The temporary pfx is deleted only once
                // the store is closed.
                webSite.Bindings.Add("*:443:", cert.GetCertHash(), storeDefaultWebSite.Name);
                serverManager.CommitChanges();
                serverManager = new ServerManager();
                webSite = serverManager.Sites[ProxyWebSite];
                storeDefaultWebSite.Close();
                System.IO.File.Delete(certPath);
            }

            if (!ProxyApplicationEstaInstalada())
            {
                // The application is added to the same pending configuration as the pool, so this
                // commit also saves a pool created above, unless the binding commit already did.
                var newAPIApp = webSite.Applications.Add("/RadarProxy", pathProxy);
                newAPIApp.ApplicationPoolName = ProxyPool;
                serverManager.CommitChanges();
            }
            else
            {
                WKRadar.GravaLog("WebSite já existe no IIS");
            }
        }
        catch (Exception e)
        {
            // Nothing is logged here, so in silent mode the false result is the only sign of
            // failure.
            if (!bSilentMode) MessageBox.Show(e.Message);
            return false;
        }

        return true;
    }
}
