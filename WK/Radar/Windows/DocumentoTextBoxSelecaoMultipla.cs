namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Dados;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's documents are chosen by their ids.</summary>
    public class DocumentoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Documento>
    {
        protected override IEnumerable<Documento> BuscaItens() => !RadarInstance.TemEmpresaAberta ? new List<Documento>() : Repositorio.Lista<Documento>(RadarInstance.EmpresaAtual.Id);

        protected override int Codigo(Documento item) => item.Id;

        protected override string Descricao(Documento item) => item.Descricao;
    }
}
