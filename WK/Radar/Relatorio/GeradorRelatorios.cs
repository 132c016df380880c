/*
 * Collects report parts in memory and renders them in one pass. Headers, column titles and rows
 * can be added in any order; GeraRelatorio then escapes every text, writes the whole HTML file and
 * returns its path, while FinalizaRelatorio discards everything instead. Rows are string arrays
 * indexed by the positions AdicionaColuna returns, and a cell whose first character is the SINA.B
 * mark prints in bold. The output path is fixed in the constructor from Pasta, the report name and
 * the file name.
 */
namespace WK.Radar.Relatorio
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Builds a report (headers, titled columns and rows of texts) and writes it as an HTML table into
    /// the reports folder (WK_RADAR_RELATORIOS or the "RadarRelatorios" setting), under a folder named
    /// after the report.
    /// </summary>
    public class GeradorRelatorios
    {
        /// <summary>Marks prefixed to a cell's text: B prints it in bold.</summary>
        public enum SINA
        {
            /// <summary>
            /// Compared with a cell's first character, so a text starting with (char) 2 prints in
            /// bold, without that mark.
            /// </summary>
            B = 2,
        }

        private readonly AbreEmpresaResult empresa;
        private readonly string nomeRelatorio;
        private readonly List<string> cabecalhos = new List<string>();
        private readonly List<string> colunas = new List<string>();
        private readonly List<string[]> linhas = new List<string[]>();

        public GeradorRelatorios(AbreEmpresaResult empresa, Modulo modulo, string funcao, string nomeRelatorio, string arquivoSaida)
        {
            this.empresa = empresa;
            this.nomeRelatorio = nomeRelatorio;
            string arquivo = string.IsNullOrEmpty(arquivoSaida) ? funcao : arquivoSaida;
            // With Pasta "C:\Rel", report "Folha", no output file and function "Resumo", the path
            // is C:\Rel\Folha\Resumo.html; a file name that already has an extension keeps it.
            Arquivo = Path.Combine(Pasta, nomeRelatorio, Path.HasExtension(arquivo) ? arquivo : arquivo + ".html");
        }

        /// <summary>
        /// Read anew on every access: the environment variable wins over the app setting, and the
        /// temporary folder's WK\Relatorios is the last fallback. Arquivo keeps the value read in
        /// the constructor.
        /// </summary>
        public static string Pasta =>
            Environment.GetEnvironmentVariable("WK_RADAR_RELATORIOS")
            ?? ConfigurationManager.AppSettings["RadarRelatorios"]
            ?? Path.Combine(Path.GetTempPath(), "WK", "Relatorios");

        public string Arquivo { get; }

        public int QuantidadeLinhas => linhas.Count;

        public void AdicionaCabecalho(string texto) => cabecalhos.Add(texto);

        /// <summary>Adds a column and returns its position.</summary>
        public int AdicionaColuna(string titulo)
        {
            colunas.Add(titulo);
            return colunas.Count - 1;
        }

        public void AdicionaLinha(string[] celulas) => linhas.Add(celulas);

        /// <summary>
        /// Replaces a cell of a row already added; both indexes must exist in that row's array, or
        /// it throws.
        /// </summary>
        public void SetCelula(int linha, int coluna, string texto) => linhas[linha][coluna] = texto;

        /// <summary>Writes the report's file and returns its path.</summary>
        public string GeraRelatorio()
        {
            var html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>").Append(Codifica(nomeRelatorio)).AppendLine("</title></head><body>");
            html.Append("<h1>").Append(Codifica(nomeRelatorio)).AppendLine("</h1>");
            if (empresa != null)
                html.Append("<p>").Append(Codifica(empresa.Empresa.ToString())).AppendLine("</p>");
            foreach (string cabecalho in cabecalhos)
                html.Append("<p>").Append(Codifica(cabecalho)).AppendLine("</p>");
            html.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
            html.Append("<tr>");
            foreach (string coluna in colunas)
                html.Append("<th>").Append(Codifica(coluna)).Append("</th>");
            html.AppendLine("</tr>");
            foreach (string[] linha in linhas)
            {
                html.Append("<tr>");
                // Each row gets exactly one cell per column: extra cells in the array are dropped,
                // and missing ones print empty.
                for (int i = 0; i < colunas.Count; i++)
                    html.Append("<td>").Append(Celula(i < linha.Length ? linha[i] : null)).Append("</td>");
                html.AppendLine("</tr>");
            }
            html.AppendLine("</table></body></html>");

            // Creates the report's folder if needed; an existing file at the same path is
            // overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(Arquivo));
            File.WriteAllText(Arquivo, html.ToString(), Encoding.UTF8);
            return Arquivo;
        }

        /// <summary>Drops a report that failed half-way: what was built and any file written.</summary>
        public void FinalizaRelatorio()
        {
            cabecalhos.Clear();
            colunas.Clear();
            linhas.Clear();
            if (File.Exists(Arquivo))
                File.Delete(Arquivo);
        }

        private static string Celula(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return string.Empty;
            // A text made of (char) 2 followed by "Total" prints as Total in bold.
            if (texto[0] == (char) SINA.B)
                return "<b>" + Codifica(texto.Substring(1)) + "</b>";
            return Codifica(texto);
        }

        private static string Codifica(string texto)
        {
            // The ampersand is replaced first, so the ampersands of the &lt; and &gt; entities
            // added next are not escaped a second time.
            return (texto ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}
