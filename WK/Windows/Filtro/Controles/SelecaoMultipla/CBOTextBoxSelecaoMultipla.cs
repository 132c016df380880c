namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using WK.Dados;
    using WK.Radar.Objetos;
    using WK.Radar.Windows;

    /// <summary>A box where several occupations (CBO, the system's table) are chosen by their six-digit codes.</summary>
    public class CBOTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<CBO>
    {
        protected override IEnumerable<CBO> BuscaItens() => Repositorio.Lista<CBO>(0);

        protected override int Codigo(CBO item) => Conversao.ParaInt(item.Codigo);

        protected override string Descricao(CBO item) => item.Descricao;
    }
}
