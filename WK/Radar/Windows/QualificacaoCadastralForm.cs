/*
 * Reads the stored qualification status of one record when the form is built, falling back to
 * NaoConsultado when none is found. PreencheCampos then writes the worker's data and that status
 * into one padded label, which stays empty until it is called.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Windows.Forms;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Windows.Forms;

    /// <summary>Shows a worker's name, birth date, CPF and NIS with the status of their last cadastral qualification.</summary>
    public class QualificacaoCadastralForm : BaseForm
    {
        private readonly Label dados = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };

        public QualificacaoCadastralForm(TipoQualificacaoIndividual tipo, uint idRegistro)
        {
            Text = "Qualificação Cadastral";
            Width = 420;
            Height = 220;
            StartPosition = FormStartPosition.CenterParent;
            using (var biz = new QualificacaoIndividualBiz(RadarInstance.EmpresaAtual))
                Status = biz.Le(idRegistro, tipo)?.Status ?? StatusQualificacaoIndividual.NaoConsultado;
            var fechar = new Button { Text = "Fechar", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(dados);
            Controls.Add(fechar);
            // The single Fechar button answers both Enter and Escape.
            AcceptButton = CancelButton = fechar;
        }

        public StatusQualificacaoIndividual Status { get; }

        public void PreencheCampos(string nome, DateTime dataNascimento, string cpf, string nis)
        {
            // The birth date is formatted as dd/MM/yyyy, and the status is shown by its
            // GetDescricao text after a blank line.
            dados.Text = string.Format("Nome: {0}\nData de nascimento: {1:dd/MM/yyyy}\nCPF: {2}\nNIS: {3}\n\nSituação: {4}", nome, dataNascimento, cpf, nis, Status.GetDescricao());
        }
    }
}
