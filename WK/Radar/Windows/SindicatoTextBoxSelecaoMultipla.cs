namespace WK.Radar.Windows
{
    using System.Collections.Generic;
    using WK.Radar.Biz;
    using WK.Radar.Objetos;

    /// <summary>A box where several of the open company's employees' unions are chosen by their codes.</summary>
    public class SindicatoTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<Sindicato>
    {
        protected override IEnumerable<Sindicato> BuscaItens() => new SindicatoBiz(RadarInstance.EmpresaAtual).Busca(TipoSindicato.Empregados);

        protected override int Codigo(Sindicato item) => item.Codigo;

        protected override int IdItem(Sindicato item) => item.Id;

        protected override string Descricao(Sindicato item) => item.Nome;
    }
}
