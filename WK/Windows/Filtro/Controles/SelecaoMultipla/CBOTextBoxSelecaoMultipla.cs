namespace WK.Windows.Filtro.Controles.SelecaoMultipla
{
    using System.Collections.Generic;
    using System.Linq;
    using WK.Radar.Objetos;

    /// <summary>Selects occupations (CBO) by their codes; a code not in the table is taken as it is.</summary>
    public class CBOTextBoxSelecaoMultipla : TextBoxSelecaoMultipla<CBO>
    {
        protected override IEnumerable<CBO> Itens
        {
            get
            {
                var tabela = WK.Dados.Repositorio.Lista<CBO>(0);
                var codigos = Text.Split(',', ';').Select(c => c.Trim()).Where(c => c.Length > 0);
                return codigos.Select(c => tabela.FirstOrDefault(t => t.Codigo == c) ?? new CBO { Codigo = c });
            }
        }

        protected override string Chave(CBO item) => item.Codigo;
    }
}
