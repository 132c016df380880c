/*
 * Drives the Radar API web installer end to end on Mono, with no real IIS present. The static
 * constructor points Mono's registry at a temp folder and puts a stubs/Windows folder first on
 * PATH. Each test gets its own folder, which serves as the current directory, the IIS
 * configuration folder (applicationHost.config is read from its iis subfolder), the desktop, and
 * the home of a new PFX made with openssl. Tests call the program's Main by reflection with
 * command-line arguments, or click Form1's controls. They then read results back through
 * ServerManager, the LocalMachine My store, the registry and the files in the folder. Dispose
 * removes the installed certificate and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using WK.Testes;
using WKInstalaRadarAPIWeb;
using WKInstalaRadarAPIWeb.Utils;
using Xunit;

namespace WKInstalaRadarAPIWeb.Tests
{
    public class InstalacaoTests : IDisposable
    {
        private const string Site = "Default Web Site";
        /// <summary>
        /// Static, so one root is shared by every test in the process; it holds the registry folder
        /// and each test's own subfolder.
        /// </summary>
        private static readonly string Raiz = Path.Combine(Path.GetTempPath(), "wk-iis-" + Guid.NewGuid().ToString("N"));
        private readonly Ambiente ambiente = new Ambiente();
        /// <summary>
        /// A new subfolder per test instance, so tests never see each other's IIS configuration,
        /// desktop or certificates.
        /// </summary>
        private readonly string pasta = Path.Combine(Raiz, Guid.NewGuid().ToString("N"));
        private readonly string pfx;

        static InstalacaoTests()
        {
            // Mono reads the machine registry's folder once per process.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Raiz, "registro"));
            // Walks up from the test assembly's folder, one parent at a time, until a directory
            // containing stubs/Windows is found.
            var stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs", "Windows")))
                stubs = Path.GetDirectoryName(stubs);
            // Joined with ':' as on Unix; the stubs come first, so they are found before any
            // command of the same name elsewhere on PATH.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs", "Windows") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // On Mono the LocalMachine My store exists once opened without OpenExistingOnly.
            new X509Store(StoreName.My, StoreLocation.LocalMachine).Open(OpenFlags.ReadWrite);
        }

        public InstalacaoTests()
        {
            Directory.CreateDirectory(pasta);
            // Relative paths land here, such as the openssl outputs and LogInstalacaoWS.txt.
            Environment.CurrentDirectory = pasta;
            Environment.SetEnvironmentVariable("WK_IIS_PASTA", Path.Combine(pasta, "iis"));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(pasta, "Desktop"));
            // Wipes SOFTWARE so values such as the UtilizandoNovaHome flag cannot carry over from
            // an earlier test; false means no error when the key is absent.
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
            pfx = Path.Combine(pasta, "radar.pfx");
            // A self-signed certificate for CN=radar-teste with an unencrypted key (-nodes),
            // written as chave.pem and cert.pem into the test folder, which is the process's
            // working directory.
            Openssl("req -x509 -newkey rsa:2048 -nodes -keyout chave.pem -out cert.pem -days 30 -subj /CN=radar-teste");
            // Packs the key and certificate into radar.pfx under the test password, pinning
            // SHA1/3DES encryption and a SHA1 MAC instead of the tool's defaults.
            Openssl("pkcs12 -export -in cert.pem -inkey chave.pem -out radar.pfx -passout pass:segredo -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
        }

        public void Dispose()
        {
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            // The PFX is loaded again to get the same certificate the install added, and that
            // certificate is what Remove matches.
            store.Remove(new X509Certificate2(pfx, "segredo"));
            store.Close();
            ambiente.Dispose();
            // Leaves the test folder before deleting it.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(pasta, true);
        }

        private void Openssl(string argumentos)
        {
            // Only stderr is redirected, and it is drained before WaitForExit, so openssl cannot
            // stall on a full pipe.
            var processo = Process.Start(new ProcessStartInfo("openssl", argumentos) { WorkingDirectory = pasta, UseShellExecute = false, RedirectStandardError = true });
            processo.StandardError.ReadToEnd();
            processo.WaitForExit();
        }

        /// <summary>As the program starts with those arguments; the exit code.</summary>
        private static int Main(params string[] args)
        {
            // ExitCode is process-wide and keeps the last value set. It is reset so that a run
            // which never sets it reads as 0, and the result is taken from it rather than from
            // Invoke.
            Environment.ExitCode = 0;
            typeof(Form1).Assembly.GetType("WKInstalaRadarAPIWeb.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
            return Environment.ExitCode;
        }

        /// <summary>
        /// Looks up InstalaWS_API by name in Form1's assembly and calls its static, parameterless
        /// GetWSEndereco.
        /// </summary>
        private static string EnderecoAPI() => (string) typeof(Form1).Assembly.GetType("WKInstalaRadarAPIWeb.Utils.InstalaWS_API")
            .GetMethod("GetWSEndereco").Invoke(null, null);

        /// <summary>
        /// Argument order: action, target, user, password, protocol, PFX path, PFX password.
        /// </summary>
        private int InstalaApi() => Main("install", "api", "WKRADAR", "senha", "https", pfx, "segredo");

        private string Configuracao => File.ReadAllText(Path.Combine(pasta, "iis", "applicationHost.config"));

        /// <summary>
        /// Null when the key or the value is missing; the tests expect 1 after an install and null
        /// after an uninstall.
        /// </summary>
        private static object Flag => Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\WK Sistemas")?.GetValue("UtilizandoNovaHome");

        [Fact]
        public void InstalaApiComCertificado()
        {
            Assert.Equal(0, InstalaApi());

            var servidor = new ServerManager();
            Assert.Equal("WKRADAR", servidor.ApplicationPools["RadarAPI"].ProcessModel.UserName);
            var site = servidor.Sites[Site];
            var cert = new X509Certificate2(pfx, "segredo");
            // No host name is given on either binding: http on 80 and https on 443.
            Assert.Equal("*:80:", site.Bindings.Single(b => b.Protocol == "http").BindingInformation);
            var https = site.Bindings.Single(b => b.Protocol == "https");
            Assert.Equal("*:443:", https.BindingInformation);
            // The https binding must carry the hash of the certificate from the PFX.
            Assert.Equal(cert.GetCertHash(), https.CertificateHash);
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            Assert.Contains(store.Certificates.Cast<X509Certificate2>(), c => c.Thumbprint == cert.Thumbprint);
            Assert.Equal("RadarAPI", site.Applications["/RadarAPI"].ApplicationPoolName);
            Assert.Equal(1, Flag);
            Assert.Contains("Processo finalizado", File.ReadAllText(Path.Combine(pasta, "LogInstalacaoWS.txt")));

            // A second install adds nothing.
            var antes = Configuracao;
            // Installing again must succeed and leave applicationHost.config byte for byte the
            // same.
            Assert.Equal(0, InstalaApi());
            Assert.Equal(antes, Configuracao);
        }

        [Fact]
        public void InstalaProxyParaEIniciaEDesinstala()
        {
            InstalaApi();
            var proxy = Directory.CreateDirectory(Path.Combine(pasta, "proxy")).FullName;

            // For the proxy, the last argument is the folder that becomes the application's
            // physicalPath.
            Assert.Equal(0, Main("install", "proxy", "WKRADAR", "senha", proxy));
            var app = new ServerManager().Sites[Site].Applications["/RadarProxy"];
            Assert.Equal("RadarProxy", app.ApplicationPoolName);
            Assert.Contains("physicalPath=\"" + proxy + "\"", Configuracao);

            // Exit codes of stop and start are not checked; only the site state that follows them
            // is.
            Main("stop");
            Assert.Equal(ObjectState.Stopped, new ServerManager().Sites[Site].State);
            Main("start");
            Assert.Equal(ObjectState.Started, new ServerManager().Sites[Site].State);

            Assert.Equal(0, Main("uninstall", "proxy"));
            Assert.Equal(0, Main("uninstall", "api"));
            var servidor = new ServerManager();
            // After both uninstalls, only the root application and DefaultAppPool remain, and the
            // flag is gone too.
            Assert.Equal(new[] { "/" }, servidor.Sites[Site].Applications.Select(a => a.Path));
            Assert.Equal(new[] { "DefaultAppPool" }, servidor.ApplicationPools.Select(p => p.Name));
            Assert.Null(Flag);
        }

        [Fact]
        public void JanelaInstalaDesinstalaEGravaAtalho()
        {
            var form = new Form1();
            form.Show();
            // Reads a private field of the form by name.
            T Campo<T>(string nome) => Ambiente.Campo<T>(form, nome);
            Assert.Equal("API não instalada.", Campo<LinkLabel>("linkWS").Text);
            Campo<TextBox>("TextBoxSenha").Text = "senha";

            // The certificate is typed in after the file dialog is cancelled.
            ambiente.Ao<Form>(f => f.DialogResult = DialogResult.Cancel);
            // Ticking the own-certificate box opens the file dialog, which Ambiente cancels, so
            // the path and password are typed in afterwards.
            Campo<CheckBox>("chkCertificadoProprio").Checked = true;
            Campo<TextBox>("txtCertificado").Text = pfx;
            Campo<TextBox>("txtSenhaCertificado").Text = "segredo";
            Campo<Button>("InstallWSOnIIS").PerformClick();
            // With a certificate the link shows https and a numeric host.
            Assert.Matches("^https://[0-9.]*/RadarAPI/v1$", Campo<LinkLabel>("linkWS").Text);
            Assert.True(Campo<CheckBox>("checkBoxWSInstalado").Checked);

            Campo<Button>("button1").PerformClick();
            // The text after uninstalling differs from the one shown before the first install.
            Assert.Equal("WS não instalado.", Campo<LinkLabel>("linkWS").Text);
            Assert.Null(new ServerManager().Sites[Site].Applications["/RadarAPI"]);

            Campo<TextBox>("txtProxyFolder").Text = pasta;
            Campo<Button>("btnInstalarProxy").PerformClick();
            Assert.Matches("^https://[0-9.]*/RadarProxy/v1$", Campo<LinkLabel>("linkProxy").Text);

            // The shortcut points at the install folder; an existing application.config is kept.
            var radar = Directory.CreateDirectory(Path.Combine(pasta, "radar")).FullName;
            // The shortcut's target folder is read from this registry value.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\WOW6432Node\WK Sistemas\Radar Empresarial").SetValue("Path", radar);
            Campo<Button>("btnAdicionarAtalho").PerformClick();
            // The shortcut file is read as plain lines; WorkingDirectory keeps a trailing slash.
            Assert.Equal(new[] { "TargetPath=" + Path.Combine(radar, "WKRadarBeta.exe"), "WorkingDirectory=" + radar + "/" },
                File.ReadAllLines(Path.Combine(pasta, "Desktop", "WK Radar.lnk")));
            var config = Path.Combine(radar, "application.config");
            // REACT_APP_SERVICE takes the current API address, which is "API não instalada." here
            // because the API was uninstalled above.
            Assert.Equal("REACT_APP_SERVICE=API não instalada.\nRADAR_FOLDER=" + radar + "/\n", File.ReadAllText(config));
            File.WriteAllText(config, "editado");
            // A second click must keep the edited application.config.
            Campo<Button>("btnAdicionarAtalho").PerformClick();
            Assert.Equal("editado", File.ReadAllText(config));
            form.Dispose();
        }

        [Fact]
        public void EnganosSaoRecusados()
        {
            // Exit code 2 for a user other than WKRADAR and 3 for an empty password; in both cases
            // no IIS configuration is written.
            Assert.Equal(2, Main("install", "api", "outro", "senha"));
            Assert.Equal(3, Main("install", "api", "WKRADAR", ""));
            Assert.False(File.Exists(Path.Combine(pasta, "iis", "applicationHost.config")));

            var form = new Form1();
            form.Show();
            Ambiente.Campo<TextBox>(form, "TextBoxUsuario").Text = "outro";
            Ambiente.Campo<TextBox>(form, "TextBoxSenha").Text = "senha";
            Ambiente.Campo<Button>(form, "InstallWSOnIIS").PerformClick();
            // In the window the same name check shows a message instead of setting an exit code.
            Assert.Equal(new[] { "O nome de usuário deve ser WKRADAR." }, ambiente.Mensagens);
            form.Dispose();
        }

        [Fact]
        public void NomeIgnoraCaixaEDominio()
        {
            // The domain prefix and letter case are ignored; passing false as the third argument
            // skips the name check.
            Assert.Equal(InstalaWSHelper.TipoErroValidacao.ERR_NENHUM, InstalaWSHelper.EfetuaValidacoes(@"MAQUINA\wkradar", "x", true));
            Assert.Equal(InstalaWSHelper.TipoErroValidacao.ERR_VALIDACAO_NOME_USUARIO, InstalaWSHelper.EfetuaValidacoes("outro", "x", true));
            Assert.Equal(InstalaWSHelper.TipoErroValidacao.ERR_NENHUM, InstalaWSHelper.EfetuaValidacoes("outro", "x", false));
        }

        [Fact]
        public void EnderecoSoComPoolSiteEAplicacao()
        {
            Directory.CreateDirectory(Path.Combine(pasta, "iis"));
            File.WriteAllText(Path.Combine(pasta, "iis", "features.txt"), "IIS-WebServerRole\n");
            var servidor = new ServerManager();
            servidor.ApplicationPools.Add("RadarAPI");
            servidor.CommitChanges();
            Assert.Equal("API não instalada.", EnderecoAPI());
            var site = servidor.Sites.Add(Site, "wwwroot", 80);
            servidor.CommitChanges();
            Assert.Equal("API não instalada.", EnderecoAPI());
            site.Applications.Add("/RadarAPI", "RadarAPI");
            servidor.CommitChanges();
            // Plain http, because this site has only the port 80 binding.
            Assert.Matches("^http://[0-9.]*/RadarAPI/v1$", EnderecoAPI());
        }
    }
}
