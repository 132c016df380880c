namespace WK.Windows.Forms
{
    using System;

    /// <summary>Types the complement of a reason's placeholder at Posicao ('*' in MascaraComplemento); Complementos holds them all.</summary>
    public class ComplementoTextBox : WKTextBox
    {
        private Complementos complementos = new Complementos();

        public string MascaraComplemento { get; set; }

        public int Posicao { get; set; }

        public Complementos Complementos
        {
            get
            {
                while (complementos.Itens.Count <= Posicao)
                    complementos.Itens.Add(string.Empty);
                complementos.Itens[Posicao] = Text;
                if (!complementos.TemComplementos)
                    complementos.Itens.Clear();
                return complementos;
            }
            set
            {
                complementos = value ?? new Complementos();
                Text = Posicao < complementos.Itens.Count ? complementos.Itens[Posicao] : string.Empty;
            }
        }
    }
}
