/*
 * Collects a rotation and a date range for the rotation-simulation report. The constructor lays
 * out the controls, fills the combo with the given Escala objects and registers three
 * required-field validators. OK closes the dialog only when all three pass, while Cancel closes it
 * at once. After an OK result the caller reads Filtro, which builds the filter from the selected
 * rotation and both dates.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WK.Radar.Objetos;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;

namespace DFEscala
{
	/// <summary>Asks for the rotation and the period whose simulation is printed.</summary>
	public class RelatorioSimulacaoEscalaForm : BaseForm
	{
		/// <summary>
		/// DropDownList lets the user pick only from the listed rotations and never type free text.
		/// </summary>
		private readonly ComboBox escalaComboBox = new ComboBox { Location = new Point(100, 12), Size = new Size(272, 21), DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
		private readonly DataTextBox inicioTextBox = new DataTextBox { Location = new Point(100, 40), Size = new Size(80, 20), Tipo = TipoDataTextBox.Data };
		private readonly DataTextBox terminoTextBox = new DataTextBox { Location = new Point(206, 40), Size = new Size(80, 20), Tipo = TipoDataTextBox.Data };
		private readonly FormValidator formValidator = new FormValidator();

		public RelatorioSimulacaoEscalaForm(IEnumerable<Escala> escalas)
		{
			Text = "Simulação de Escala";
			ClientSize = new Size(384, 104);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			var okButton = new WKButton { Text = "OK", Location = new Point(216, 72), Size = new Size(75, 23) };
			var cancelarButton = new WKButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(297, 72), Size = new Size(75, 23) };
			Controls.AddRange(new Control[] {
				new Label { Text = "Escala:", Location = new Point(12, 15), AutoSize = true }, escalaComboBox,
				new Label { Text = "Período:", Location = new Point(12, 43), AutoSize = true }, inicioTextBox,
				new Label { Text = "a", Location = new Point(188, 43), AutoSize = true }, terminoTextBox,
				okButton, cancelarButton });
			AcceptButton = okButton;
			CancelButton = cancelarButton;
			foreach (Escala escala in escalas)
				escalaComboBox.Items.Add(escala);
			// The items stay Escala objects and only their shown text is formatted, so
			// SelectedItem can be cast back. For example, a rotation with CodEscala 5 and
			// Descricao "Noturna" shows as "5 - Noturna".
			escalaComboBox.Format += (s, e) => e.Value = string.Format("{0} - {1}", ((Escala) e.ListItem).CodEscala, ((Escala) e.ListItem).Descricao);
			formValidator.Validators.AddRange(new BaseValidator[] {
				new RequiredFieldValidator { ControlToValidate = escalaComboBox, ErrorMessage = "A escala deve ser informada." },
				new RequiredFieldValidator { ControlToValidate = inicioTextBox, ErrorMessage = "O início do período deve ser informado." },
				new RequiredFieldValidator { ControlToValidate = terminoTextBox, ErrorMessage = "O término do período deve ser informado." } });
			// The OK button carries no DialogResult of its own, so a failed validation keeps the
			// dialog open.
			okButton.Click += (s, e) =>
			{
				if (formValidator.IsValid)
					DialogResult = DialogResult.OK;
			};
		}

		public Escala Escala
		{
			get { return escalaComboBox.SelectedItem as Escala; }
			set { escalaComboBox.SelectedItem = value; }
		}

		public RelatorioSimulacaoEscalaFiltro Filtro
		{
			get
			{
				RelatorioSimulacaoEscalaFiltro filtro = new RelatorioSimulacaoEscalaFiltro();
				// Read this only after an OK result: with nothing selected, Escala is null and
				// this line throws.
				filtro.IdEscala = (ushort) Escala.Id;
				filtro.InicioPeriodo = inicioTextBox.Data;
				filtro.TerminoPeriodo = terminoTextBox.Data;
				return filtro;
			}
		}
	}
}
