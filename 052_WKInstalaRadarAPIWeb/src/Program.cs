/*
 * The entry point runs headless when given arguments and starts the Form1 dialog otherwise. The
 * first argument picks stop, start, install or uninstall. For install and uninstall, the second
 * argument picks api or proxy, and the remaining arguments are passed to the silent installers by
 * position.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WKInstalaRadarAPIWeb.Utils;

namespace WKInstalaRadarAPIWeb
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Commands are compared case-insensitively. For example, "install api user pass https
            // c:\cert.pfx secret" fills positions 2 to 6 in that order.
            if (args.Length >= 1)
            {
                if (args[0].ToLower() == "stop")
                {
                    WKRadar.GravaLog("Parando serviço do IIS");
                    InstalaWS_API.StopIIS();

                    return;
                }
                else if (args[0].ToLower() == "start")
                {
                    WKRadar.GravaLog("Iniciando serviço do IIS");
                    InstalaWS_API.StartIIS();

                    return;
                }
                else
                {
                    // Before branching, this logs the first two arguments.
                    WKRadar.GravaLog("Iniciou instalação. Parâmetros: " + args[0] + " " + args[1]);
                    // An unknown command or second word matches no branch and returns with the
                    // default exit code of 0.
                    if (args[0].ToLower() == "uninstall")
                    {
                        if (args[1].ToLower() == "api")
                        {
                            WKInstalaRadarAPIWeb.Utils.InstalaWS_API.DesinstalaWS();
                            
                        }
                        else if (args[1].ToLower() == "proxy")
                        {
                            WKInstalaRadarAPIWeb.Utils.InstalaWS_Proxy.DesinstalaWS();
                            
                        }
                    }
                    else if (args[0].ToLower() == "install")
                    {

                        if (args[1].ToLower() == "api")
                        {

                            // Count() > 4 guarantees args[4] exists. When it is "https", the
                            // certificate path and password are read from positions 5 and 6.
                            // Otherwise both are passed as empty strings.
                            if (args.Count() > 4 && args[4].ToLower() == "https")
                            {
                                // The installer's result is cast to int and becomes the process
                                // exit code, so a calling script can check it.
                                Environment.ExitCode = (int)WKInstalaRadarAPIWeb.Utils.InstalaWS_API.InstalaSilentMode(args[2], args[3], pathCertificado: args[5], senhaCertificado: args[6]);
                            }
                            else
                            {
                                Environment.ExitCode = (int)WKInstalaRadarAPIWeb.Utils.InstalaWS_API.InstalaSilentMode(args[2], args[3], pathCertificado: "", senhaCertificado: "");
                            }

                        }
                        else if (args[1].ToLower() == "proxy")
                        {
                            // The three positional values from args[2] to args[4] are passed to
                            // the proxy installer in order.
                            Environment.ExitCode = (int)WKInstalaRadarAPIWeb.Utils.InstalaWS_Proxy.InstalaSilentMode(args[2], args[3], args[4]);
                        }
                    }

                    return;
                }
            }

            // Without arguments, the interactive dialog runs with visual styles enabled.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
