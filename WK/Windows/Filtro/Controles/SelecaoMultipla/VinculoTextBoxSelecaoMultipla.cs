namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Selects the open company's employment bonds by their codes.</summary>
    public class VinculoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Vinculo>
    {
        protected override IEnumerable<Vinculo> Itens => new VinculoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override string Chave(Vinculo item) => item.Codigo.ToString();
    }
}
