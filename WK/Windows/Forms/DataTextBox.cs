namespace WK.Windows.Forms
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>A text box for a date ("dd/MM/yyyy") or a month ("MM/yyyy"), as its Tipo says.</summary>
    public class DataTextBox : WKTextBox
    {
        public TipoDataTextBox Tipo { get; set; }

        /// <summary>The label beside the box, for its description.</summary>
        public System.Windows.Forms.Label DescricaoLabel { get; set; }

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

        /// <summary>Whether a valid date or month is entered.</summary>
        public bool Informado => EhMes ? MesAno != MesAno.MinValue : Data != DateTime.MinValue;
    }
}
