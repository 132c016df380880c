namespace WK.Windows.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Prints what a grid lists: the title, then the headers of the columns shown and the rows' texts
    /// as the grid shows them, page after page (columns narrowed to the page where wider).
    /// </summary>
    public class ImpressaoGrid : PrintDocument
    {
        private readonly Font fonte;
        private readonly Font negrito;
        private readonly float[] larguras;
        private readonly StringFormat[] formatos;
        private readonly bool paisagem;
        private int proxima;

        public ImpressaoGrid(string titulo, DataGridView grid)
        {
            Titulo = DocumentName = titulo;
            fonte = grid.Font;
            negrito = new Font(fonte, FontStyle.Bold);
            var colunas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            Cabecalho = colunas.Select(c => c.HeaderText).ToArray();
            larguras = colunas.Select(c => (float) c.Width).ToArray();
            // Columns wider than an upright A4 page (hundredths of an inch, as pixels nearly are) go across the sheet.
            DefaultPageSettings.Landscape = paisagem = larguras.Sum() > 627;
            formatos = colunas.Select(c => new StringFormat(StringFormatFlags.LineLimit) { Trimming = StringTrimming.EllipsisCharacter, Alignment = Alinhamento(c.DefaultCellStyle.Alignment) }).ToArray();
            Linhas = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => colunas.Select(c => Texto(r.Cells[c.Index])).ToArray()).ToList();
        }

        public string Titulo { get; }

        public string[] Cabecalho { get; }

        /// <summary>The rows' texts, column by column.</summary>
        public List<string[]> Linhas { get; }

        /// <summary>The rows each page printed, page by page.</summary>
        public List<List<string[]>> Paginas { get; } = new List<List<string[]>>();

        /// <summary>Shows the preview of the grid's rows under the title, from which the user prints them.</summary>
        public static void Visualiza(IWin32Window dono, string titulo, DataGridView grid)
        {
            using (var documento = new ImpressaoGrid(titulo, grid))
            using (var dialogo = new PrintPreviewDialog { Document = documento, Text = titulo, ClientSize = new Size(800, 600) })
            {
                // Mono prints, and previews, only for a valid (CUPS) printer: without one the pages are
                // drawn here, as a printer's would be, and handed to the preview's control.
                if (!documento.PrinterSettings.IsValid)
                    typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(dialogo.PrintPreviewControl, documento.DesenhaPaginas());
                dialogo.ShowDialog(dono);
            }
        }

        /// <summary>Draws the pages on A4 sheets (across them for a wide list), in hundredths of an inch with one-inch margins.</summary>
        private PreviewPageInfo[] DesenhaPaginas()
        {
            var folha = paisagem ? new Size(1169, 827) : new Size(827, 1169);
            var paginas = new List<PreviewPageInfo>();
            OnBeginPrint(new PrintEventArgs());
            PrintPageEventArgs e;
            do
            {
                var imagem = new Bitmap(folha.Width, folha.Height);
                imagem.SetResolution(100, 100);
                using (var graphics = Graphics.FromImage(imagem))
                {
                    graphics.Clear(Color.White);
                    e = new PrintPageEventArgs(graphics, new Rectangle(100, 100, folha.Width - 200, folha.Height - 200), new Rectangle(Point.Empty, folha), DefaultPageSettings);
                    OnPrintPage(e);
                }
                paginas.Add(new PreviewPageInfo(imagem, folha));
            }
            while (e.HasMorePages);
            return paginas.ToArray();
        }

        private static string Texto(DataGridViewCell cell) => cell.FormattedValue is bool marcado ? (marcado ? "X" : string.Empty) : Convert.ToString(cell.FormattedValue);

        private static StringAlignment Alinhamento(DataGridViewContentAlignment alinhamento) =>
            alinhamento == DataGridViewContentAlignment.MiddleRight ? StringAlignment.Far : alinhamento == DataGridViewContentAlignment.MiddleCenter ? StringAlignment.Center : StringAlignment.Near;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            proxima = 0;
            Paginas.Clear();
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            var area = e.MarginBounds;
            float altura = fonte.GetHeight(e.Graphics) + 2;
            float escala = Math.Min(1, area.Width / Math.Max(1, larguras.Sum()));
            float y = area.Top;
            e.Graphics.DrawString(Titulo, negrito, Brushes.Black, area.Left, y);
            y += 2 * altura;
            Escreve(e.Graphics, Cabecalho, negrito, area.Left, y, altura, escala);
            y += altura;
            e.Graphics.DrawLine(Pens.Black, area.Left, y, area.Right, y);
            y += altura / 4;
            var pagina = new List<string[]>();
            // A page holds at least one row, however small the paper.
            while (proxima < Linhas.Count && (pagina.Count == 0 || y + altura <= area.Bottom))
            {
                Escreve(e.Graphics, Linhas[proxima], fonte, area.Left, y, altura, escala);
                pagina.Add(Linhas[proxima++]);
                y += altura;
            }
            Paginas.Add(pagina);
            e.HasMorePages = proxima < Linhas.Count;
        }

        private void Escreve(Graphics graphics, string[] textos, Font font, float x, float y, float altura, float escala)
        {
            for (int i = 0; i < textos.Length; i++)
            {
                graphics.DrawString(textos[i], font, Brushes.Black, new RectangleF(x, y, larguras[i] * escala - 4, altura), formatos[i]);
                x += larguras[i] * escala;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                negrito.Dispose();
                foreach (var formato in formatos)
                    formato.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
