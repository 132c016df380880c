namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using WK.Dados;
    using WK.Objetos;

    /// <summary>
    /// A postal code in its mask ("#####-###"); CEP holds its digits. A CEP of the suite's table
    /// (the Endereco records of company 0) raises CEPChanged with its address.
    /// </summary>
    public class CEPTextBox : MascaraTextBox
    {
        public delegate void EnderecoCEPHandler(Endereco endereco);

        public event EnderecoCEPHandler CEPChanged;

        public CEPTextBox()
        {
            Mascara = "#####-###";
        }

        public bool GeneroMasculino { get; set; }

        public string CEP
        {
            get { return Digitos(Text); }
            set
            {
                if (string.IsNullOrEmpty(value))
                    Text = string.Empty;
                else
                    FormataTexto(value, '0');
            }
        }

        private static string Digitos(string texto) => new string((texto ?? string.Empty).Where(char.IsDigit).ToArray());

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            string digitos = Digitos(Text);
            if (digitos.Length != 8)
                return;
            var endereco = Repositorio.Lista<Endereco>(0).FirstOrDefault(x => Digitos(x.Cep) == digitos);
            if (endereco != null)
                CEPChanged?.Invoke(endereco);
        }
    }
}
