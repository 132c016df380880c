namespace WK.Radar.Folha.Windows
{
    using System.Collections.Generic;
    using WK.Radar.Folha.Biz;
    using WK.Radar.Folha.Objetos;
    using WK.Radar.Windows;

    /// <summary>A box where several of the open company's accounting values are chosen by code.</summary>
    public class ValorContabilTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<ValorContabil>
    {
        protected override IEnumerable<ValorContabil> BuscaItens() => new ValorContabilBiz(RadarInstance.EmpresaAtual).Busca();

        protected override int Codigo(ValorContabil item) => item.Codigo;

        protected override string Descricao(ValorContabil item) => item.Descricao;

        protected override int IdItem(ValorContabil item) => item.Id;
    }
}
