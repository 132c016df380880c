/*
 * Installs, checks and removes the API web application in the local IIS through
 * Microsoft.Web.Administration. InstalaWS creates the pool and, if missing, the Default Web Site.
 * It then adds an HTTPS binding when none exists, maps /RadarAPI and sets the registry flag.
 * InstalaSilentMode runs validation and feature activation before InstalaWS. The presence checks
 * each open a fresh ServerManager, so they see committed configuration only. bSilentMode is the
 * only shared state.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.Administration;
using Microsoft.Win32;

namespace WKInstalaRadarAPIWeb.Utils;

internal static class InstalaWS_API
{
    /// <summary>
    /// Only InstalaSilentMode assigns this, setting it to true. Afterwards, InstalaWS failures are
    /// logged without a message box.
    /// </summary>
    private static bool bSilentMode;

    /// <summary>
    /// The pool and the application share this name; the application's IIS path is "/" plus the
    /// name.
    /// </summary>
    private static readonly string APIPool = "RadarAPI";
    private static readonly string APIApplication = "RadarAPI";
    private static readonly string APIWebSite = "Default Web Site";
    private static readonly string APIDefaultPool = "DefaultAppPool";

    /// <summary>
    /// Validation runs before anything changes, so rejected credentials leave IIS untouched. An
    /// empty pathCertificado selects the embedded certificate.
    /// </summary>
    public static InstalaWSHelper.TipoErroValidacao InstalaSilentMode(string nomeUsuario, string senhaUsuario,
        string pathCertificado = "", string senhaCertificado = "")
    {
        bSilentMode = true;

        var tipoValidacao = InstalaWSHelper.EfetuaValidacoes(nomeUsuario, senhaUsuario, true);
        if (tipoValidacao != InstalaWSHelper.TipoErroValidacao.ERR_NENHUM)
        {
            Console.WriteLine(InstalaWSHelper.GetMensagemValidacao(tipoValidacao));
            return tipoValidacao;
        }

        InstalaWSHelper.AtivarIIS(null);

        if (!InstalaWS(nomeUsuario, senhaUsuario, !string.IsNullOrEmpty(pathCertificado),
                pathCertificado, senhaCertificado))
            return InstalaWSHelper.TipoErroValidacao.ERR_INSTALACAO_WS;

        WKRadar.GravaLog("Processo finalizado");
        return InstalaWSHelper.TipoErroValidacao.ERR_NENHUM;
    }

    /// <summary>
    /// The site is checked before the application because APIApplicationEstaInstalada indexes the
    /// site by name. The registry flag is cleared even when nothing was removed.
    /// </summary>
    public static void DesinstalaWS()
    {
        if (APIWebSiteEstaInstalado() && APIApplicationEstaInstalada())
        {
            var serverManager = new ServerManager();
            var site = serverManager.Sites[APIWebSite];

            site.Applications.Remove(site.Applications["/" + APIApplication]);
            serverManager.ApplicationPools.Remove(serverManager.ApplicationPools[APIPool]);
            serverManager.CommitChanges();
        }

        InstalaWSHelper.ModificaChaveRegistry(false);
    }

    /// <summary>
    /// Each step is skipped if its result already exists, so a rerun only fills gaps. A new pool
    /// stays pending on serverManager until the next CommitChanges, whether that belongs to the
    /// site, binding or application step. Any exception returns false before the registry flag is
    /// set.
    /// </summary>
    public static bool InstalaWS(string sName, string sPassword, bool certProprio, string pathCertificado,
        string senhaCertificado)
    {
        try
        {
            var serverManager = new ServerManager();

            if (!APIPoolEstaInstalada())
            {
                var applicationPool = serverManager.ApplicationPools.Add(APIPool);
                applicationPool.ManagedRuntimeVersion = "v4.0";
                applicationPool.Enable32BitAppOnWin64 = false;
                applicationPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                applicationPool.ProcessModel.IdentityType = ProcessModelIdentityType.SpecificUser;
                applicationPool.ProcessModel.UserName = sName;
                applicationPool.ProcessModel.Password = sPassword;
                WKRadar.GravaLog("Criando AppPool no IIS");
            }
            else
            {
                WKRadar.GravaLog("AppPool já existe no IIS");
            }

            if (!serverManager.Sites.Any(y => y.Name == APIWebSite))
            {
                //O AppPool criado anteriormente não é funcional. Uma vez que este é um AppPool do .NETCore que não utiliza do IIS instalado
                if (!serverManager.ApplicationPools.Any(x => x.Name == APIDefaultPool))
                {
                    var applicationDefaultPool = serverManager.ApplicationPools.Add(APIDefaultPool);
                    applicationDefaultPool.ManagedRuntimeVersion = "v4.0";
                    applicationDefaultPool.Enable32BitAppOnWin64 = true;
                    applicationDefaultPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                    applicationDefaultPool.ProcessModel.IdentityType = ProcessModelIdentityType.SpecificUser;
                    applicationDefaultPool.ProcessModel.UserName = sName;
                    applicationDefaultPool.ProcessModel.Password = sPassword;
                }

                // A new site serves the default inetpub folder over HTTP on port 80. Its
                // applications default to DefaultAppPool, and its virtual directories connect with
                // the given account.
                var webSiteDefault = serverManager.Sites.Add(APIWebSite, "%SystemDrive%\\inetpub\\wwwroot", 80);
                webSiteDefault.ApplicationDefaults.ApplicationPoolName = APIDefaultPool;
                webSiteDefault.VirtualDirectoryDefaults.UserName = sName;
                webSiteDefault.VirtualDirectoryDefaults.Password = sPassword;
                serverManager.CommitChanges();
                // A fresh ServerManager re-reads the committed configuration so the new site can
                // be looked up and changed again.
                serverManager = new ServerManager();
            }

            var webSite = serverManager.Sites[APIWebSite];

            if (!InstalaWSHelper.ProtocoloHTTPSHabilitado(webSite))
            {
                X509Certificate2 certificado = null;
                if (!certProprio)
                {
                    var certPath =
                        WKRadar.GetEmbebedResourceTempFile("WK_API.pfx");
                    // MachineKeySet with PersistKeySet keeps the private key in the machine key
                    // store after this object is gone, so IIS can use it for TLS.
                    certificado = new X509Certificate2(certPath, "<CERTIFICATE_PASSWORD>", X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable |
                               X509KeyStorageFlags.PersistKeySet);
                    System.IO.File.Delete(certPath);
                }
                else
                {
                    certificado = new X509Certificate2(pathCertificado, senhaCertificado, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable |
                               X509KeyStorageFlags.PersistKeySet);
                }

                // OpenExistingOnly makes Open fail rather than create the LocalMachine My store.
                var storeDefaultWebSite = new X509Store(StoreName.My, StoreLocation.LocalMachine);
                storeDefaultWebSite.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
                storeDefaultWebSite.Add(certificado);

                // "*:443:" binds every address on port 443 with no host name. IIS locates the
                // certificate by its hash in the store named My.
                webSite.Bindings.Add("*:443:", certificado.GetCertHash(), storeDefaultWebSite.Name);
                serverManager.CommitChanges();
                storeDefaultWebSite.Close();
                serverManager = new ServerManager();
            }

            if (!APIApplicationEstaInstalada())
            {
                webSite = serverManager.Sites[APIWebSite];
                //O Driver do Working Directory deve ter uma pasta com o mesmo nome da applicação instalar
                //Ex: Driver C:\ e uma pasta C:\RadarAPI
                var pathProjetoWeb = System.IO.Path.Combine(WKRadar.GetEmpresarialDirectory(true), "RadarAPI");
                // The literal "/RadarAPI" matches the "/" + APIApplication test used by the
                // presence checks.
                var newAPIApp = webSite.Applications.Add("/RadarAPI", pathProjetoWeb);
                newAPIApp.ApplicationPoolName = APIPool;
                serverManager.CommitChanges();

                WKRadar.GravaLog("Criando WebSite no IIS");
            }
            else
            {
                WKRadar.GravaLog("WebSite já existe no IIS");
            }

            InstalaWSHelper.ModificaChaveRegistry(true);
        }
        catch (Exception e)
        {
            // A CryptographicException, as a wrong pfx password raises on load, is shown as an
            // invalid-password message; other errors show their own text.
            if (!bSilentMode)
                MessageBox.Show(e is CryptographicException ? "Senha do certificado inválida." : e.Message);
            WKRadar.GravaLog(e.Message);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Each check short-circuits in order. The site is checked before the application, whose check
    /// indexes the site by name.
    /// </summary>
    public static bool APIEstaInstalada()
    {
        if (!InstalaWSHelper.IISExecutando()) return false;
        if (!APIPoolEstaInstalada()) return false;
        if (!APIWebSiteEstaInstalado()) return false;
        if (!APIApplicationEstaInstalada()) return false;
        return true;
    }

    private static bool APIPoolEstaInstalada()
    {
        return new ServerManager().ApplicationPools.Any(x => x.Name == APIPool);
    }

    private static bool APIWebSiteEstaInstalado()
    {
        return new ServerManager().Sites.Any(x => x.Name == APIWebSite);
    }

    public static bool APIApplicationEstaInstalada()
    {
        return new ServerManager().Sites[APIWebSite].Applications.Any(x => x.Path == "/" + APIApplication);
    }

    public static string GetWSEndereco()
    {
        if (!APIEstaInstalada()) return "API não instalada.";

        var protocolo = InstalaWSHelper.ProtocoloHTTPSHabilitado(new ServerManager().Sites[APIWebSite])
            ? "https"
            : "http";
        return $"{protocolo}://{InstalaWSHelper.GetLocalIPAddress()}/RadarAPI/v1";
    }

    /// <summary>
    /// Acts only on the Default Web Site, and only when it is started. The two-second wait runs
    /// either way.
    /// </summary>
    public static void StopIIS()
    {
        if (!APIEstaInstalada()) return;

        var webSite = new ServerManager().Sites[APIWebSite];
        if (webSite is {State: ObjectState.Started}) webSite.Stop();
        Thread.Sleep(2000);
    }

    public static void StartIIS()
    {
        if (!APIEstaInstalada()) return;

        var webSite = new ServerManager().Sites[APIWebSite];
        if (webSite is {State: ObjectState.Stopped}) webSite.Start();
        Thread.Sleep(2000);
    }
}
