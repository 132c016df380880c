/*
 * Kinds of FGTS slip with display texts in their Description attributes.
 */
namespace WK.Radar.eSocial
{
    using System.ComponentModel;

    /// <summary>The kinds of FGTS payment slip (GRFGTS) a request asks for.</summary>
    public enum TipoGRFGTS
    {
        /// <summary>
        /// As the first member with an implicit value, Nenhum is 0 and therefore the default; the
        /// other values follow the declaration order, so inserting a member would shift the stored
        /// numbers after it.
        /// </summary>
        [Description("(Nenhum)")] Nenhum,
        [Description("GRFGTS Local")] Local,
        [Description("GRFGTS por Eventos")] Eventos,
        [Description("GRFGTS Centralização de Folha")] CentralizacaoFolha,
        [Description("Consultar Remuneração")] ConsultarRemuneracao,
        [Description("Saldo a Recolher")] SaldoRecolher,
        [Description("GPS")] GPS,
        [Description("GRFGTS Trabalhador Categoria 4")] CategoriaTrabalhador4,
        [Description("GRFGTS Trabalhador Categoria 5")] CategoriaTrabalhador5,
    }
}
