namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's cost centres (CentroCusto) are chosen, by their ids separated by commas.</summary>
    public class CentroCustoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<CentroCusto>
    {
        protected override IEnumerable<CentroCusto> BuscaItens() => RadarInstance.TemEmpresaAberta ? Repositorio.Lista<CentroCusto>(RadarInstance.EmpresaAtual.Id) : new List<CentroCusto>();

        protected override int Codigo(CentroCusto item) => item.Id;

        protected override string Descricao(CentroCusto item) => item.Descricao;
    }
}
