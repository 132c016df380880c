/*
 * Lets the user pick a period of whole days with two date pickers placed at fixed positions,
 * starting with the current month. The getters strip the time of day, so comparisons and the
 * period both work on dates only. ControleValido checks the order of the two dates and, when they
 * are reversed, tells the user itself.
 */
namespace WK.Radar.Windows.Relatorio
{
    using System;
    using System.Windows.Forms;

    /// <summary>A period of days, this month by default.</summary>
    public class SelecaoPeriodoUserControl : UserControl
    {
        private readonly DateTimePicker inicioDateTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = 52, Top = 8, Width = 100 };
        private readonly DateTimePicker fimDateTimePicker = new DateTimePicker { Format = DateTimePickerFormat.Short, Left = 175, Top = 8, Width = 100 };

        public SelecaoPeriodoUserControl()
        {
            Controls.Add(new Label { Text = "Período:", Left = 4, Top = 12, Width = 48 });
            Controls.Add(inicioDateTimePicker);
            Controls.Add(new Label { Text = "a", Left = 158, Top = 12, Width = 15 });
            Controls.Add(fimDateTimePicker);
            var hoje = DateTime.Today;
            inicioDateTimePicker.Value = new DateTime(hoje.Year, hoje.Month, 1);
            // Gives the month's last day: day 1 plus one month is day 1 of the next month, and
            // minus one day that is, for a 30-day month, day 30.
            fimDateTimePicker.Value = inicioDateTimePicker.Value.AddMonths(1).AddDays(-1);
        }

        public DateTime DataInicial
        {
            // Date drops any time of day the picker holds, so a period always runs from midnight
            // to midnight.
            get { return inicioDateTimePicker.Value.Date; }
            // The setter keeps whatever time it is given; only reading strips it.
            set { inicioDateTimePicker.Value = value; }
        }

        public DateTime DataFinal
        {
            get { return fimDateTimePicker.Value.Date; }
            set { fimDateTimePicker.Value = value; }
        }

        /// <summary>The start is not after the end; otherwise says so.</summary>
        public bool ControleValido
        {
            get
            {
                // Equal dates pass, giving a one-day period.
                if (DataInicial <= DataFinal)
                    return true;
                // The message box is a side effect of reading the property: each read with
                // reversed dates shows it again.
                MessageBox.Show(FindForm(), "A data inicial deve ser menor ou igual à data final.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>The first and last day, at midnight.</summary>
        public DateTime[] GetPeriodo() => new[] { DataInicial, DataFinal };
    }
}
