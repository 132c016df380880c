/*
 * A dialog that asks for a month and an output file, then exports that month's integrated postings
 * as semicolon-separated lines. Postings marked Individualizada are replaced by their own
 * sub-postings before the situation is checked, and each entry of a kept posting gives one line.
 * Nothing is written when the input is missing or no line results.
 */
namespace FPContab
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using WK;
    using WK.Radar;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>Writes the integrated postings of a month into a file for SAP: date;debit;credit;value;history.</summary>
    public class ExportacaoContabilidadeSAPForm : BaseForm
    {
        internal readonly CompetenciaTextBox competenciaTextBox = new CompetenciaTextBox { Location = new Point(120, 12), Width = 70, Text = "00/0000" };
        /// <summary>
        /// CheckFileExists is off so a new file name is accepted as the export target.
        /// </summary>
        internal readonly ArquivoTextBox arquivoTextBox = new ArquivoTextBox { Location = new Point(120, 40), Width = 260, Tipo = TipoArquivoTextBox.ExportarArquivos, CheckFileExists = false };
        internal readonly Button okButton = new Button { Text = "OK", Location = new Point(224, 76) };

        public ExportacaoContabilidadeSAPForm()
        {
            Text = "Exportar contabilização para SAP";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(392, 110);
            var cancelarButton = new Button { Text = "Cancelar", Location = new Point(305, 76), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Competência:", Location = new Point(10, 15), AutoSize = true }, competenciaTextBox,
                new Label { Text = "Arquivo:", Location = new Point(10, 43), AutoSize = true }, arquivoTextBox, okButton, cancelarButton });
            CancelButton = cancelarButton;
            okButton.Click += okButton_Click;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var mesAno = competenciaTextBox.Competencia.ParaMesAno();
            // MesAno.MinValue is what an unfilled competence converts to; a path of only spaces is
            // also rejected.
            if (mesAno == MesAno.MinValue || arquivoTextBox.Text.Trim().Length == 0)
            {
                MessageBox("A competência e o arquivo devem ser informados.", MessageBoxIcon.Exclamation);
                return;
            }
            var contabilizacoes = new ContabilizacaoBiz(RadarInstance.EmpresaAtual).Busca(new ContabilizacaoFiltro { MesAnoInicial = mesAno, MesAnoFinal = mesAno });
            // The value uses the invariant culture, so 1234.5 is written as "1234.50" with a dot
            // whatever the machine's culture; the date comes first as yyyyMMdd.
            var linhas = contabilizacoes.SelectMany(c => c.Individualizada ? c.Contabilizacoes : new[] { c }.ToList())
                .Where(c => c.Situacao == TipoSituacaoContabilizacao.Integrado)
                .SelectMany(c => c.Lancamentos.Select(l => $"{c.Data:yyyyMMdd};{l.ContaDebito};{l.ContaCredito};{l.Valor.ToString("0.00", CultureInfo.InvariantCulture)};{l.Historico}")).ToList();
            if (linhas.Count == 0)
            {
                MessageBox("Não há contabilizações integradas na competência.", MessageBoxIcon.Exclamation);
                return;
            }
            // WriteAllLines creates or overwrites the file; an I/O error here is not caught by
            // this handler.
            File.WriteAllLines(arquivoTextBox.Text.Trim(), linhas);
            MessageBox("Exportação concluída com sucesso.", MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
