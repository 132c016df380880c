namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Selects the open company's situations by their codes.</summary>
    public class SituacaoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Situacao>
    {
        protected override IEnumerable<Situacao> Itens => new SituacaoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override string Chave(Situacao item) => item.Id.ToString();
    }
}
