namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    /// <summary>A box where several of the open company's employment bonds are chosen.</summary>
    public class VinculoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Vinculo>
    {
        protected override IEnumerable<Vinculo> BuscaItens() => new VinculoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override int Codigo(Vinculo item) => item.Codigo;

        protected override string Descricao(Vinculo item) => item.Descricao;
    }
}
