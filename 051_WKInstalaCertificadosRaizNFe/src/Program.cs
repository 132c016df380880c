/*
 * Installs every certificate found in the working directory into the local machine's trusted root
 * store, first relaunching itself elevated when the current user lacks administrator rights. Main
 * checks the role, opens the store, walks the directory's files by extension and adds each
 * certificate, then prints a tally and waits for Enter unless told to run silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.IO;
using System.Security;

namespace WKInstalaCertificadosRaizNFe
{
    class Program
    {
        /// <summary>
        /// Checks the current Windows token for the built-in Administrators role, which Main needs
        /// before it writes to the LocalMachine root store.
        /// </summary>
        private static bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Builds a chain with online revocation checks over the whole chain and a 30-second fetch
        /// limit. It prints the first chain status if there is one and returns false only when that
        /// first status is NotTimeValid, so any other chain failure still yields true.
        /// </summary>
        static private bool ValidateCert(X509Certificate2 cert)
        {

            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 30);
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;

            chain.Build(cert);

            if (chain.ChainStatus.Length > 0)
            {
                Console.WriteLine(chain.ChainStatus[0].Status);
                if (String.Compare(chain.ChainStatus[0].Status.ToString(), "NotTimeValid") == 0) {
                    return false;
                }
            }

            return true;
        }

        static void Main(string[] args)
        {
            bool doRead = false;

            try
            {
                if (!IsAdministrator())
                {
                    // Restarts this same executable through the shell with the runas verb, which
                    // asks for elevation; this instance then returns at once and skips the Enter
                    // prompt.
                    Process proc = new Process();

                    proc.StartInfo = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName);
                    proc.StartInfo.UseShellExecute = true;
                    proc.StartInfo.WorkingDirectory = Environment.CurrentDirectory;
                    proc.StartInfo.Verb = "runas";

                    proc.Start();
                    return;
                }

                int count = 0;
 
                X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadWrite | OpenFlags.MaxAllowed);

                DirectoryInfo info = new DirectoryInfo("./");

                foreach (FileInfo infoFile in info.GetFiles())
                {
                    // Errors for one file are printed and the loop moves on to the next file, so
                    // one bad file does not stop the rest.
                    try
                    {
                        // Extensions are compared case-sensitively, so a file ending in .P7B or
                        // .CER is not imported.
                        if (string.Equals(Path.GetExtension(infoFile.FullName), ".p7b"))
                        {
                            X509Certificate2Collection collection = new X509Certificate2Collection();

                            Console.WriteLine(infoFile.FullName);

                            collection.Import(infoFile.FullName);
                            store.AddRange(collection);

                            // count tallies files, not certificates: a .p7b holding three
                            // certificates still adds 1.
                            count++;
                        }
                        else if (string.Equals(Path.GetExtension(infoFile.FullName), ".cer"))
                        {
                            Console.WriteLine(infoFile.FullName);

                            store.Add(new X509Certificate2(X509Certificate.CreateFromCertFile(infoFile.FullName)));

                            count++;
                        }
                        else if (string.Equals(Path.GetExtension(infoFile.FullName), ".crt"))
                        {
                            Console.WriteLine(infoFile.FullName);

                            store.Add(new X509Certificate2(X509Certificate.CreateFromCertFile(infoFile.FullName)));

                            count++;
                        }
                    }catch(Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }

                Console.Write("Quantidade de certificados instalados : ");
                Console.WriteLine(count);

                store.Close();

            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
                Console.Write(String.Format("{0}\n{1}", exc.Message, exc.StackTrace));
            }

            // Pausing is the default; only an exact, case-sensitive first argument of -Silent
            // turns it off.
            doRead = true;

            //Count the number of elements in the array.
            if (args.Count() > 0)
                if (args[0] == "-Silent")
                    doRead = false;

            if (doRead)
            {
                Console.Write("tecle Enter...");
                Console.Read();
            }
        }
    }
}
