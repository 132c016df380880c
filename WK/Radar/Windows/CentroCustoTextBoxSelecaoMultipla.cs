namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's cost centres are chosen.</summary>
    public class CentroCustoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<CentroCusto>
    {
        protected override IEnumerable<CentroCusto> BuscaItens() => new CentroCustoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override int Codigo(CentroCusto item) => item.Id;

        protected override string Descricao(CentroCusto item) => item.Descricao;
    }
}
