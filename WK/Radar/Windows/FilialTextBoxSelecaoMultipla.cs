namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's branches are chosen; SomenteMatriz offers head offices only.</summary>
    public class FilialTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Filial>
    {
        public bool SomenteMatriz { get; set; }

        protected override IEnumerable<Filial> BuscaItens() =>
            new FilialBiz(RadarInstance.EmpresaAtual).Busca().Where(f => !SomenteMatriz || f.Matriz);

        protected override int Codigo(Filial item) => item.Id;

        protected override string Descricao(Filial item) => item.Nome;
    }
}
