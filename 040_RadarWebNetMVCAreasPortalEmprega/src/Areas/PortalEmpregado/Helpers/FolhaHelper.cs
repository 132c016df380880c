using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using System.Net.Mail;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Filters;
using PdfSharp.Pdf.IO;
using PdfSharp.Snippets.Font;
using RadarWebNetMVC.Helpers;
using WK.Dados;
using WK.Radar.Folha.Objetos;

namespace RadarWebNetMVC.Areas.PortalEmpregado.Helpers
{
    /// <summary>The signed-in employee's vacation receipts: the list, the PDF and the e-mail carrying it.</summary>
    public static class FolhaHelper
    {
        static FolhaHelper()
        {
            // PDFsharp finds no system fonts off Windows: the package's own fonts are used.
            GlobalFontSettings.FontResolver = new FailsafeFontResolver();
        }

        public static List<Ferias> BuscaFerias()
        {
            var idFuncionario = ControleUsuarioHelper.GetUsuarioAcesso().IdFuncionario;
            return Repositorio.Lista<Ferias>(PortalEmpregadoHelper.EmpresaId()).Where(f => f.IdFuncionario == idFuncionario).ToList();
        }

        /// <summary>The employee's receipt with the ids; throws when he has none such.</summary>
        public static Ferias ValidateGerarFeriasPDF(uint idFerias, uint idCalculoFerias)
        {
            return BuscaFerias().FirstOrDefault(f => f.Id == idFerias && f.IdCalculo == idCalculoFerias)
                ?? throw new InvalidOperationException("Recibo de férias não encontrado.");
        }

        /// <summary>Writes the receipt as a PDF in the temporary folder and returns its path.</summary>
        public static string GerarFeriasPDF(uint idFerias, uint idCalculoFerias)
        {
            var ferias = ValidateGerarFeriasPDF(idFerias, idCalculoFerias);
            var usuario = ControleUsuarioHelper.GetUsuarioAcesso();
            var ptBR = CultureInfo.GetCultureInfo("pt-BR");
            var linhas = new[]
            {
                "Recibo de Férias",
                "Empregado: " + usuario.Nome,
                string.Format(ptBR, "Período aquisitivo: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", ferias.InicioAquisitivo, ferias.FimAquisitivo),
                string.Format(ptBR, "Período de gozo: {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", ferias.InicioGozo, ferias.FimGozo),
                string.Format(ptBR, "Pagamento: {0:dd/MM/yyyy}", ferias.DataPagamento),
                string.Format(ptBR, "Valor bruto: {0:N2}   Valor líquido: {1:N2}", ferias.ValorBruto, ferias.ValorLiquido),
            };

            var documento = new PdfDocument();
            var pagina = documento.AddPage();
            using (var grafico = XGraphics.FromPdfPage(pagina))
            {
                var fonte = new XFont("Arial", 11);
                for (int i = 0; i < linhas.Length; i++)
                    grafico.DrawString(linhas[i], fonte, XBrushes.Black, 50, 60 + i * 20);
            }
            var arquivo = Path.Combine(Path.GetTempPath(), string.Format("ReciboFerias_{0}_{1}_{2}.pdf", usuario.Empresa, idFerias, idCalculoFerias));
            // PDFsharp writes each /FlateDecode stream as a zlib header over raw deflate data, leaving off
            // the Adler-32 that ends zlib data: it is added to each stream of the saved document.
            var memoria = new MemoryStream();
            documento.Save(memoria);
            var salvo = PdfReader.Open(memoria, PdfDocumentOpenMode.Modify);
            foreach (var objeto in salvo.Internals.GetAllObjects().OfType<PdfDictionary>().Where(d => d.Stream != null && d.Elements.GetName("/Filter") == "/FlateDecode"))
                objeto.Stream.Value = objeto.Stream.Value.Concat(Adler32(Filtering.FlateDecode.Decode(objeto.Stream.Value, (FilterParms)null))).ToArray();
            salvo.Save(arquivo);
            return arquivo;
        }

        /// <summary>The Adler-32 checksum of the data, most significant byte first (RFC 1950).</summary>
        private static byte[] Adler32(byte[] dados)
        {
            uint a = 1, b = 0;
            foreach (var d in dados)
            {
                a = (a + d) % 65521;
                b = (b + a) % 65521;
            }
            return new[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a };
        }

        /// <summary>Mails the receipt's PDF by the site's mail settings; false when it could not be sent.</summary>
        public static bool EncaminharFerias(uint idFerias, uint idCalculoFerias, string para, string assunto, string mensagem)
        {
            var arquivo = GerarFeriasPDF(idFerias, idCalculoFerias);
            // Mono's SmtpClient reads no mailSettings, so the site's are applied here.
            var configuracao = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (var email = new MailMessage { From = new MailAddress(configuracao.From) })
            using (var cliente = new SmtpClient(configuracao.Network.Host, configuracao.Network.Port) { DeliveryMethod = configuracao.DeliveryMethod })
            // Mono's MailMessage leaves its attachments open: the PDF's file is released here.
            using (var anexo = new Attachment(arquivo, "application/pdf"))
            {
                cliente.PickupDirectoryLocation = Path.GetFullPath(configuracao.SpecifiedPickupDirectory.PickupDirectoryLocation ?? ".");
                email.To.Add(para);
                email.Subject = assunto;
                email.Body = mensagem;
                email.Attachments.Add(anexo);
                if (cliente.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                    Directory.CreateDirectory(cliente.PickupDirectoryLocation);
                try
                {
                    cliente.Send(email);
                }
                catch (SmtpException)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
