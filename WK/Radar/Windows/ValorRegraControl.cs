/*
 * A value box whose unit is switched through the To methods, all of which go through Mostra.
 * Mostra sets the hours flag, the unit label and then the value, in that order. In hours mode
 * Valor reads and writes the text as h:mm; in every other unit it uses the base value. Leaving the
 * box in hours mode rewrites its text in that form.
 */
namespace WK.Radar.Windows
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using WK.Windows.Forms;

    /// <summary>
    /// A reference or value of a pay item, shown in the unit its rule takes (value, days, twelfths,
    /// hours as h:mm or as decimal hours, percentage, or none); DescricaoLabel names the unit.
    /// </summary>
    public class ValorRegraControl : WKValorTextBox
    {
        private static readonly CultureInfo Cultura = CultureInfo.GetCultureInfo("pt-BR");
        /// <summary>
        /// True only after ToHoras; it selects the h:mm handling in Valor and OnLeave.
        /// </summary>
        private bool horas;

        public Label DescricaoLabel { get; set; }

        public new decimal Valor
        {
            get
            {
                if (!horas)
                    return base.Valor;
                var partes = Text.Split(':');
                int h, m;
                if (partes.Length == 2 && int.TryParse(partes[0], out h) && int.TryParse(partes[1], out m))
                    return h + m / 60m;
                return base.Valor;
            }
            set
            {
                if (horas)
                    Text = string.Format("{0}:{1:00}", (int) Math.Truncate(value), (int) Math.Round((value - Math.Truncate(value)) * 60));
                else
                    base.Valor = value;
            }
        }

        private void Mostra(string unidade, bool emHoras, decimal valor)
        {
            // The flag is set before Valor, so the setter writes the value in the new unit's form.
            horas = emHoras;
            if (DescricaoLabel != null)
                DescricaoLabel.Text = unidade;
            Valor = valor;
        }

        public void ToValor(decimal valor) => Mostra(string.Empty, false, valor);

        public void ToDias(decimal valor) => Mostra("Dias", false, valor);

        public void ToDias() => ToDias(0);

        public void ToAvos(decimal valor) => Mostra("Avos", false, valor);

        public void ToAvos() => ToAvos(0);

        public void ToHoras(decimal valor) => Mostra("Horas", true, valor);

        /// <summary>Hours as a decimal number (8,50 is eight and a half hours).</summary>
        public void ToValorComoHoras(decimal valor) => Mostra("Horas", false, valor);

        public void ToPercentual(decimal valor) => Mostra("%", false, valor);

        public void ToNenhum()
        {
            // Clears the flag and the label and empties the text rather than writing a zero.
            horas = false;
            if (DescricaoLabel != null)
                DescricaoLabel.Text = string.Empty;
            Text = string.Empty;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Reading and writing back puts typed text into h:mm form, so "8:5" becomes "8:05";
            // the base's leave handling runs only outside hours mode.
            if (horas)
                Valor = Valor;
            else
                base.OnLeave(e);
        }
    }
}
