namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    /// <summary>A box where several of the open company's additionals are chosen.</summary>
    public class AdicionalTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Adicional>
    {
        protected override IEnumerable<Adicional> BuscaItens() => new AdicionalBiz(RadarInstance.EmpresaAtual).Busca();

        protected override int Codigo(Adicional item) => item.Codigo;

        protected override string Descricao(Adicional item) => item.Descricao;
    }
}
