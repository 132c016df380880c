/*
 * Shows and stores the foreign data of the record being edited, through the two handlers.
 */
namespace WK.Radar.Folha.Windows.FuncionarioUserControl
{
    using System.Windows.Forms;
    using WK.Radar.Folha.Objetos;
    using WK.Windows.Forms;

    /// <summary>A foreign person's country and arrival date, read from and into the record shown.</summary>
    public class DadosEstrangeiroUserControl : UserControl
    {
        private readonly WKTextBox paisTextBox = new WKTextBox { Left = 80, Top = 3, Width = 160 };
        private readonly DataTextBox chegadaDataTextBox = new DataTextBox { Left = 80, Top = 29, Width = 80 };

        public DadosEstrangeiroUserControl()
        {
            Controls.Add(new Label { Text = "País:", Left = 3, Top = 6, AutoSize = true });
            Controls.Add(new Label { Text = "Chegada:", Left = 3, Top = 32, AutoSize = true });
            Controls.AddRange(new Control[] { paisTextBox, chegadaDataTextBox });
        }

        public void OnMostraRegistros(RegistroEventArgs e)
        {
            // Uses the first record. A record that is not a natural person, or has no foreign
            // data, is shown as an empty DadosEstrangeiro.
            var dados = (e.Registros[0].Editado as IPessoaFisica)?.DadosEstrangeiro ?? new DadosEstrangeiro();
            paisTextBox.Text = dados.Pais;
            chegadaDataTextBox.Data = dados.Chegada;
        }

        public void OnRecuperaRegistros(RegistroEventArgs e)
        {
            var pessoa = e.Registros[0].Editado as IPessoaFisica;
            // Writes a new object each time, replacing the old one. Records that are not natural
            // persons are left as they are.
            if (pessoa != null)
                pessoa.DadosEstrangeiro = new DadosEstrangeiro { Pais = paisTextBox.Text, Chegada = chegadaDataTextBox.Data };
        }
    }
}
