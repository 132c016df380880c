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
            set
            {
                // As many hour places as the mask has ("000:00" by default).
                int horas = string.IsNullOrEmpty(Mask) || Mask.IndexOf(':') < 0 ? 3 : Mask.IndexOf(':');
                Text = ((int) value.Valor.TotalHours).ToString(new string('0', horas)) + ":" + value.Valor.Minutes.ToString("00");
            }
        }
    }
}
