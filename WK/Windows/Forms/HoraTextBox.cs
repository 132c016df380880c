namespace WK.Windows.Forms
{
    using System;
    using System.Windows.Forms;

    /// <summary>A masked box for hours and minutes ("000:00"), read and written as a Hora.</summary>
    public class HoraTextBox : MaskedTextBox
    {
        public TipoHoraTextBox Tipo { get; set; }

        public Hora HoraValue
        {
            get
            {
                // Unfilled places read as the prompt ('0' in the suite's boxes), not as blanks.
                var partes = (MaskedTextProvider?.ToString(true, true) ?? Text).Split(':');
                int horas = Conversao.ParaInt(partes[0]);
                int minutos = partes.Length > 1 ? Conversao.ParaInt(partes[1]) : 0;
                return new Hora(new TimeSpan(horas, minutos, 0));
            }
            // As many hour places as the mask holds ("00:00" or "000:00").
            set { Text = string.Format("{0:" + new string('0', Mask.IndexOf(':') > 0 ? Mask.IndexOf(':') : 3) + "}:{1:00}", (int) value.Valor.TotalHours, value.Valor.Minutes); }
        }
    }
}
