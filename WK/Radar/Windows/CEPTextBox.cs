namespace WK.Radar.Windows
{
    using System;
    using System.Linq;
    using WK.Dados;
    using WK.Objetos;
    using WK.Windows.Forms;

    /// <summary>A box for a CEP; a CEP of the suite's table (Endereco records) raises CEPChanged with its address.</summary>
    public class CEPTextBox : WKTextBox
    {
        public delegate void EnderecoCEPHandler(Endereco endereco);

        public event EnderecoCEPHandler CEPChanged;

        public bool GeneroMasculino { get; set; }

        private static string Digitos(string texto) => new string((texto ?? string.Empty).Where(char.IsDigit).ToArray());

        public uint CEP
        {
            get { return uint.TryParse(Digitos(Text), out uint cep) ? cep : 0; }
            set { Text = value == 0 ? string.Empty : value.ToString("00000-000"); }
        }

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
