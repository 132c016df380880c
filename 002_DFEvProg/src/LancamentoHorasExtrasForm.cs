/*
 * Dialog for entering a month's overtime date by date. The constructor builds one grid row per
 * day, labelled with the date in dd/MM/yyyy followed by the weekday. SetValores writes hours into
 * those rows, and GetValores reads them back as dated values. Both methods find a row's date from
 * the first ten characters of its label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WK;
using WK.Radar.Objetos;

namespace DFEvProg
{
	/// <summary>
	/// The overtime of a month entered date by date ("Datas..."): one row a day of the month; OK
	/// gives back the dates with hours.
	/// </summary>
	public class LancamentoHorasExtrasForm : Form
	{
		private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");
		private readonly DataGridView datasGrid;
		private readonly Button okButton;
		private bool horasCentesimais;

		public LancamentoHorasExtrasForm(Competencia competencia)
		{
			Text = "Horas extras por data - " + competencia;
			Width = 320;
			Height = 480;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;

			datasGrid = new DataGridView
			{
				Name = "datasGrid", Dock = DockStyle.Top, Height = 400, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
				RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect
			};
			datasGrid.Columns.Add("dataColumn", "Data");
			datasGrid.Columns.Add("horasColumn", "Horas");
			datasGrid.Columns[0].ReadOnly = true;
			datasGrid.Columns[0].Width = 120;
			// Adds one day at a time from DataInicial until the month changes, so a 30-day month
			// gives 30 rows.
			for (var dia = competencia.DataInicial; dia.Month == competencia.DataInicial.Month; dia = dia.AddDays(1))
				datasGrid.Rows.Add(dia.ToString("dd/MM/yyyy ddd", Cultura), string.Empty);

			okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Left = 140, Top = 410, Width = 75 };
			var cancelarButton = new Button { Name = "cancelarButton", Text = "Cancelar", DialogResult = DialogResult.Cancel, Left = 222, Top = 410, Width = 75 };
			Controls.AddRange(new Control[] { datasGrid, okButton, cancelarButton });
			AcceptButton = okButton;
			CancelButton = cancelarButton;
		}

		/// <summary>Shows the values on their dates; read-only, nothing can be changed (OK closes as Cancel).</summary>
		public void SetValores(EvtoProgramadoData[] valores, bool exibeDatas, bool exibeValorCalculo, bool lancarHorasCentesimais, bool somenteLeitura)
		{
			horasCentesimais = lancarHorasCentesimais;
			foreach (DataGridViewRow linha in datasGrid.Rows)
			{
				// Each row's ten-character date is compared with the value's date in the same
				// format. If several values share a date, only the first one is shown, and values
				// dated outside the month never appear.
				var valor = valores.FirstOrDefault(v => v.Data.ToString("dd/MM/yyyy") == ((string) linha.Cells[0].Value).Substring(0, 10));
				linha.Cells[1].Value = valor == null ? string.Empty : Formata(valor.Valor);
			}
			datasGrid.ReadOnly = somenteLeitura;
			// In read-only mode OK returns Cancel, so the caller sees the dialog as closed without
			// changes.
			if (somenteLeitura)
				okButton.DialogResult = DialogResult.Cancel;
		}

		/// <summary>The dates given hours.</summary>
		public EvtoProgramadoData[] GetValores()
		{
			var valores = new List<EvtoProgramadoData>();
			foreach (DataGridViewRow linha in datasGrid.Rows)
			{
				decimal horas = Le(Convert.ToString(linha.Cells[1].Value));
				// Blank or zero cells are skipped, so the array holds only the days that have
				// hours, and it is empty when none do.
				if (horas != 0)
					valores.Add(new EvtoProgramadoData { Data = DateTime.ParseExact(((string) linha.Cells[0].Value).Substring(0, 10), "dd/MM/yyyy", Cultura), Valor = horas });
			}
			return valores.ToArray();
		}

		/// <summary>
		/// Decimal hours are shown either as centesimal or as h:mm. For example, 1.75 becomes
		/// "1,75" with pt-BR, or 1 hour and round(0.75 × 60) = 45 minutes, giving "1:45".
		/// </summary>
		private string Formata(decimal horas) => horasCentesimais
			? horas.ToString("N2", Cultura)
			: string.Format("{0}:{1:00}", (int) Math.Truncate(horas), (int) Math.Round((horas - Math.Truncate(horas)) * 60));

		/// <summary>Hours typed as h:mm, or as a decimal number.</summary>
		private static decimal Le(string texto)
		{
			var partes = (texto ?? string.Empty).Trim().Split(':');
			int h, m;
			// Text such as "1:30" gives 1 + 30/60 = 1.5. Any other text, whichever display mode is
			// set, goes to Conversao.ParaDecimal.
			if (partes.Length == 2 && int.TryParse(partes[0], out h) && int.TryParse(partes[1], out m))
				return h + m / 60m;
			return Conversao.ParaDecimal(texto);
		}
	}
}
