namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    /// <summary>A box where several of the open company's situations are chosen.</summary>
    public class SituacaoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Situacao>
    {
        protected override IEnumerable<Situacao> BuscaItens() => new SituacaoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override int Codigo(Situacao item) => item.Id;

        protected override string Descricao(Situacao item) => item.Descricao;
    }
}
