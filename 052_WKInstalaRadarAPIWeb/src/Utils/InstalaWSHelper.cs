/*
 * Shared installer helpers: they check the account name and password, switch on IIS Windows
 * features through DISM, install the ASP.NET Core 5 hosting bundle and the x64 C++ runtime from
 * embedded installers when registry probes miss them, and provide small IIS, network, shortcut and
 * registry utilities. The API and proxy installers call them in sequence: validation, then
 * AtivarIIS over GetIISFeatures, then the runtime installs, and finally the binding checks,
 * address building and the registry flag. The class has no fields, so nothing is shared between
 * calls. Logging, process runs and resource extraction all go through WKRadar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using IWshRuntimeLibrary;
using ServiceController = WindowsServices.ServiceController;

namespace WKInstalaRadarAPIWeb.Utils;

public class InstalaWSHelper
{
    /// <summary>
    /// Outcome codes for validation and installation. Callers compare against ERR_NENHUM to detect
    /// success.
    /// </summary>
    public enum TipoErroValidacao
    {
        ERR_NENHUM,
        ERR_INSTALACAO_WS,
        ERR_VALIDACAO_NOME_USUARIO,
        ERR_VALIDACAO_LOGIN
    }

    /// <summary>
    /// ERR_NENHUM, and any value not listed, falls to the default arm and yields an empty string.
    /// </summary>
    public static string GetMensagemValidacao(TipoErroValidacao tipoErro)
    {
        return tipoErro switch
        {
            TipoErroValidacao.ERR_INSTALACAO_WS => "Erro durante a instalação da API no IIS.",
            TipoErroValidacao.ERR_VALIDACAO_NOME_USUARIO => "O nome de usuário deve ser " +
                                                            WKRadar.NOME_USUARIO + ".",
            TipoErroValidacao.ERR_VALIDACAO_LOGIN => "Usuário ou Senha inválida.",
            _ => ""
        };
    }

    /// <summary>
    /// The name is checked before the password, so a wrong name is reported even when the password
    /// is also wrong. An empty or null password fails without calling ValidateUsernamePassword.
    /// When exigirWKRadar is false, only the credential check runs.
    /// </summary>
    public static TipoErroValidacao EfetuaValidacoes(string nomeUsuario, string senhaUsuario, bool exigirWKRadar)
    {
        WKRadar.GravaLog("Validando usuário/senha...");

        // This strips a domain prefix for the name comparison only: "DOM\radar" gives "radar".
        // With no backslash, IndexOf returns -1 and Substring(0) keeps the whole string. The full
        // name still goes to ValidateUsernamePassword.
        var name = nomeUsuario.Substring(nomeUsuario.IndexOf('\\') + 1);

        if (exigirWKRadar && !string.Equals(name, WKRadar.NOME_USUARIO, StringComparison.OrdinalIgnoreCase))
            return TipoErroValidacao.ERR_VALIDACAO_NOME_USUARIO;

        if (string.IsNullOrEmpty(senhaUsuario) || !WKRadar.ValidateUsernamePassword(nomeUsuario, senhaUsuario))
            return TipoErroValidacao.ERR_VALIDACAO_LOGIN;

        WKRadar.GravaLog("Validando usuário/senha...OK");
        return TipoErroValidacao.ERR_NENHUM;
    }

    public static void AtivarIIS(RichTextBox txtMessage = null)
    {
        WKRadar.GravaLog("Ativando IIS...");

        List<string> Features = GetIISFeatures();

        foreach (string Item in Features)
        {
            if (txtMessage != null)
                txtMessage.AppendText("Verificando componente: $" + Item + "\n");
            else
                WKRadar.GravaLog("Verificando componente: $" + Item);

            // /English forces English output on any system language, which is what lets the
            // literal "State : Disabled" match. Any other state, enabled included, leaves the
            // feature as it is.
            var strOut = WKRadar.Run("Dism...", "Dism",
                "/Online /English /NoRestart /Get-Featureinfo /FeatureName:" + Item, false);
            if (strOut.Contains("State : Disabled"))
            {
                // /NoRestart keeps DISM from rebooting mid-loop. The enable output is discarded
                // and the loop moves on.
                WKRadar.Run("Dism...", "Dism", "/Online /English /NoRestart /Enable-Feature /FeatureName:" + Item, false);

                WKRadar.GravaLog("Ativando componente: $" + Item);
            }
        }

        Thread.Sleep(2000);
        WKRadar.GravaLog("IIS Ativado");
    }

    /// <summary>
    /// Returns true whenever an install was attempted, even if one of the two caught process
    /// exceptions occurred. Returns false when the bundle is already registered. Any other
    /// exception reaches the caller.
    /// </summary>
    public static bool InstalaNetCore5()
    {
        if (!IsCoreNet5Installed())
        {
            WKRadar.GravaLog("Instalando .NET5...");

            try
            {
                var installerExePath = WKRadar.GetEmbebedResourceTempFile("dotnet-hosting-5.0.11-win.exe");
                WKRadar.GravaLog("Caminho do instalador: " + installerExePath);

                var strOut = WKRadar.Run("", installerExePath, "/install /quiet", false);
                WKRadar.GravaLog(strOut);

                File.Delete(installerExePath);
                
                WKRadar.GravaLog("Instalando .NET5...OK");

                // Restarts IIS so its worker processes load the newly installed hosting module.
                WKRadar.Run("", "iisreset.exe", "", false);
            }
            catch (WKRadar.ProcessRunException e)
            {
                WKRadar.GravaLog(string.Format(
                    "Exceção ProcessRunException. Mensagem: {0} Descrição: {1} Output: {2} Error: {3} ExitCode: {4}",
                    e.Message, e.Description, e.MsgOutput, e.MsgError, e.ExitCode));
            }
            catch (WKRadar.ProcessTimeoutException e)
            {
                WKRadar.GravaLog("Exceção ProcessTimeoutException. Mensagem: " + e.Message + " Descrição: " +
                                e.Description);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Follows the same extract, silent run and delete sequence as InstalaNetCore5, but with no
    /// catch, so errors reach the caller.
    /// </summary>
    public static void InstalaRedistCPlusPlus()
    {
        if (!IsRedistInstalled())
        {
            WKRadar.GravaLog("Instalando C++ Redist...");

            var installerExePath = WKRadar.GetEmbebedResourceTempFile("VC_redist.x64.exe");
            WKRadar.Run("", installerExePath, "/install /quiet /norestart", false);

            File.Delete(installerExePath);

            WKRadar.GravaLog("Instalando C++ Redist...OK");
        }
    }

    /// <summary>
    /// Returns the first IPv4 address in resolver order, or "" when the host has none. Callers put
    /// it straight into service URLs.
    /// </summary>
    public static string GetLocalIPAddress()
    {
        foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
            if (ip.AddressFamily == AddressFamily.InterNetwork)
                return ip.ToString();

        return "";
    }

    /// <summary>
    /// True if any binding's protocol equals "https"; the comparison is case-sensitive.
    /// </summary>
    public static bool ProtocoloHTTPSHabilitado(Site webSite)
    {
        return webSite.Bindings.Any(x => x.Protocol == "https");
    }

    /// <summary>
    /// Order matters because AtivarIIS handles the names in list order. The list holds 24 common
    /// IIS features, then an OS-dependent ASP.NET/WAS set, then 4 management tools: 36 names on
    /// version 6.1 and 35 elsewhere.
    /// </summary>
    public static List<string> GetIISFeatures()
    {
        var Features = new List<string>();

        Features.AddRange(new List<string>
        {
            "IIS-WebServerRole",
            "IIS-WebServer",
            "IIS-CommonHttpFeatures",
            "IIS-StaticContent",
            "IIS-DefaultDocument",
            "IIS-DirectoryBrowsing",
            "IIS-HttpErrors",
            "IIS-HttpRedirect",
            "IIS-Security",
            "IIS-BasicAuthentication",
            "IIS-WindowsAuthentication",
            "IIS-RequestFiltering",
            "IIS-Performance",
            "IIS-HttpCompressionStatic",
            "IIS-HttpCompressionDynamic",
            "IIS-HealthAndDiagnostics",
            "IIS-HttpLogging",
            "IIS-LoggingLibraries",
            "IIS-RequestMonitor",
            "IIS-HttpTracing",
            "IIS-CustomLogging",
            "IIS-ApplicationDevelopment",
            "IIS-ISAPIExtensions",
            "IIS-ISAPIFilter"
        });

        // Version 6.1 (Windows 7 / Server 2008 R2) uses the older ASP.NET, NetFx3 and WCF
        // activation names. Every other version gets the 4.5 names.
        if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor == 1)
            Features.AddRange(new List<string>
            {
                "IIS-NetFxExtensibility",
                "IIS-ASPNET",
                "NetFx3",
                "WAS-WindowsActivationService",
                "WAS-ProcessModel",
                "WAS-NetFxEnvironment",
                "WAS-ConfigurationAPI",
                "WCF-HTTP-Activation"
            });
        else
            Features.AddRange(new List<string>
            {
                "NetFx4Extended-ASPNET45",
                "IIS-NetFxExtensibility45",
                "IIS-ASPNET45",
                "WAS-WindowsActivationService",
                "WAS-ProcessModel",
                "WAS-ConfigurationAPI",
                "WCF-HTTP-Activation45"
            });

        Features.AddRange(new List<string>
        {
            "IIS-WebServerManagementTools",
            "IIS-ManagementConsole",
            "IIS-ManagementScriptingTools",
            "IIS-ManagementService"
        });
        return Features;
    }
    
    public static bool IsCoreNet5Installed()
    {
        var key = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\Microsoft\Updates\.NET\");
        if (key == null) return false;
        var SubKeyNames = key.GetSubKeyNames();
        // Presence is judged by a subkey whose name contains both "Windows Server Hosting"
        // and ".NET 5.".
        return SubKeyNames.Any(x => x.Contains("Windows Server Hosting") && x.Contains(".NET 5."));
    }

    /// <summary>
    /// !(Bld &lt; 29913) means Bld &gt;= 29913, so build 29913 passes and 29912 triggers an
    /// install. A missing key counts as not installed.
    /// </summary>
    private static bool IsRedistInstalled()
    {
        //Build mínimo do Redist instalado
        const int BuildMinimoRedist = 29913;

        var key = Registry.LocalMachine.OpenSubKey(
            @"Software\WOW6432Node\Microsoft\VisualStudio\14.0\VC\Runtimes\x64");
        return key != null && !((int)key.GetValue("Bld") < BuildMinimoRedist);
    }

    /// <summary>
    /// Only the presence of a service named w3svc is tested, compared case-insensitively; its state
    /// is not examined.
    /// </summary>
    public static bool IISExecutando()
    {
        return ServiceController.GetServices()
            .Any(s => s.ServiceName.Equals("w3svc", StringComparison.InvariantCultureIgnoreCase));
    }

    /// <summary>
    /// The shortcut is rewritten on every call. application.config is written only when absent, so
    /// hand edits survive reruns.
    /// </summary>
    public static void AdicionaAtalhoDesktop()
    {
        var shell = new WshShell();
        string shortcutAddress = Path.Combine((string)shell.SpecialFolders.Item("Desktop"), "WK Radar.lnk");
        var shortcut = (IWshShortcut)shell.CreateShortcut(shortcutAddress);

        //Shortcut na area de trabalho, copia os paths para o executavel e a pasta configurada na instalacao
        shortcut.TargetPath = Path.Combine(WKRadar.GetEmpresarialDirectory(false), "WKRadarBeta.exe");
        shortcut.WorkingDirectory = WKRadar.GetEmpresarialDirectory(false);
        shortcut.Save();

        var configPath = System.IO.Path.Combine(WKRadar.GetEmpresarialDirectory(false), "application.config");
        if (File.Exists(configPath)) return;

        //Cria um arquivo de config que podera ser modificado para utilizar de configs diferentes
        //como por exemplo diferentes valores de máquina, ou outra pasta com dados embarcados
        string[] lib =
        {
            "REACT_APP_SERVICE=" + InstalaWS_API.GetWSEndereco(),
            "RADAR_FOLDER=" + WKRadar.GetEmpresarialDirectory(false)
        };
        // The two KEY=VALUE lines are joined with "\n", and WriteLine adds a final line break. If
        // the API is not installed, REACT_APP_SERVICE receives the "API não instalada." text
        // instead of a URL.
        using (var fs = File.Create(configPath))
        using (var sw = new StreamWriter(fs))
        {
            sw.WriteLine(String.Join("\n", lib));
        }
    }

    /// <summary>
    /// CreateSubKey creates the key even when clearing the flag. DeleteValue with false ignores a
    /// missing value, so clearing can be repeated. The int 1 is stored as a DWORD.
    /// </summary>
    public static void ModificaChaveRegistry(bool inserirChave)
    {
        const string chavePath = @"SOFTWARE\WOW6432Node\WK Sistemas";
        const string chaveValue = "UtilizandoNovaHome";

        using var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
        using var key = baseKey.CreateSubKey(chavePath);

        if (key == null) return;
        
        if (inserirChave)
            key.SetValue(chaveValue, 1);
        else
            key.DeleteValue(chaveValue, false);
    }
}
