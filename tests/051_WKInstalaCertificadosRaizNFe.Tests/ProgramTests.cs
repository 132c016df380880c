/*
 * Builds two throwaway self-signed certificates and writes them into a fresh temp folder, one as a
 * binary DER .cer and one as a PEM .crt, next to an undecodable .cer and a .txt. It then runs the
 * installer's non-public static Main with -Silent, using that folder as the working directory.
 * Captured console output must report the bad file and end with a count of two, and each
 * certificate must then appear once in the LocalMachine Root store. The finally block restores the
 * console and working directory and removes both certificates and the folder, so the machine store
 * ends as it began.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Xunit;

namespace WKInstalaCertificadosRaizNFe.Tests
{
    // Runs as root (Mono takes root as administrator) and adds to, then removes from, the machine root store.
    public class ProgramTests
    {
        /// <summary>
        /// Returns the DER bytes of a version-3 certificate whose issuer and subject are both
        /// CN=nome, signed by the same new RSA key whose public half it carries. It is valid from a
        /// day before now to a day after, so it counts as current, and a new Guid serial keeps
        /// repeated runs from clashing.
        /// </summary>
        private static byte[] NovoCertificado(string nome)
        {
            RSA rsa = RSA.Create();
            return new Mono.Security.X509.X509CertificateBuilder(3)
            {
                SerialNumber = Guid.NewGuid().ToByteArray(), IssuerName = "CN=" + nome, SubjectName = "CN=" + nome,
                NotBefore = DateTime.Now.AddDays(-1), NotAfter = DateTime.Now.AddDays(1), SubjectPublicKey = rsa
            }.Sign(rsa);
        }

        [Fact]
        public void SilentInstalaOsCertificadosDaPastaNaRaizDaMaquina()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "certs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            // Wrapped so that RawData can be written to disk and Thumbprint used for the store
            // lookups and removal.
            var der = new X509Certificate2(NovoCertificado("Teste 051 DER"));
            var pem = new X509Certificate2(NovoCertificado("Teste 051 PEM"));
            File.WriteAllBytes(Path.Combine(pasta, "der.cer"), der.RawData);
            // PEM armour around a base64 body that InsertLineBreaks wraps at 76 characters, so the
            // text form is exercised next to the binary one.
            File.WriteAllText(Path.Combine(pasta, "pem.crt"), "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(pem.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
            // Text under a certificate extension: it must be reported by name and skipped, and the
            // run must go on.
            File.WriteAllText(Path.Combine(pasta, "ruim.cer"), "não é certificado");
            // Only two certificates are counted with four files present, so neither this nor the
            // bad file adds to the total.
            File.WriteAllText(Path.Combine(pasta, "leia.txt"), "ignorado");
            string anterior = Environment.CurrentDirectory;
            TextWriter saidaAnterior = Console.Out;
            var saida = new StringWriter();
            var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            try
            {
                Environment.CurrentDirectory = pasta;
                Console.SetOut(saida);
                // Main is non-public and static, so it is found by reflection; the string[] is
                // wrapped in an object[] so it arrives as Main's single parameter instead of being
                // spread.
                Assembly.Load("WKInstalaCertificadosRaizNFe").GetType("WKInstalaCertificadosRaizNFe.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "-Silent" } });

                // The error text is expected on the line right after the file name.
                Assert.Contains("ruim.cer" + Environment.NewLine + "Unable to decode certificate.", saida.ToString());
                // EndsWith requires the count to be the last thing written.
                Assert.EndsWith("Quantidade de certificados instalados : 2" + Environment.NewLine, saida.ToString());
                store.Open(OpenFlags.ReadOnly);
                // Single fails on zero matches and also on duplicates.
                Assert.Single(store.Certificates.Find(X509FindType.FindByThumbprint, der.Thumbprint, false));
                Assert.Single(store.Certificates.Find(X509FindType.FindByThumbprint, pem.Thumbprint, false));
            }
            finally
            {
                Console.SetOut(saidaAnterior);
                Environment.CurrentDirectory = anterior;
                // Closed first because the try may have left it open read-only; it is reopened
                // read-write so Remove can act.
                store.Close();
                store.Open(OpenFlags.ReadWrite);
                store.Remove(der);
                store.Remove(pem);
                store.Close();
                // Recursive delete, since the folder still holds the four files.
                Directory.Delete(pasta, true);
            }
        }
    }
}
