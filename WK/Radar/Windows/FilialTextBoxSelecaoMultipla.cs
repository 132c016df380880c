namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's branches (Filial) are chosen, by their ids separated by commas.</summary>
    public class FilialTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Filial>
    {
        protected override IEnumerable<Filial> BuscaItens() => RadarInstance.TemEmpresaAberta ? Repositorio.Lista<Filial>(RadarInstance.EmpresaAtual.Id) : new List<Filial>();

        protected override int Codigo(Filial item) => item.Id;

        protected override string Descricao(Filial item) => item.Nome;
    }
}
