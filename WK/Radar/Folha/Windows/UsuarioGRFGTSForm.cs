/*
 * A fixed dialog that edits the FGTS slip settings of a UsuarioGRFGTS. The constructor loads each
 * control from the user. The read-only properties return the controls' current values when asked,
 * so the caller reads them after the dialog closes with OK and before the form is disposed.
 */
namespace WK.Radar.Folha.Windows
{
    using System.Drawing;
    using System.Windows.Forms;
    using WK.Radar.eSocial;
    using WK.Windows.Forms;

    /// <summary>The FGTS slip panel's settings: eSocial environment, layout version, and the documents, formats and orders an issue checks first.</summary>
    public class UsuarioGRFGTSForm : BaseForm
    {
        /// <summary>
        /// Controls sit 28 pixels apart from y 12 at x 130, matching the label rows built in the
        /// constructor.
        /// </summary>
        private readonly ComboBox ambienteComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(130, 12), Width = 200 };
        /// <summary>
        /// The version is shown with two decimals, steps by 0.1 and is capped at 99.
        /// </summary>
        private readonly NumericUpDown versaoNumericUpDown = new NumericUpDown { DecimalPlaces = 2, Increment = 0.1m, Maximum = 99, Location = new Point(130, 40), Width = 80 };
        private readonly TipoGRFGTSDocumentoCheckableComboBox documentoComboBox = new TipoGRFGTSDocumentoCheckableComboBox { Location = new Point(130, 68), Width = 200 };
        private readonly TipoGRFGTSFormatoCheckableComboBox formatoComboBox = new TipoGRFGTSFormatoCheckableComboBox { Location = new Point(130, 96), Width = 200 };
        private readonly TipoGRFGTSOrdenacaoCheckableComboBox ordenacaoComboBox = new TipoGRFGTSOrdenacaoCheckableComboBox { Location = new Point(130, 124), Width = 200 };
        private readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(174, 160) };
        private readonly Button cancelarButton = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(255, 160) };

        public UsuarioGRFGTSForm(UsuarioGRFGTS usuario)
        {
            Text = "Configurações";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(345, 195);
            // Only these two environments are offered.
            ambienteComboBox.Items.AddRange(new object[] { TipoIdentificacaoAmbiente.Producao, TipoIdentificacaoAmbiente.ProducaoRestrita });
            // Each environment is displayed by its description while the item stays the enum
            // value.
            ambienteComboBox.Format += (s, e) => e.Value = ((TipoIdentificacaoAmbiente) e.ListItem).GetDescricao();
            // An environment outside the two listed leaves nothing selected, and AmbienteeSocial
            // then reports ProducaoRestrita.
            ambienteComboBox.SelectedItem = usuario.Ambiente;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside its range, so
            // the stored version must lie between 0 and 99.
            versaoNumericUpDown.Value = usuario.VersaoLeiaute;
            documentoComboBox.ItensSelecionados = usuario.TipoEmissao;
            formatoComboBox.ItensSelecionados = usuario.TipoFormato;
            ordenacaoComboBox.ItensSelecionados = usuario.TipoOrdenacao;
            string[] rotulos = { "Ambiente:", "Versão do leiaute:", "Tipo:", "Formato:", "Ordenação:" };
            for (int i = 0; i < rotulos.Length; i++)
                Controls.Add(new Label { Text = rotulos[i], AutoSize = true, Location = new Point(12, 15 + 28 * i) });
            Controls.AddRange(new Control[] { ambienteComboBox, versaoNumericUpDown, documentoComboBox, formatoComboBox, ordenacaoComboBox, okButton, cancelarButton });
            // Enter confirms and Esc cancels; each button's DialogResult closes a modal dialog
            // with that result.
            AcceptButton = okButton;
            CancelButton = cancelarButton;
        }

        /// <summary>
        /// With no selection this falls back to ProducaoRestrita.
        /// </summary>
        public TipoIdentificacaoAmbiente AmbienteeSocial => ambienteComboBox.SelectedItem is TipoIdentificacaoAmbiente ambiente ? ambiente : TipoIdentificacaoAmbiente.ProducaoRestrita;

        public decimal VersaoLeiaute => versaoNumericUpDown.Value;

        public TipoEmissaoGuiaFGTS TipoEmissao => documentoComboBox.ItensSelecionados;

        public TipoFormatoGuiaFGTS TipoFormato => formatoComboBox.ItensSelecionados;

        public TipoOrdenacaoFGTS TipoOrdenacao => ordenacaoComboBox.ItensSelecionados;
    }
}
