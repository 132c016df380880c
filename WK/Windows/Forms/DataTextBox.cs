namespace WK.Windows.Forms
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>A text box for a date ("dd/MM/yyyy") or a month ("MM/yyyy"), as its Tipo says.</summary>
    public class DataTextBox : WKTextBox
    {
        public TipoDataTextBox Tipo { get; set; }

        private bool EhMes => Tipo != TipoDataTextBox.Data && Tipo != TipoDataTextBox.Dia;

        public MesAno MesAno
        {
            get { return MesAno.Parse(Text); }
            set { Text = value == MesAno.MinValue ? "00/0000" : value.ToString(); }
        }

        public DateTime Data
        {
            get
            {
                DateTime data;
                return DateTime.TryParseExact(Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data : DateTime.MinValue;
            }
            set { Text = value == DateTime.MinValue ? "00/00/0000" : value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture); }
        }

        /// <summary>A label that shows the day of the week of the date.</summary>
        public Control DescricaoLabel { get; set; }

        /// <summary>Raised when the text changes.</summary>
        public event EventHandler DataChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DescricaoLabel != null)
                DescricaoLabel.Text = Data == DateTime.MinValue ? string.Empty : Data.ToString("dddd", CultureInfo.GetCultureInfo("pt-BR"));
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Whether a valid date or month is entered.</summary>
        public override bool Informado => EhMes ? MesAno != MesAno.MinValue : Data != DateTime.MinValue;
    }
}
