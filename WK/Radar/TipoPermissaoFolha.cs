/*
 * Lists the payroll functions' permissions as enum members.
 */
namespace WK.Radar
{
    /// <summary>The permissions that the user's profile grants, one per function.</summary>
    public enum TipoPermissaoFolha
    {
        /// <summary>
        /// No member has an explicit value, so each one's number is its position counted from 0;
        /// inserting or reordering members changes the numbers of every member after it.
        /// </summary>
        PisosEstaduais_Pesquisar,
        PisosEstaduais_Incluir,
        Parametros,
        CadastroTrabalhador,
        ConsultarReceitaBrutaFilial,
        IncluirReceitaBrutaFilial,
        DistribuicaoLucros,
        LancamentosPagamentos,
        Folha,
        FolhaIncluir,
        ValorContabilConsulta,
        ValorContabilInclusao,
        ContabilizacaoDePagamentos,
        RemuneracaoComplementar,
        AgrupamentosRelatorios,
        Convocacao,
        Principal_eSocial,
        FPMntCalcPerdaInclusao,
        FPMntCalcPerdaAlteracao,
        IncluirContSub,
        ConsultarContSub,
    }
}
