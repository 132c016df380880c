namespace WK.Radar.Windows
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using WK.Windows;

    /// <summary>
    /// A text box for a number written through a mask, each '#' a digit ("##.###.###/####-##"). On
    /// leaving, the digits typed are written into the mask; a CNPJ or CPF with wrong check digits
    /// shows MensagemErro and keeps the focus.
    /// </summary>
    public class MascaraTextBox : TextBox
    {
        private TipoMascaraPadrao mascaraPadrao;

        public string Mascara { get; set; } = string.Empty;

        public TipoMascaraPadrao MascaraPadrao
        {
            get { return mascaraPadrao; }
            set
            {
                mascaraPadrao = value;
                if (value == TipoMascaraPadrao.CNPJ)
                    Mascara = "##.###.###/####-##";
                else if (value == TipoMascaraPadrao.CPF)
                    Mascara = "###.###.###-##";
                else if (value == TipoMascaraPadrao.PIS)
                    Mascara = "###.#####.##-#";
            }
        }

        public string MensagemErro { get; set; }

        public bool MostrarMascaraSempre { get; set; }

        public TipoDigito TipoDigito { get; set; }

        public bool ValidaZero { get; set; }

        /// <summary>The digits of the text, without the mask.</summary>
        public string TextoNaoFormatado
        {
            get { return new string(Text.Where(char.IsDigit).ToArray()); }
            set { FormataTexto(value, '0'); }
        }

        /// <summary>Whether the number's check digits (of TipoDigito CPF or CNPJ, or of MascaraPadrao) are right.</summary>
        public bool DigitoValido()
        {
            var padrao = mascaraPadrao;
            if (TipoDigito == TipoDigito.CPF || TipoDigito == TipoDigito.CNPJ)
                mascaraPadrao = TipoDigito == TipoDigito.CNPJ ? TipoMascaraPadrao.CNPJ : TipoMascaraPadrao.CPF;
            try
            {
                return DigitosValidos(TextoNaoFormatado);
            }
            finally
            {
                mascaraPadrao = padrao;
            }
        }

        /// <summary>Whether every digit of the mask is typed and, for a standard mask, the check digits are right.</summary>
        public bool Valido
        {
            get
            {
                string digitos = TextoNaoFormatado;
                return digitos.Trim('0').Length > 0 && digitos.Length == Mascara.Count(c => c == '#')
                    && (mascaraPadrao == TipoMascaraPadrao.Nenhuma || DigitosValidos(digitos));
            }
        }

        /// <summary>Writes the digits of the text into the mask, filling the missing ones at the left.</summary>
        public void FormataTexto(string texto, char preenchimento)
        {
            texto = texto ?? string.Empty;
            int posicoes = Mascara.Count(c => c == '#');
            if (posicoes == 0)
            {
                Text = texto;
                return;
            }
            string digitos = new string(texto.Where(char.IsDigit).ToArray());
            digitos = digitos.Length > posicoes ? digitos.Substring(digitos.Length - posicoes) : digitos.PadLeft(posicoes, preenchimento);
            int i = 0;
            Text = new string(Mascara.Select(c => c == '#' ? digitos[i++] : c).ToArray());
        }

        protected override void OnLeave(System.EventArgs e)
        {
            if (Text.Any(char.IsDigit))
                FormataTexto(Text, '0');
            base.OnLeave(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            string digitos = new string(Text.Where(char.IsDigit).ToArray());
            if (digitos.Trim('0').Length > 0 && mascaraPadrao != TipoMascaraPadrao.Nenhuma && !DigitosValidos(digitos))
            {
                MessageBox.Show(FindForm(), MensagemErro, WinApp.Current?.Titulo ?? string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Cancel = true;
            }
            base.OnValidating(e);
        }

        /// <summary>The two check digits of a CNPJ (weights 2 to 9 from the right) or a CPF (weights 2 upward).</summary>
        private bool DigitosValidos(string digitos)
        {
            if (mascaraPadrao == TipoMascaraPadrao.PIS)
            {
                // NIT/PIS/PASEP: one check digit, weights 3, 2, 9, 8, ..., 2.
                int[] pesos = { 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
                if (digitos.Length != 11)
                    return false;
                int resto = pesos.Select((p, i) => p * (digitos[i] - '0')).Sum() % 11;
                return digitos[10] - '0' == (resto < 2 ? 0 : 11 - resto);
            }
            bool cnpj = mascaraPadrao == TipoMascaraPadrao.CNPJ;
            if (digitos.Length != (cnpj ? 14 : 11))
                return false;
            for (int n = digitos.Length - 2; n < digitos.Length; n++)
            {
                int soma = 0;
                for (int i = 0; i < n; i++)
                {
                    int peso = n - i + 1;
                    soma += (digitos[i] - '0') * (cnpj ? (peso - 2) % 8 + 2 : peso);
                }
                int resto = soma % 11;
                if (digitos[n] - '0' != (resto < 2 ? 0 : 11 - resto))
                    return false;
            }
            return true;
        }
    }
}
