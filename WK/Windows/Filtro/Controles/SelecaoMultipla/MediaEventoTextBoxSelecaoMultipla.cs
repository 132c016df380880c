namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>Selects the open company's averages by their codes.</summary>
    public class MediaEventoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<MediaEvento>
    {
        protected override IEnumerable<MediaEvento> Itens => new MediaEventoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override string Chave(MediaEvento item) => item.Codigo.ToString();
    }
}
