namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Radar;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    /// <summary>A box where several of the open company's averages are chosen.</summary>
    public class MediaEventoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<MediaEvento>
    {
        protected override IEnumerable<MediaEvento> BuscaItens() => new MediaEventoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override int Codigo(MediaEvento item) => item.Codigo;

        protected override string Descricao(MediaEvento item) => item.Descricao;
    }
}
