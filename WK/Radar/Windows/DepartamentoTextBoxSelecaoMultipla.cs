namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's departments are chosen.</summary>
    public class DepartamentoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Departamento>
    {
        protected override IEnumerable<Departamento> BuscaItens() => new DepartamentoBiz(RadarInstance.EmpresaAtual).Busca();

        protected override int Codigo(Departamento item) => item.Id;

        protected override string Descricao(Departamento item) => item.Descricao;
    }
}
