namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's branches are chosen by their codes.</summary>
    public class FilialTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Filial>
    {
        /// <summary>Offers the head office alone (the CNPJ's order number 0001).</summary>
        public bool SomenteMatriz { get; set; }

        public event System.EventHandler RegistroChanged;

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            RegistroChanged?.Invoke(this, e);
        }

        /// <summary>The branches offered (those of a head office); null offers all.</summary>
        public int[] IdsFiliais
        {
            set { FiltroItens = value == null ? (System.Func<Filial, bool>) null : f => value.Contains(f.Id); }
        }

        protected override IEnumerable<Filial> BuscaItens() => !RadarInstance.TemEmpresaAberta ? new List<Filial>() : new FilialBiz(RadarInstance.EmpresaAtual).Busca().Where(f => !SomenteMatriz || (f.Cnpj ?? string.Empty).Contains("/0001-"));

        protected override int Codigo(Filial item) => item.Codigo;

        protected override int IdItem(Filial item) => item.Id;

        protected override string Descricao(Filial item) => item.Nome;
    }
}
