namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Selects the open company's additionals by their codes.</summary>
    public class AdicionalTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Adicional>
    {
        protected override IEnumerable<Adicional> Itens => new AdicionalBiz(RadarInstance.EmpresaAtual).Busca();

        protected override string Chave(Adicional item) => item.Codigo.ToString();
    }
}
