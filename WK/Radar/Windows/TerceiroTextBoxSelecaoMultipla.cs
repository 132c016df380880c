namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's third parties (TerceiroBase) are chosen by their codes, separated by commas; their ids are what it returns.</summary>
    public class TerceiroTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<TerceiroBase>
    {
        protected override IEnumerable<TerceiroBase> BuscaItens() => RadarInstance.TemEmpresaAberta
            ? Repositorio.Lista<TerceiroBase>(RadarInstance.EmpresaAtual.Id) : new List<TerceiroBase>();

        protected override int Codigo(TerceiroBase item) => (int) item.Codigo;

        protected override int IdItem(TerceiroBase item) => item.Id;

        protected override string Descricao(TerceiroBase item) => item.Nome;
    }
}
