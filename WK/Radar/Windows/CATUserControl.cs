/*
 * Lays out the CAT fields one row per call to Linha, then moves data between the controls and a
 * CAT: SetaCAT fills the controls, and Recupera writes them back. The accident's date and time are
 * kept in one DateTime but edited in a date box and an HH:mm box. The eSocial item boxes hold
 * their ids as comma-separated text. OnInclusao clears the fields and sets the defaults for a new
 * report, and IsValid checks only that the accident date is filled.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Radar.Objetos;
    using WK.Windows;
    using WK.Windows.Forms;

    /// <summary>
    /// The fields of a work-accident report (CAT) of the employee chosen: kind, date and time of the
    /// accident, leave, last day worked, number, and the eSocial items (accident code, causing
    /// agents, body parts, CID, generating situation), each typed by its id or chosen with F4.
    /// </summary>
    public class CATUserControl : UserControl
    {
        private readonly BaseEnumComboBox tipoCATComboBox = new BaseEnumComboBox { EnumType = typeof(TipoCAT) };
        private readonly DataTextBox dataAcidenteTextBox = new DataTextBox { Tipo = TipoDataTextBox.Data };
        private readonly WKTextBox horaAcidenteTextBox = new WKTextBox { MaxLength = 5 };
        private readonly BaseEnumComboBox tipoAcidenteComboBox = new BaseEnumComboBox { EnumType = typeof(TipoAcidente) };
        private readonly DataTextBox ultimoDiaTrabalhadoTextBox = new DataTextBox { Tipo = TipoDataTextBox.Data };
        private readonly WKTextBox numeroCATTextBox = new WKTextBox { MaxLength = 40 };
        private readonly ItensTabelaESocialTextBoxSelecaoMultipla codigoAcidenteTextBox = Itens(TipoTabelaESocial.CodigosAcidente);
        private readonly ItensTabelaESocialTextBoxSelecaoMultipla agenteCausadorTextBox = Itens(TipoTabelaESocial.Agentes1202);
        private readonly ItensTabelaESocialTextBoxSelecaoMultipla parteAtingidaTextBox = Itens(TipoTabelaESocial.Partes1206);
        private readonly ItensTabelaESocialTextBoxSelecaoMultipla cidTextBox = Itens(TipoTabelaESocial.Cids);
        private readonly ItensTabelaESocialTextBoxSelecaoMultipla situacaoGeradoraTextBox = Itens(TipoTabelaESocial.SituacoesGeradoras);
        /// <summary>
        /// Count of the rows laid out so far; Linha uses it for each row's vertical position.
        /// </summary>
        private int linhas;

        public CATUserControl()
        {
            Linha("Tipo:", tipoCATComboBox);
            Linha("Data do acidente:", dataAcidenteTextBox, horaAcidenteTextBox);
            Linha("Tipo acidente:", tipoAcidenteComboBox);
            Linha("Último dia trabalhado:", ultimoDiaTrabalhadoTextBox);
            Linha("Número:", numeroCATTextBox);
            Linha("Código acidente:", codigoAcidenteTextBox);
            Linha("Agente causador:", agenteCausadorTextBox);
            Linha("Parte atingida:", parteAtingidaTextBox);
            Linha("CID:", cidTextBox);
            Linha("Situação geradora:", situacaoGeradoraTextBox);
        }

        /// <summary>
        /// Every eSocial item box has its F4 selection enabled.
        /// </summary>
        private static ItensTabelaESocialTextBoxSelecaoMultipla Itens(TipoTabelaESocial tabela) => new ItensTabelaESocialTextBoxSelecaoMultipla { Tabela = tabela, TemBotaoF4 = true };

        private void Linha(string rotulo, params Control[] controles)
        {
            // Rows are 26 pixels apart, starting at 8: the first row is at y 8, the second at 34
            // and the third at 60.
            int y = 8 + linhas++ * 26;
            Controls.Add(new Label { Text = rotulo, Location = new Point(12, y + 4), AutoSize = true });
            int x = 150;
            foreach (var control in controles)
            {
                control.Location = new Point(x, y);
                // The hour box is 50 wide, date boxes 90 and all others 160; on the date row the
                // hour box starts at 150 + 90 + 6 = 246.
                control.Width = control == horaAcidenteTextBox ? 50 : (control is DataTextBox ? 90 : 160);
                // The row's label was added just before, so the tab order follows the order in
                // which controls are added.
                control.TabIndex = Controls.Count;
                Controls.Add(control);
                x += control.Width + 6;
            }
            var itens = controles.OfType<ItensTabelaESocialTextBoxSelecaoMultipla>().FirstOrDefault();
            if (itens != null)
            {
                // The item's description label goes right after the row's last control, and this
                // control holds it among its own.
                itens.DescricaoLabel = new Label { Location = new Point(x, y + 4), AutoSize = true };
                Controls.Add(itens.DescricaoLabel);
            }
        }

        /// <summary>Shows the CAT of the employee.</summary>
        public void SetaCAT(Funcionario funcionario, CAT cat) => SetaCAT(funcionario == null ? null : new FuncionarioSimplificado(funcionario), cat);

        /// <summary>Shows the CAT of the employee.</summary>
        public void SetaCAT(FuncionarioSimplificado funcionario, CAT cat)
        {
            tipoCATComboBox.SelectedEnumValue = cat.TipoCAT;
            // DateTime.MinValue means no accident date, and both boxes are then left empty;
            // otherwise the date goes to one box and the HH:mm time to the other.
            dataAcidenteTextBox.Data = cat.DataHoraAcidente == DateTime.MinValue ? DateTime.MinValue : cat.DataHoraAcidente.Date;
            horaAcidenteTextBox.Text = cat.DataHoraAcidente == DateTime.MinValue ? string.Empty : cat.DataHoraAcidente.ToString("HH:mm");
            tipoAcidenteComboBox.SelectedEnumValue = cat.TipoAcidente;
            ultimoDiaTrabalhadoTextBox.Data = cat.UltimoDiaTrabalhado;
            numeroCATTextBox.Text = cat.NumeroCAT;
            Ids(codigoAcidenteTextBox, cat.CodigoAcidente);
            Ids(agenteCausadorTextBox, cat.AgenteCausador.ToArray());
            Ids(parteAtingidaTextBox, cat.GetPartesAtingidas().Select(p => p.Codigo).ToArray());
            Ids(cidTextBox, cat.IdCID);
            Ids(situacaoGeradoraTextBox, cat.SituacaoGeradora);
        }

        /// <summary>
        /// Zero ids are dropped: ids 3, 0 and 7 show as "3,7", and a single zero leaves the box
        /// empty.
        /// </summary>
        private static void Ids(TextBox textBox, params int[] ids) => textBox.Text = string.Join(",", ids.Where(id => id != 0));

        /// <summary>
        /// The first selected item's id, or 0 when none is selected; the fields filled through this
        /// keep a single id even though the box allows several.
        /// </summary>
        private static int Id(ItensTabelaESocialTextBoxSelecaoMultipla textBox) => textBox.ItensSelecionados.Select(i => i.Id).FirstOrDefault();

        /// <summary>Writes the fields into the CAT.</summary>
        public void Recupera(CAT cat)
        {
            cat.TipoCAT = (TipoCAT) tipoCATComboBox.SelectedEnumValue;
            TimeSpan hora;
            var data = dataAcidenteTextBox.Data;
            // The time is added only to a given date, and only when it parses as hh:mm: "08:30"
            // adds 8 h 30 min, while an empty or invalid time keeps midnight.
            if (data != DateTime.MinValue && TimeSpan.TryParseExact(horaAcidenteTextBox.Text.Trim(), "hh\\:mm", CultureInfo.InvariantCulture, out hora))
                data = data.Add(hora);
            // With no date, DataHoraAcidente stays DateTime.MinValue whatever the time box holds.
            cat.DataHoraAcidente = data;
            cat.TipoAcidente = (TipoAcidente) tipoAcidenteComboBox.SelectedEnumValue;
            cat.UltimoDiaTrabalhado = ultimoDiaTrabalhadoTextBox.Data;
            cat.NumeroCAT = numeroCATTextBox.Text.Trim();
            cat.CodigoAcidente = Id(codigoAcidenteTextBox);
            // The causing agents and the body parts keep every selected id.
            cat.AgenteCausador = agenteCausadorTextBox.ItensSelecionados.Select(i => i.Id).ToList();
            cat.PartesAtingidas = parteAtingidaTextBox.ItensSelecionados.Select(i => new ParteAtingida { Codigo = i.Id }).ToList();
            cat.IdCID = Id(cidTextBox);
            cat.SituacaoGeradora = Id(situacaoGeradoraTextBox);
        }

        /// <summary>A new CAT: an initial report, with leave.</summary>
        public void OnInclusao()
        {
            // Clears first, so no field of a previous CAT remains.
            LimpaCampos();
            tipoCATComboBox.SelectedEnumValue = TipoCAT.Inicial;
            tipoAcidenteComboBox.SelectedEnumValue = TipoAcidente.ComAfastamento;
        }

        /// <summary>The accident's date must be given; otherwise it says so and takes the focus.</summary>
        public bool IsValid
        {
            get
            {
                // Reading this property shows a message box and moves the focus whenever the date
                // is missing.
                if (dataAcidenteTextBox.Informado)
                    return true;
                MessageBox.Show(FindForm(), "A data do acidente deve ser informada.", WinApp.Current?.Titulo ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dataAcidenteTextBox.Focus();
                return false;
            }
        }

        public void LimpaCampos()
        {
            // Only text boxes added directly to this control are cleared; the two combo boxes are
            // unselected separately.
            foreach (var textBox in Controls.OfType<TextBoxBase>())
                textBox.Text = string.Empty;
            tipoCATComboBox.SelectedIndex = -1;
            tipoAcidenteComboBox.SelectedIndex = -1;
        }

        public void SetaFocoUltimoDiaTrabalhado() => ultimoDiaTrabalhadoTextBox.Focus();
    }
}
